/*
 * Exercises native sequence, holder, string, iterator and file-buffer routines from Module1 by
 * building their memory layouts by hand and checking raw offsets afterwards. Helpers allocate
 * blocks through @new, fill them with 0xFF or patterned bytes so untouched fields stand out, and
 * read 32-bit fields and pointers back at fixed offsets. The Copies and Assigns tables pair each
 * routine with the element size it expects, so one test body runs over every sequence kind. The
 * file tests hand a real descriptor from a temporary file to the buffer code, which then owns and
 * closes it.
 */
using System;
using System.IO;
using Xunit;
using static Module1;

public unsafe class SequencesTests
{
    static void E(nint x, nint y) => Assert.Equal(x, y);
    static byte* N(int n) => (byte*)@new((uint)n);
    /// <summary>
    /// Reads the 32-bit word at byte offset o; pointers are read the same way because the layouts
    /// hold 32-bit addresses.
    /// </summary>
    static int W(void* p, int o) => *(int*)((byte*)p + o);
    /// <summary>
    /// The element buffer pointer sits at offset 12 of every 16-byte sequence header.
    /// </summary>
    static byte* Buf(void* p) => (byte*)W(p, 12);
    static bool Eq(byte* x, byte* y, int n) => new ReadOnlySpan<byte>(x, n).SequenceEqual(new ReadOnlySpan<byte>(y, n));

    /// <summary>
    /// Filling with 0xFF means any field a constructor forgets to set fails the later equality
    /// checks.
    /// </summary>
    static byte* Junk(int n) { byte* p = N(n); new Span<byte>(p, n).Fill(0xFF); return p; }

    // flags: byte 8 release, byte 9 bounded (0x100)
    static byte* Seq(int max, int len, int size, int flags = 1)
    {
        byte* s = N(16), b = N(max * size);
        for (int i = 0; i < max * size; i++) b[i] = (byte)(i * 7 + len);
        *(int*)s = max; *(int*)(s + 4) = len; *(short*)(s + 8) = (short)flags; *(int*)(s + 12) = (int)b;
        return s;
    }

    /// <summary>
    /// Checks max, length and the flags word of a header in one call.
    /// </summary>
    static void Header(byte* s, int max, int len, int flags) { E(max, W(s, 0)); E(len, W(s, 4)); E(flags, *(short*)(s + 8)); }

    static int Fd(string path, FileAccess access)
    {
        // Marking the handle invalid keeps the SafeHandle from closing it, so the raw value passed
        // on as the descriptor is closed only by the code under test.
        var h = File.OpenHandle(path, FileMode.Open, access);
        int fd = (int)h.DangerousGetHandle();
        h.SetHandleAsInvalid();
        return fd;
    }

    // flag 2 (_IOWRT): a stream being written; 1 (_IOREAD): one being read
    static byte* Iob(int fd, int flag = 2)
    {
        byte* f = N(32);
        *(int*)f = *(int*)(f + 8) = (int)N(64);
        *(int*)(f + 4) = 64; *(int*)(f + 12) = flag; *(int*)(f + 16) = fd;
        return f;
    }

    /// <summary>
    /// Each entry pairs a copy routine with the element size its sequence kind uses, so Seq builds
    /// buffers of matching length.
    /// </summary>
    static readonly (Func<nint, nint, nint> f, int size)[] Copies =
    {
        ((a, s) => (nint)dph((ik*)a, (ik*)s), 32), ((a, s) => (nint)dpj((im*)a, (im*)s), 28),
        ((a, s) => (nint)dpl((ip*)a, (ip*)s), 20), ((a, s) => (nint)dqe((jk*)a, (jk*)s), 24),
        ((a, s) => (nint)dqg((jm*)a, (jm*)s), 8), ((a, s) => (nint)dql((jr*)a, (jr*)s), 8),
        ((a, s) => (nint)dqw((kc*)a, (kc*)s), 24), ((a, s) => (nint)dqz((ke*)a, (ke*)s), 128),
        ((a, s) => (nint)drb((kg*)a, (kg*)s), 28), ((a, s) => (nint)drd((ki*)a, (ki*)s), 24),
        ((a, s) => (nint)dri((kn*)a, (kn*)s), 12), ((a, s) => (nint)drt((kv*)a, (kv*)s), 40),
        ((a, s) => (nint)drw((kz*)a, (kz*)s), 60), ((a, s) => (nint)drz((lb*)a, (lb*)s), 56),
        ((a, s) => (nint)dsb((ld*)a, (ld*)s), 8), ((a, s) => (nint)dsd((lf*)a, (lf*)s), 60),
    };

    /// <summary>
    /// Assignment routines with their element sizes; several kinds use one-byte elements.
    /// </summary>
    static readonly (Func<nint, nint, nint> f, int size)[] Assigns =
    {
        ((a, s) => (nint)dqm((jr*)a, (jr*)s), 8), ((a, s) => (nint)dqx((kc*)a, (kc*)s), 24),
        ((a, s) => (nint)drj((kn*)a, (kn*)s), 12), ((a, s) => (nint)dru((kv*)a, (kv*)s), 40),
        ((a, s) => (nint)drx((kz*)a, (kz*)s), 60), ((a, s) => (nint)dpm((ne*)a, (ne*)s), 1),
        ((a, s) => (nint)dpo((nf*)a, (nf*)s), 1), ((a, s) => (nint)dpq((ng*)a, (ng*)s), 1),
        ((a, s) => (nint)dps((nh*)a, (nh*)s), 1), ((a, s) => (nint)dpu((ni*)a, (ni*)s), 1),
        ((a, s) => (nint)dpw((nj*)a, (nj*)s), 1), ((a, s) => (nint)dpy((nk*)a, (nk*)s), 8),
    };

    [Fact]
    public void CopyConstructionOwnsElementsAndKeepsBound()
    {
        foreach (var (f, size) in Copies)
            foreach (int flags in new[] { 0, 0x100 })
            {
                // The source holds five slots with three in use, built with the release bit off or
                // the bounded bit on; the target starts as junk.
                byte* s = Seq(5, 3, size, flags), a = Junk(16);
                E((nint)a, f((nint)a, (nint)s));
                // A copy always gets the release bit, since it owns a newly allocated buffer, and
                // keeps the bounded bit of the source.
                Header(a, 5, 3, flags | 1);
                Assert.NotEqual((nint)Buf(s), (nint)Buf(a));
                Assert.True(Eq(Buf(a), Buf(s), 3 * size));
                // Only length elements are copied, so the byte just past them is still zero in the
                // fresh buffer.
                E(0, Buf(a)[3 * size]);
            }
    }

    [Fact]
    public void BindingListCopyGivesEachNameItsOwnBuffer()
    {
        // Builds a two-element sequence by hand whose 20-byte elements start with a 16-byte inner
        // sequence header followed by a 32-bit value.
        byte* s = N(16), e = N(40), a = N(16);
        *(int*)s = *(int*)(s + 4) = 2; s[8] = 1;
        *(int*)(s + 12) = (int)e;
        // The first element's inner header is a two-slot, two-long sequence of 8-byte items; the
        // second element's inner header stays zero.
        Buffer.MemoryCopy(Seq(2, 2, 8), e, 16, 16);
        *(int*)(e + 16) = 1; *(int*)(e + 36) = 2;
        dqo((jt*)a, (jt*)s);
        Header(a, 2, 2, 1);
        byte* c = Buf(a);
        Header(c, 2, 2, 1);
        // The inner buffer must be duplicated, not shared, and its 16 bytes must match.
        Assert.NotEqual((nint)Buf(e), (nint)Buf(c));
        Assert.True(Eq(Buf(c), Buf(e), 16));
        E(1, W(c, 16));
        // The second element's empty inner sequence is copied as length 0 with a null buffer.
        E(0, W(c, 24) | W(c, 32));
        E(2, W(c, 36));
    }

    [Fact]
    public void AssignmentFillsExistingBufferKeepingHeader()
    {
        foreach (var (f, size) in Assigns)
        {
            // Target is bounded, holds four slots with one in use and does not own its buffer; the
            // source has nine slots and three in use.
            byte* a = Seq(4, 1, size, 0x100), b = Buf(a), s = Seq(9, 3, size);
            E((nint)a, f((nint)a, (nint)s));
            // Assignment keeps the target's max and flags when the new length fits.
            Header(a, 4, 3, 0x100);
            E((nint)b, (nint)Buf(a));
            Assert.True(Eq(b, Buf(s), 3 * size));
            // Bytes past the new length keep the target's old pattern: for size 8, byte 24 still
            // holds 24*7+1.
            E((byte)(3 * size * 7 + 1), b[3 * size]);
        }
    }

    [Fact]
    public void AssignmentGrowsShrinksAndChecksBound()
    {
        foreach (var (f, size) in Assigns)
        {
            byte* a = Seq(1, 1, size, 0), s = Seq(3, 3, size);
            // Three elements do not fit in one slot, so the target gets a new three-slot buffer it
            // owns.
            f((nint)a, (nint)s);
            byte* b = Buf(a);
            Header(a, 3, 3, 1);
            Assert.True(Eq(b, Buf(s), 3 * size));
            // Shrinking to one element keeps the existing buffer and max.
            f((nint)a, (nint)Seq(1, 1, size));
            Header(a, 3, 1, 1);
            E((nint)b, (nint)Buf(a));
            nint t = (nint)Seq(2, 0, size, 0x100);
            // A bounded two-slot target cannot take three elements; the throw leaves its length at
            // 0.
            Assert.Throws<CORBA.BAD_PARAM>(() => f(t, (nint)s));
            E(0, W((void*)t, 4));
        }
    }

    [Fact]
    public void DefaultConstructionIsEmptyAndReleased()
    {
        foreach (var f in new Func<nint, nint>[]
        {
            a => (nint)dql((jr*)a), a => (nint)dqw((kc*)a), a => (nint)dri((kn*)a),
            a => (nint)drl((kp*)a), a => (nint)drp((ks*)a), a => (nint)drt((kv*)a),
            a => (nint)drw((kz*)a),
        })
        {
            // Default construction over junk must give max 0, length 0, release bit set and a null
            // buffer.
            byte* a = Junk(16);
            E((nint)a, f((nint)a));
            Header(a, 0, 0, 1);
            E(0, W(a, 12));
        }
    }

    [Fact]
    public void ReleaseFreesOnlyUnderFlagAndClearsBuffer()
    {
        foreach (var f in new Action<nint>[]
        {
            a => dpn((ne*)a), a => dpp((nf*)a), a => dpr((ng*)a), a => dpt((nh*)a),
            a => dpv((ni*)a), a => dpx((nj*)a), a => dpz((nk*)a), a => dqa((jh*)a),
            a => dqh((jo*)a), a => dqp((jw*)a), a => dqs((jz*)a), a => dre((kk*)a),
            a => drk((kp*)a), a => dro((ks*)a), a => dse((lh*)a),
        })
        {
            // Release bit off: the routine must clear the buffer pointer without freeing the
            // block.
            byte* a = Seq(3, 3, 8, 0), b = Buf(a);
            f((nint)a);
            E(0, W(a, 12));
            // Allocating a same-sized block right after would get the freed block back and zero
            // it, so b[0] still being 3 shows it was not freed.
            N(24); // a buffer freed by mistake would come back here, zeroed
            E(3, b[0]);
            *(int*)(a + 12) = (int)N(24);
            // With the release bit set, the routine frees the new buffer and again leaves the
            // pointer null.
            a[8] = 1;
            f((nint)a);
            E(0, W(a, 12));
        }
    }

    [Fact]
    public void HoldersKeepReleaseFlagAndPointer()
    {
        foreach (var f in new Func<nint, nint, bool, nint>[]
        {
            (a, p, r) => (nint)dqc((ji*)a, (PortableServer.POA**)p, r),
            (a, p, r) => (nint)dqj((jp*)a, (DynamicAny.DynAny**)p, r),
            (a, p, r) => (nint)dqr((jx*)a, (SDOPackage._objref_SDO**)p, r),
            (a, p, r) => (nint)dqu((ka*)a, (SDOPackage._objref_Organization**)p, r),
            (a, p, r) => (nint)drg((kl*)a, (RTC._objref_ExecutionContext**)p, r),
            (a, p, r) => (nint)drn((kq*)a, (RTC._objref_PortService**)p, r),
            (a, p, r) => (nint)drr((kt*)a, (RTC._objref_RTObject**)p, r),
            (a, p, r) => (nint)dsg((li*)a, (RTC._objref_ExecutionContextService**)p, r),
        })
            foreach (bool rel in new[] { true, false })
            {
                // Holders are 8 bytes: the release flag in byte 0 and the held pointer at offset
                // 4.
                byte* a = Junk(8), p = N(8);
                E((nint)a, f((nint)a, (nint)p, rel));
                E(rel ? 1 : 0, a[0]);
                E((int)p, W(a, 4));
            }
    }

    [Fact]
    public void StringFillMovesPast15AndFirstCharacterFollows()
    {
        byte* s = Junk(24), l = Junk(24), d = N(8);
        // Fifteen characters fit in the 16-byte inline area, so the text stays inside the object
        // and length at 16 and capacity at 20 are both 15.
        E((nint)s, (nint)ced((std.bq*)s, 15, (sbyte)'x'));
        Assert.Equal(new string('x', 15), new string((sbyte*)s));
        E(15, W(s, 16));
        E(15, W(s, 20));
        E((nint)d, (nint)dsi((std.bq*)s, (std.dj*)d));
        // dsi reports where the characters are: for inline text that is the object's own address.
        E((int)s, W(d, 0));
        ced((std.bq*)l, 16, (sbyte)'y');
        // Sixteen characters no longer fit inline, so the first word becomes a pointer to separate
        // storage.
        Assert.Equal(new string('y', 16), new string(*(sbyte**)l));
        E(16, W(l, 16));
        Assert.NotEqual((int)l, W(l, 0));
        dsi((std.bq*)l, (std.dj*)d);
        E(W(l, 0), W(d, 0));
    }

    [Fact]
    public void IteratorsAndVectorTidy()
    {
        byte* c = N(8), r = N(8), v = N(12);
        *(int*)c = 11; *(int*)(c + 4) = 22;
        // The two-word block holds 11 and 22; the first call yields 11 and the second moves r on
        // to 22.
        E((nint)r, (nint)cga((std.ce*)c, (std.ar*)r));
        E(11, W(r, 0));
        cgb((std.ce*)c, (std.ar*)r);
        E(22, W(r, 0));
        E((nint)c, (nint)dsj((std.nb*)c, (std.nb*)r));
        int blk = (int)N(16);
        // The tidy routine must zero first, last and end both when first points at a block and
        // when it is null.
        foreach (int first in new[] { blk, 0 })
        {
            *(int*)v = first;
            *(int*)(v + 4) = blk + 8;
            *(int*)(v + 8) = blk + 16;
            dsv((std.nq*)v);
            E(0, W(v, 0) | W(v, 4) | W(v, 8));
        }
    }

    [Fact]
    public void FileBufferWritesThroughFileAndCloses()
    {
        string path = Path.GetTempFileName();
        // Write-mode stream over a real file, handed to a junk-filled 88-byte buffer object.
        byte* f = Iob(Fd(path, FileAccess.Write)), a = Junk(88);
        var k = (std.lk*)a;
        dsm(k, (_iobuf*)f, std.lk._Initfl._Openfl);
        // Byte 80 records that the object must close the file, offset 84 holds the stream itself
        // and offsets 68, 73 and 76 start cleared.
        E(1, a[80]);
        E((int)f, W(a, 84));
        E(0, W(a, 68) | W(a, 76) | a[73]);
        // Each pair maps an offset of the object to an offset inside the stream, so the object's
        // area pointers alias the stream's pointer, count and base fields rather than copying
        // them.
        foreach (var (o, to) in new[] { (16, 8), (20, 8), (32, 0), (36, 0), (48, 4), (52, 4) })
            E((int)f + to, W(a, o));
        // Writes three characters through the aliased pointer and moves pointer and count on by
        // three, as a buffered put would.
        byte* p = (byte*)*(int*)W(a, 36);
        p[0] = (byte)'a'; p[1] = (byte)'b'; p[2] = (byte)'c';
        *(int*)W(a, 36) += 3; *(int*)W(a, 52) -= 3;
        E((nint)a, (nint)dsl(k));
        // Closing flushes the pending three bytes to the file before it is closed.
        Assert.Equal("abc", File.ReadAllText(path));
        E(0, W(a, 84) | a[80]);
        // After closing, the field at offset 16 points back into the object itself instead of into
        // a stream.
        E((int)a + 8, W(a, 16));
        // a stream being read: what it has read is not written back, and the close succeeds
        f = Iob(Fd(path, FileAccess.Read), 1);
        dsm(k, (_iobuf*)f, std.lk._Initfl._Openfl);
        *(int*)f += 2;
        E((nint)a, (nint)dsl(k));
        File.Delete(path);
    }

    [Fact]
    public void FileCloseAnswersNullWhenNothingOpenOrItFails()
    {
        byte* a = Junk(88);
        var k = (std.lk*)a;
        // With no stream, offset 84 stays null and offset 16 points into the object; closing then
        // answers null and the close flag stays off.
        dsm(k, null, std.lk._Initfl._Openfl);
        E(0, W(a, 84));
        E((int)a + 8, W(a, 16));
        Assert.True(dsl(k) == null);
        E(0, a[80]);
        // Descriptor -1 makes the close fail, which also answers null, yet the stream field is
        // still cleared.
        dsm(k, (_iobuf*)Iob(-1), std.lk._Initfl._Openfl);
        Assert.True(dsl(k) == null);
        E(0, W(a, 84));
        // a read-only descriptor: _Endwrite's write fails, the close itself succeeds
        string path = Path.GetTempFileName();
        byte* f = Iob(Fd(path, FileAccess.Read));
        dsm(k, (_iobuf*)f, std.lk._Initfl._Openfl);
        *(int*)(a + 68) = 1; a[73] = 1;
        *(int*)f += 2;
        Assert.True(dsl(k) == null);
        E(0, W(a, 84));
        File.Delete(path);
    }

    [Fact]
    public void PutBackAreaSavesAndRestoresGetArea()
    {
        byte* a = Junk(88), g = N(8);
        var k = (std.lk*)a;
        dsm(k, null, 0);
        E(0, a[80]);
        // put back at the start of five unread characters
        *(int*)(a + 8) = (int)g; *(int*)(a + 24) = (int)g; *(int*)(a + 40) = 5;
        // The second call must not overwrite the saved area, so offsets 60 and 64 keep g and g+5.
        dsp(k); dsp(k);
        E((int)g, W(a, 60));
        E((int)g + 5, W(a, 64));
        // The get area now points at the one-character put-back slot at offset 72 inside the
        // object.
        E((int)a + 72, W(a, 8));
        E((int)a + 72, W(a, 24));
        E(1, W(a, 40));
        dso(k);
        // Restoring puts back g and the count 5, the distance from g to g+5.
        E((int)g, W(a, 8));
        E((int)g, W(a, 24));
        E(5, W(a, 40));
        *(int*)(a + 40) = 7; dso(k);
        E(7, W(a, 40));
    }
}

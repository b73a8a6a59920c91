/*
 * Unit checks for Module1's vector, range, string, stream, CORBA holder and sequence routines, run
 * on raw 32-bit layouts. Each check builds its objects by hand as int words in blocks from @new,
 * calls one routine, and reads the words back. N, W, Set and T allocate, read, write and make C
 * strings. Str and Txt build and read the 24-byte string layout. Kept shows that a block was not
 * given back: the allocator would hand a freed block to the next request of its size.
 */
using System;
using std;
using Xunit;
using static Module1;
using C = RTC.ConfigBase;

public unsafe class ContainersTests
{
    /// <summary>
    /// Range copies take first, last and destination and return the end of what was written.
    /// </summary>
    delegate void* R(byte* f, byte* l, byte* d);
    delegate void V(byte* d, byte* s);
    static byte* N(uint n) => (byte*)@new(n);
    static int W(void* p, int o) => *(int*)((byte*)p + o);
    /// <summary>
    /// The OR is zero only when all three words are zero, as a vector's begin, end and capacity are
    /// after it is emptied.
    /// </summary>
    static int W3(void* p) => W(p, 0) | W(p, 4) | W(p, 8);
    static void Set(void* p, params int[] w) { for (int i = 0; i < w.Length; i++) ((int*)p)[i] = w[i]; }
    static sbyte* T(string s) => crtString(s);

    // p was not freed: the allocator never hands it out.
    static void Kept(void* p, uint n)
    {
        // Each check asks for a block of p's size, so the sizes used with Kept are chosen to be
        // used nowhere else.
        for (int i = 0; i < 3; i++) Assert.True(@new(n) != p);
    }

    static br* Str(string s)
    {
        // Strings shorter than 16 characters are stored in the 24-byte block itself. Longer ones
        // get a separate buffer, whose pointer goes in word 0.
        var p = N(24);
        var t = s.Length < 16 ? p : N((uint)s.Length + 1);
        for (int i = 0; i < s.Length; i++) t[i] = (byte)s[i];
        if (t != p) *(byte**)p = t;
        // Word 16 holds the length and word 20 the capacity, which is never below 15. For example,
        // "hello" gives 5 and 15, and a 16-character text gives 16 and 16.
        Set(p + 16, s.Length, Math.Max(15, s.Length));
        return (br*)p;
    }

    static string Txt(br* s)
    {
        // A capacity below 16 means the text is inline. The text is read up to its zero byte, and
        // the check against word 16 makes a misplaced terminator fail.
        var r = new string(W(s, 20) < 16 ? (sbyte*)s : *(sbyte**)s);
        Assert.Equal(r.Length, W(s, 16));
        return r;
    }

    [Fact]
    public void BitPositionsStepBack()
    {
        var p = N(8);
        // The position is a word address and a bit number: word 1000, bit 1.
        Set(p, 1000, 1);
        Assert.True(izy((sg*)p) == p);
        Assert.Equal((1000, 0), (W(p, 0), W(p, 4)));
        // From bit 0, stepping back wraps to bit 31 of the previous word, 4 bytes lower.
        izy((sg*)p);
        Assert.Equal((996, 31), (W(p, 0), W(p, 4)));
        Set(p, 996, 0);
        // izz and jaa each step back one bit, so (996, 0) becomes (992, 31) and then (992, 30).
        // The next case shows jaa alone wrapping from (992, 0) to (988, 31).
        Assert.True(izz((se*)p) == p);
        jaa((se*)p);
        Assert.Equal((992, 30), (W(p, 0), W(p, 4)));
        Set(p, 992, 0);
        jaa((se*)p);
        Assert.Equal((988, 31), (W(p, 0), W(p, 4)));
    }

    static void Copies(V f)
    {
        var b = N(16);
        b[0] = 7;
        b[11] = 9;
        var s = N(12);
        // The source holds 12 bytes (begin b, end b+12) and has room for 16 (capacity b+16).
        Set(s, (int)b, (int)b + 12, (int)b + 16);
        var d = N(12);
        f(d, s);
        int x = W(d, 0);
        Assert.True(x != 0 && x != (int)b);
        // The copy gets its own buffer. Its end and capacity are both x+12, so the 4 spare bytes
        // are not carried over, and the first and last bytes arrive intact.
        Assert.Equal((x + 12, x + 12, 7, 9), (W(d, 4), W(d, 8), *(byte*)x, *(byte*)(x + 11)));
        Assert.Equal((int)b, W(s, 0));
        // The 1, 2, 3 preset proves that an empty source really writes three zero words. The
        // source is a fresh block, which these checks treat as all zero.
        Set(d, 1, 2, 3);
        f(d, N(12));
        Assert.Equal(0, W3(d));
        // A null destination must be accepted without any write.
        f(null, s);
    }

    [Fact]
    public void VectorsCopyConstruct()
    {
        Copies((d, s) => jac(null, (rk*)d, (rk*)s));
        Copies((d, s) => jad(null, (rl*)d, (rl*)s));
        Copies((d, s) => jae(null, (rm*)d, (rm*)s));
        Copies((d, s) => jaf(null, (rn*)d, (rn*)s));
        Copies((d, s) => jag(null, (ro*)d, (ro*)s));
        Copies((d, s) => jah(null, (rp*)d, (rp*)s));
        Copies((d, s) => koi(null, (rk*)d, (rk*)s));
        Copies((d, s) => koj(null, (rl*)d, (rl*)s));
        Copies((d, s) => kok(null, (rm*)d, (rm*)s));
        Copies((d, s) => kol(null, (rn*)d, (rn*)s));
        Copies((d, s) => kom(null, (ro*)d, (ro*)s));
        Copies((d, s) => kon(null, (rp*)d, (rp*)s));
    }

    [Fact]
    public void VectorsTidyAndFree()
    {
        // Five routines take only the vector, and five take a second argument of 0.
        V[] fs =
        {
            (p, _) => jax((rk*)p), (p, _) => jay((rl*)p), (p, _) => jaz((rm*)p), (p, _) => jba((rn*)p),
            (p, _) => jbb((ro*)p), (p, _) => jbd((rk*)p, 0), (p, _) => jbe((rl*)p, 0),
            (p, _) => jbf((rm*)p, 0), (p, _) => jbg((rn*)p, 0), (p, _) => jbh((ro*)p, 0),
        };
        foreach (var f in fs)
        {
            var v = N(1096);
            var b = N(8);
            // The buffer is full: end and capacity are both b+8.
            Set(v, (int)b, (int)b + 8, (int)b + 8);
            f(v, null);
            Assert.Equal(0, W3(v));
            // Only the three words are cleared. The vector's own 1096-byte block is not given
            // back.
            Kept(v, 1096);
        }
        var a = N(12);
        Assert.True(jbd((rk*)a, 1) == a);
    }

    [Fact]
    public void VectorsMove()
    {
        var a = (bs*)N(12);
        var r = (bs*)N(12);
        int b = (int)N(8);
        Set(r, b, b + 4, b + 8);
        // knw moves r's three words into a, leaves r all zero, and returns a.
        Assert.True(knw(a, r) == a);
        Assert.Equal((b, b + 4, b + 8), (W(a, 0), W(a, 4), W(a, 8)));
        Assert.Equal(0, W3(r));
        *(int*)r = (int)N(8);
        jlc(r, a);
        // jlc moves a back into r in place of the buffer set just before, and empties a.
        Assert.Equal((b, b + 8, 0), (W(r, 0), W(r, 8), W3(a)));
        // Moving r into itself with jlc leaves it unchanged, but knw on itself leaves all three
        // words zero.
        jlc(r, r);
        Assert.Equal(b, W(r, 0));
        knw(r, r);
        Assert.Equal(0, W3(r));
    }

    [Fact]
    public void ElementStepsAndAllocatorsCompare()
    {
        var p = N(8);
        var e = N(56);
        *(byte**)p = e;
        // jle gives the element pointer from word 0 plus 28 bytes.
        Assert.True(jlf((lo*)p) == p && jle((lo*)p) == e + 28);
        Assert.True(!jlh(null, null) && jli(null, null));
    }

    static void Range(int z, bool it, R f)
    {
        var b = N(64);
        for (int i = 0; i < 64; i++) b[i] = (byte)i;
        // Three elements of z bytes are copied from b to b+z, so the destination overlaps the
        // source from ahead.
        byte* s = b, l = b + 3 * z;
        if (it)
        {
            // In iterator form, first and last are 8-byte blocks holding the pointers in word 0.
            Set(s = N(8), (int)b);
            Set(l = N(8), (int)b + 3 * z);
        }
        Assert.True(f(s, l, b + z) == b + 4 * z);
        // With z = 4, bytes 0 to 11 must land on 4 to 15, which holds only if the overlap is
        // handled. The return must be b+16, and byte 16 must stay 16.
        for (int i = 0; i < 3 * z; i++) Assert.Equal(i, b[z + i]);
        Assert.Equal(4 * z, b[4 * z]);
    }

    [Fact]
    public void RangesCopyByMemmove()
    {
        Range(4, false, (f, l, d) => jaj((C**)f, (C**)l, (C**)d, null, null, default));
        Range(4, false, (f, l, d) => jak((uint*)f, (uint*)l, (uint*)d, null, default));
        Range(8, false, (f, l, d) => iyq((double*)f, (double*)l, (double*)d, default));
        Range(8, false, (f, l, d) => jam((double*)f, (double*)l, (double*)d, null));
        Range(8, false, (f, l, d) => jbn((double*)f, (double*)l, (double*)d, null, default));
        Range(4, false, (f, l, d) => iyt((int*)f, (int*)l, (int*)d, default));
        Range(4, false, (f, l, d) => jao((int*)f, (int*)l, (int*)d, null));
        Range(4, false, (f, l, d) => jbq((int*)f, (int*)l, (int*)d, null, default));
        Range(4, false, (f, l, d) => iyw((float*)f, (float*)l, (float*)d, default));
        Range(4, false, (f, l, d) => jaq((float*)f, (float*)l, (float*)d, null));
        Range(4, false, (f, l, d) => jbt((float*)f, (float*)l, (float*)d, null, default));
        Range(2, false, (f, l, d) => iyz((short*)f, (short*)l, (short*)d, default));
        Range(2, false, (f, l, d) => jas((short*)f, (short*)l, (short*)d, null));
        Range(2, false, (f, l, d) => jbw((short*)f, (short*)l, (short*)d, null, default));
        Range(1, false, (f, l, d) => izc((sbyte*)f, (sbyte*)l, (sbyte*)d, default));
        Range(1, false, (f, l, d) => jau((sbyte*)f, (sbyte*)l, (sbyte*)d, null));
        Range(1, false, (f, l, d) => jbz((sbyte*)f, (sbyte*)l, (sbyte*)d, null, default));
    }

    [Fact]
    public void RangesCopyThroughIterators()
    {
        Range(8, true, (f, l, d) => jal(*(si*)f, *(si*)l, (double*)d, null));
        Range(4, true, (f, l, d) => jan(*(sj*)f, *(sj*)l, (int*)d, null));
        Range(4, true, (f, l, d) => jap(*(sk*)f, *(sk*)l, (float*)d, null));
        Range(2, true, (f, l, d) => jar(*(sl*)f, *(sl*)l, (short*)d, null));
        Range(1, true, (f, l, d) => jat(*(sm*)f, *(sm*)l, (sbyte*)d, null));
        Range(4, true, (f, l, d) => jav(*(sh*)f, *(sh*)l, (uint*)d, null));
    }

    [Fact]
    public void ValuesCopyOne()
    {
        V[] fs =
        {
            (d, s) => jch(null, (uint*)d, (uint*)s), (d, s) => kpf(null, (uint*)d, (uint*)s),
            (d, s) => jcu((uint*)d, (uint*)s),
        };
        foreach (var f in fs)
        {
            var p = N(8);
            // The value at p+4 is copied into the word at p. Every routine must also accept two
            // null pointers.
            Set(p, 0, 0x1234567);
            f(p, p + 4);
            Assert.Equal(0x1234567, W(p, 0));
            f(null, null);
        }
    }

    [Fact]
    public void StringsAssignReplaceFind()
    {
        var a = N(24);
        var r = Str("hello world");
        // The text from position 6 of "hello world" is "world". A count of 99 is cut to the 5
        // characters that remain.
        Assert.True(fau((br*)a, r, 6, 99) == a);
        Assert.Equal("world", Txt((br*)a));
        var s = Str("abcdef");
        // This replaces "bc" (position 1, count 2) with "XYZ" from position 1. Its count of 5 is
        // cut to "YZ", giving "aYZdef".
        jlk(s, 1, 2, Str("XYZ"), 1, 5);
        Assert.Equal("aYZdef", Txt(s));
        // Count 9 from position 4 is cut to "ef", giving "aYZd!".
        jlk(s, 4, 9, Str("!"));
        Assert.Equal("aYZd!", Txt(s));
        Assert.Equal(5u, jll(s));
        // Searching for "o" from position 5 skips the "o" at 4 and finds the one at 7. A miss
        // returns uint.MaxValue.
        Assert.Equal(7u, jlm(r, T("o"), 5, 1));
        Assert.Equal(6u, jlm(r, Str("wor"), 0));
        Assert.Equal(uint.MaxValue, jlm(r, T("ow"), 0, 2));
        // An empty pattern is found at position 11, which equals the length, but not at 12, which
        // is past it.
        Assert.Equal(11u, jlm(r, T(""), 11, 0));
        Assert.Equal(uint.MaxValue, jlm(r, T(""), 12, 0));
    }

    [Fact]
    public void StringPositionsGrowthAndSelf()
    {
        var r = Str("hello");
        // A position past the length of 5 throws, whether it is the destination's or the source's.
        // A position equal to the length gives an empty result.
        Assert.Throws<ArgumentOutOfRangeException>(() => fau((br*)N(24), r, 6, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => jlk(r, 6, 0, r, 0, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => jlk(r, 0, 0, r, 6, 1));
        Assert.Equal("", Txt(fau((br*)N(24), r, 5, 1)));
        // A string inserted into itself must use its text as it was before the change. "hello"
        // becomes "hellohello" and then twenty characters, which moves the text to a separate
        // buffer.
        jlk(r, 5, 0, r);
        jlk(r, 0, 0, r);
        Assert.Equal("hellohellohellohello", Txt(r));
        Assert.True(W(r, 20) >= 20 && *(byte**)r != r);
        Assert.Equal(4u, jlm(r, Str("ohellohellohello"), 0));
        // Position 14 of the doubled-twice text is the 'o' of "ohe". The text assigned from itself
        // is taken before it is overwritten.
        fiv(r, r, 14, 3);
        Assert.Equal("ohe", Txt(r));
    }

    [Fact]
    public void IstreamReadsOneChar()
    {
        var c = (ci*)N(56);
        ffe(c);
        var t = T(" \tx\n y");
        // Six characters are set as the stream's begin, current position and end.
        ffd(c, t, t, t + 6);
        var s = N(8);
        // Word 0 is the stream and word 4 the state word, which starts at 0.
        Set(s, (int)c);
        var ch = (sbyte*)N(8);
        Assert.True(jab((dj*)s, ch) == s);
        Assert.Equal('x', (char)*ch);
        jab((dj*)s, ch);
        // Whitespace is skipped, so the reads give 'x' and then 'y' while the state stays 0.
        Assert.Equal(('y', 0), ((char)*ch, W(s, 4)));
        jab((dj*)s, ch);
        // At the end, the character keeps 'y' and the state word becomes 3.
        Assert.Equal(('y', 3), ((char)*ch, W(s, 4)));
    }

    [Fact]
    public void CorbaStringHolder()
    {
        var h = (_CORBA_String_var*)N(8);
        Assert.True(ebn(h) == h);
        var t = (sbyte*)N(1200);
        jls(h, t);
        // The accessors run left to right. jlv is last: it hands t over and leaves the holder
        // null, so the jlr that follows frees nothing.
        Assert.True(jlt(h) == t && jlu(h) == t && jlv(h) == t && *(sbyte**)h == null);
        jlr(h);
        Kept(t, 1200);
        // The shared empty string can be assigned and replaced repeatedly, and releasing the
        // holder never gives it back.
        jls(h, *eai);
        jls(h, t);
        jls(h, *eai);
        jlr(h);
        Kept(*eai, 1);
    }

    [Fact]
    public void ListsAndHolders()
    {
        var l = N(1216);
        // 256 in word 8 sets byte 9, the bounded flag. After evl, word 8 is 1: the release flag is
        // set and the bounded flag cleared.
        Set(l, 9, 0, 256);
        Assert.True(evl((StringList*)l) == l);
        Assert.Equal((0, 1), (W(l, 0) | W(l, 4) | W(l, 12), W(l, 8)));
        var b = N(16);
        var k = N(1208);
        // The buffer holds "a", a null and the shared empty string. k is a fourth entry past the
        // length of 3.
        Set(b, (int)T("a"), 0, (int)*eai, (int)k);
        Set(l + 4, 3, 1, (int)b);
        var h = (StringList_var*)N(8);
        evm(h);
        jmj(h, (StringList*)l);
        // One of the accessors gives up ownership, leaving word 0 zero.
        Assert.True(jmk(h) == l && jml(h) == l && jmm(h) == l && W(h, 0) == 0);
        jmi(h);
        // Only the buffer word is cleared. The entry past the length, the list block and the
        // shared empty string all stay allocated.
        jmn((StringList*)l, 0);
        Assert.Equal(0, W(l, 12));
        Kept(k, 1208);
        Kept(l, 1216);
        Kept(*eai, 1);
        jmj(h, (StringList*)l);
        jmj(h, null);
        jmi(h);
        var f = N(16);
        Assert.True(evt((FloatList*)f) == f);
        // The FloatList gets length 1, the release flag set and an 8-byte buffer.
        Set(f + 4, 1, 1, (int)N(8));
        var g = (FloatList_var*)N(8);
        evu(g);
        jmq(g, (FloatList*)f);
        Assert.True(jmr(g) == f && jms(g) == f);
        jmu((FloatList*)f);
        Assert.Equal(0, W(f, 12));
        jmq(g, null);
        jmp(g);
        Assert.Equal(0, W(g, 0));
    }

    [Fact]
    public void ListsFreeOnlyUnderReleaseFlag()
    {
        var l = N(16);
        var b = N(1224);
        var s = N(1232);
        Set(b, (int)s);
        // Length 1, with the release flag clear.
        Set(l + 4, 1, 0, (int)b);
        // With the flag clear, jmo and jmu only zero the buffer word. They free neither the buffer
        // nor the string in it.
        jmo((StringList*)l);
        Assert.Equal(0, W(l, 12));
        Kept(s, 1232);
        Kept(b, 1224);
        Set(l + 12, (int)b);
        jmu((FloatList*)l);
        Assert.Equal(0, W(l, 12));
        Kept(b, 1224);
    }

    [Fact]
    public void OrbWords()
    {
        var o = N(8);
        var r = N(8);
        jmg((CORBA.Object*)o, (omniObjRef*)r);
        // jmg stores the reference in word 4 of the object.
        Assert.Equal((int)r, W(o, 4));
        var c = N(24);
        c[4] = 1;
        // Byte 4 is read by jmb and byte 5 by jmc. These are the flags exd and exc check before
        // reversing byte order.
        Assert.True(jmb((cdrStream*)c) && !jmc((cdrStream*)c));
        (c[4], c[5]) = (0, 2);
        Assert.True(!jmb((cdrStream*)c) && jmc((cdrStream*)c));
        // jlw rounds up to the alignment: 13 goes to 16, while 16 and 5 (at alignment 1) are
        // unchanged.
        Assert.Equal((16u, 16u, 5u), (jlw(13, (omni.alignment_t)8), jlw(16, (omni.alignment_t)8), jlw(5, (omni.alignment_t)1)));
    }

    [Fact]
    public void StringsCompare()
    {
        var a = T("abc");
        Assert.True(jlx(a, T("abc")) && jly(a, T("abc")));
        Assert.False(jlx(a, T("abd")) || jly(a, T("abd")));
        // Strings of different lengths, where one is a prefix of the other, are unequal in either
        // order.
        Assert.False(jlx(a, T("ab")) || jlx(T("ab"), a));
        // jly also treats two nulls, or the same pointer, as equal.
        Assert.True(jly(null, null) && jly(a, a));
    }
}

/*
 * Checks on RTC list holders, sequence length, empty and release routines, the TimedString and the
 * servant teardowns. Sequences are hand-built 16-byte headers: word 0 maximum, word 4 length, byte
 * 8 release flag, byte 9 bounded flag, word 12 buffer. Sequence makes an owned, filled sequence,
 * and AssertSameElements compares two of them by content. A block counts as freed when the next
 * request of its size, used nowhere else, returns it.
 */
using System;
using Xunit;

public unsafe class RTCTests
{
    delegate void Copy(byte* a, byte* s);
    delegate void Length(byte* seq, uint len);
    delegate byte* Make(byte* seq);

    static byte* New(uint size) => (byte*)Module1.@new(size);

    // A sequence of count elements of size bytes, the bytes counting up from seed.
    static byte* Sequence(uint count, uint size, byte seed)
    {
        byte* seq = New(16);
        byte* buffer = New(count * size);
        // With seed 5 and 72-byte elements, the bytes run 5, 6, ... and wrap modulo 256.
        for (uint i = 0; i < count * size; i++) buffer[i] = (byte)(seed + i);
        *(int*)seq = (int)count;
        *(int*)(seq + 4) = (int)count;
        seq[8] = 1;
        *(int*)(seq + 12) = (int)buffer;
        return seq;
    }

    static void AssertSameElements(byte* expected, byte* actual, uint size)
    {
        Assert.Equal(*(int*)(expected + 4), *(int*)(actual + 4));
        // The buffers must differ, so a copy that only shares the source's buffer fails.
        Assert.NotEqual(*(int*)(expected + 12), *(int*)(actual + 12));
        Assert.True(new Span<byte>((void*)*(int*)(expected + 12), *(int*)(expected + 4) * (int)size)
            .SequenceEqual(new Span<byte>((void*)*(int*)(actual + 12), *(int*)(actual + 4) * (int)size)));
    }

    [Fact]
    public void DataListHoldersCopyDeeplyOrShareAndAssignmentCopies()
    {
        var vars = new (Copy, uint)[]
        {
            ((a, s) => Module1.dbd((RTC.Waypoint2DList_var*)a, (RTC.Waypoint2DList_var*)s), 72),
            ((a, s) => Module1.dbg((RTC.Waypoint3DList_var*)a, (RTC.Waypoint3DList_var*)s), 120),
            ((a, s) => Module1.dbj((RTC.PointCloudPointList_var*)a, (RTC.PointCloudPointList_var*)s), 48),
            ((a, s) => Module1.dbm((RTC.ElementGeometryList_var*)a, (RTC.ElementGeometryList_var*)s), 72),
            ((a, s) => Module1.dbp((RTC.RangeList_var*)a, (RTC.RangeList_var*)s), 8),
            ((a, s) => Module1.dbs((RTC.IntensityList_var*)a, (RTC.IntensityList_var*)s), 8),
            ((a, s) => Module1.dbv((RTC.RFIDTagData_var*)a, (RTC.RFIDTagData_var*)s), 1),
        };
        foreach (var (copy, size) in vars)
        {
            // The numbers with each holder are element sizes.
            byte* list = Sequence(3, size, 5);
            byte* source = New(8), self = New(8);
            *(byte**)source = list;
            copy(self, source);
            // Copying a _var holder makes a new list with its own buffer but the same elements. A
            // null holder copies as null.
            Assert.NotEqual((nint)list, (nint)(*(byte**)self));
            AssertSameElements(list, *(byte**)self, size);
            *(byte**)source = null;
            copy(self, source);
            Assert.True(*(byte**)self == null);
        }
        Copy[] outs =
        {
            (a, s) => Module1.dbe((RTC.Waypoint2DList_out*)a, (RTC.Waypoint2DList_out*)s),
            (a, s) => Module1.dbh((RTC.Waypoint3DList_out*)a, (RTC.Waypoint3DList_out*)s),
            (a, s) => Module1.dbk((RTC.PointCloudPointList_out*)a, (RTC.PointCloudPointList_out*)s),
            (a, s) => Module1.dbn((RTC.ElementGeometryList_out*)a, (RTC.ElementGeometryList_out*)s),
            (a, s) => Module1.dbq((RTC.RangeList_out*)a, (RTC.RangeList_out*)s),
            (a, s) => Module1.dbt((RTC.IntensityList_out*)a, (RTC.IntensityList_out*)s),
            (a, s) => Module1.dbw((RTC.RFIDTagData_out*)a, (RTC.RFIDTagData_out*)s),
        };
        foreach (Copy copy in outs)
        {
            byte* source = New(8), self = New(8);
            *(int*)source = (int)New(16);
            copy(self, source);
            // An _out copy keeps the same list pointer and does not duplicate it.
            Assert.Equal(*(int*)source, *(int*)self);
        }
        var assignments = new (Copy, uint)[]
        {
            ((a, s) => Module1.dbf((RTC.Waypoint3DList*)a, (RTC.Waypoint3DList*)s), 120),
            ((a, s) => Module1.dbi((RTC.PointCloudPointList*)a, (RTC.PointCloudPointList*)s), 48),
            ((a, s) => Module1.dbl((RTC.ElementGeometryList*)a, (RTC.ElementGeometryList*)s), 72),
            ((a, s) => Module1.dbo((RTC.RangeList*)a, (RTC.RangeList*)s), 8),
            ((a, s) => Module1.dbr((RTC.IntensityList*)a, (RTC.IntensityList*)s), 8),
            ((a, s) => Module1.dbu((RTC.RFIDTagData*)a, (RTC.RFIDTagData*)s), 1),
            ((a, s) => Module1.dff((hh*)a, (hh*)s), 1),
            ((a, s) => Module1.dfh((hi*)a, (hi*)s), 1),
            ((a, s) => Module1.dfj((hj*)a, (hj*)s), 1),
            ((a, s) => Module1.dfk((ic*)a, (ic*)s), 1),
            ((a, s) => Module1.dfo((ih*)a, (ih*)s), 1),
            ((a, s) => Module1.dfq((ij*)a, (ij*)s), 32),
            ((a, s) => Module1.dfs((il*)a, (il*)s), 28),
            ((a, s) => Module1.dfu((io*)a, (io*)s), 20),
            ((a, s) => Module1.dfw((iq*)a, (iq*)s), 1),
            ((a, s) => Module1.dfy((it*)a, (it*)s), 1),
            ((a, s) => Module1.dga((iv*)a, (iv*)s), 1),
            ((a, s) => Module1.dgc((ix*)a, (ix*)s), 1),
        };
        foreach (var (copy, size) in assignments)
        {
            // The target already owns 2 elements and must grow to the source's 4 before the
            // elements are copied.
            byte* source = Sequence(4, size, 9), self = Sequence(2, size, 0);
            copy(self, source);
            AssertSameElements(source, self, size);
        }
    }

    [Fact]
    public void LengthGrowsToTheLargerOfLengthAndMaximumAndKeepsABound()
    {
        Length[] lengths =
        {
            (s, n) => Module1.deu((hw*)s, n),
            (s, n) => Module1.dey((hx*)s, n),
            (s, n) => Module1.dfb((hy*)s, n),
        };
        foreach (Length length in lengths)
        {
            byte* seq = Sequence(2, 1, 7);
            int buffer = *(int*)(seq + 12);
            // Length 5 exceeds the maximum of 2, so a 5-element buffer replaces the old one. The
            // old bytes 7 and 8 are carried over.
            length(seq, 5);
            Assert.Equal(5, *(int*)seq);
            Assert.Equal(5, *(int*)(seq + 4));
            Assert.Equal(8, *((byte*)*(int*)(seq + 12) + 1));
            Assert.NotEqual(buffer, *(int*)(seq + 12));
            buffer = *(int*)(seq + 12);
            // Shrinking to 1 keeps both the buffer and the maximum.
            length(seq, 1);
            Assert.Equal(buffer, *(int*)(seq + 12));
            Assert.Equal(5, *(int*)seq);

            byte* empty = New(16);
            *(int*)empty = 10;
            // A sequence with no buffer gets one of max(4, 10) = 10 elements, so the maximum stays
            // 10. Length 0 allocates nothing.
            length(empty, 4);
            Assert.Equal(10, *(int*)empty);
            length(empty, 0);
            Assert.Equal(0, *(int*)(empty + 4));

            seq[9] = 1;
            // Once bounded, 6 exceeds the bound of 5. BAD_PARAM is thrown before the length is
            // written, so the length stays 1.
            Assert.Throws<CORBA.BAD_PARAM>(() => length(seq, 6));
            Assert.Equal(1, *(int*)(seq + 4));
        }
    }

    [Fact]
    public void EmptyFormsStartReleasedAndReleaseFreesOnlyUnderTheFlag()
    {
        foreach (Make empty in new Make[]
        {
            s => (byte*)Module1.dew((hw*)s), s => (byte*)Module1.dfe((hh*)s),
            s => (byte*)Module1.dfg((hi*)s), s => (byte*)Module1.dfi((hj*)s),
        })
        {
            byte* seq = Sequence(2, 1, 0);
            seq[9] = 1;
            Assert.True(empty(seq) == seq);
            // Only the release byte is 1. Maximum, length, bounded flag and buffer word all become
            // zero.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0 }, new Span<byte>(seq, 16).ToArray());
        }

        Action<nint>[] releases =
        {
            s => Module1.dev((hw*)s), s => Module1.dez((hx*)s), s => Module1.dfc((hy*)s),
            s => Module1.dfl((ic*)s), s => Module1.dfx((iq*)s), s => Module1.dfz((it*)s),
            s => Module1.dgb((iv*)s), s => Module1.dgd((ix*)s),
        };
        foreach (Action<nint> release in releases)
        {
            byte* seq = Sequence(5001, 1, 0);
            byte* buffer = (byte*)*(int*)(seq + 12);
            // With the flag clear, release still zeroes the buffer word. The buffer is then put
            // back and the flag set, so that the second release frees it.
            seq[8] = 0;
            release((nint)seq);
            Assert.Equal(0, *(int*)(seq + 12));
            *(int*)(seq + 12) = (int)buffer;
            seq[8] = 1;
            release((nint)seq);
            Assert.Equal(0, *(int*)(seq + 12));
            Assert.True(Module1.@new(5001) == buffer);
        }

        byte* vector = New(12);
        // dfm sets up the 12-byte vector and returns it. dfn then frees the block held in word 0.
        Assert.True(Module1.dfm((ig*)vector) == vector);
        *(int*)vector = (int)New(5017);
        Module1.dfn((ig*)vector);
        Assert.True(Module1.@new(5017) == (void*)*(int*)vector);
    }

    [Fact]
    public void TimedStringStartsOnTheSharedEmptyStringAndNeverFreesIt()
    {
        byte* ts = New(16);
        // Word 8 is the string field. It starts as the shared empty string, which dcw leaves in
        // place without freeing it.
        Module1.dcv((RTC.TimedString*)ts);
        Assert.True(*(sbyte**)(ts + 8) == *Module1.eai);
        Module1.dcw((RTC.TimedString*)ts);
        Assert.True(*(sbyte**)(ts + 8) == *Module1.eai);
        Assert.Equal(0, **Module1.eai);
        *(sbyte**)(ts + 8) = (sbyte*)New(5033);
        // dcw frees a string of its own but leaves the field pointing at it.
        Module1.dcw((RTC.TimedString*)ts);
        Assert.True(Module1.@new(5033) == *(sbyte**)(ts + 8));
    }

    [Fact]
    public void TeardownsRunEachPartAndTheComponentFreesItsDocumentName()
    {
        // Each teardown runs in turn on the same fresh block, taken as all zero. None of them may
        // leave a nonzero byte anywhere in it.
        byte* servant = New(1500);
        Module1.dcx((RTC.hp*)servant);
        Module1.dcy((RTC.hq*)servant);
        Module1.dcz((RTC.hr*)servant);
        Module1.dda((RTC.hs*)servant);
        Module1.ddb((RTC.ht*)servant);
        Module1.ddc((RTC.hu*)servant);
        Module1.ddd((RTC.CorbaPort*)servant);
        Module1.DestroyWriterServant((mWriterSVC_impl*)servant);
        Module1.ddx((RTC._impl_ComponentAction*)servant);
        Module1.ddy((RTC._impl_LightweightRTObject*)servant);
        Module1.ddz((SDOPackage._impl_SDOSystemElement*)servant);
        Module1.dea((SDOPackage._impl_SDO*)servant);
        Module1.deb((RTC._impl_RTObject*)servant);
        Module1.dec((RTC._impl_DataFlowComponentAction*)servant);
        Module1.ded((RTC._impl_DataFlowComponent*)servant);
        Module1.dee((OpenRTM._impl_DataFlowComponent*)servant);
        Module1.def((POA_RTC.ComponentAction*)servant);
        Module1.deg((POA_RTC.LightweightRTObject*)servant);
        Module1.deh((POA_SDOPackage.SDOSystemElement*)servant);
        Module1.dei((POA_SDOPackage.SDO*)servant);
        Module1.dej((POA_RTC.RTObject*)servant);
        Module1.dek((POA_RTC.DataFlowComponentAction*)servant);
        Module1.del((POA_RTC.DataFlowComponent*)servant);
        Module1.dem((POA_OpenRTM.DataFlowComponent*)servant);
        Assert.True(new Span<byte>(servant, 1500).IndexOfAnyExcept((byte)0) < 0);

        byte* rtc = New(35184);
        byte* name = rtc + 35036;
        // The name at offset 35036 gets 5048 'd' characters, so its text moves to a separate
        // 5049-byte buffer.
        Module1.ced((std.bq*)name, 5048, (sbyte)'d');
        byte* text = *(byte**)name;
        Module1.DestroyWordRTC((WordRTC*)rtc);
        // Destroying the component resets the name to the empty inline form: capacity 15, length
        // 0, zero first byte. The text's 5049-byte buffer is freed.
        Assert.Equal(15, *(int*)(name + 20));
        Assert.Equal(0, *(int*)(name + 16));
        Assert.Equal(0, *name);
        Assert.True(Module1.@new(5049) == text);
    }
}

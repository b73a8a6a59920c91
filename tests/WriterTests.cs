/*
 * Checks the Writer interface glue: narrowing object references, repository id matching on the
 * servant, and marshalling call arguments and results through a CDR stream. References and streams
 * are hand-built blocks whose fields are set at fixed offsets. The stream is built with one 8-byte
 * buffer that every value is written into and read back from, and is then used past its end to
 * check the MARSHAL failures.
 */
using Xunit;

public unsafe class WriterTests
{
    static byte* New(uint size) => (byte*)Module1.@new(size);

    [Fact]
    public void NarrowingGivesTheWriterReferenceOrNil()
    {
        byte* reference = New(8), other = New(8), obj = New(8);
        *(int*)reference = (int)Module1.WriterRepositoryId;
        *(int*)other = (int)Module1.crtString("IDL:Writer/mReader:1.0");
        Writer._objref_mWriter* nil = Module1.NilWriter();
        // NilWriter gives the same non-null object on each call.
        Assert.True(nil != null && nil == Module1.NilWriter());

        Module1.jmg((CORBA.Object*)obj, (omniObjRef*)reference);
        // Checked narrowing answers the reference only when its repository id is the Writer id;
        // the unchecked form answers any reference as is.
        Assert.True(Module1.NarrowWriter((CORBA.Object*)obj) == reference);
        Assert.True(Module1.UncheckedNarrowWriter((CORBA.Object*)obj) == reference);
        Module1.jmg((CORBA.Object*)obj, (omniObjRef*)other);
        Assert.True(Module1.NarrowWriter((CORBA.Object*)obj) == nil);
        Assert.True(Module1.UncheckedNarrowWriter((CORBA.Object*)obj) == other);
        foreach (int word in new[] { 0, 1 })
        {
            *(int*)(obj + 4) = word;
            Assert.True(Module1.NarrowWriter((CORBA.Object*)obj) == nil);
            Assert.True(Module1.UncheckedNarrowWriter((CORBA.Object*)obj) == nil);
        }
        Assert.True(Module1.NarrowWriter(null) == nil);
        Assert.True(Module1.UncheckedNarrowWriter(null) == nil);
    }

    [Fact]
    public void WriterServantAnswersForItsOwnRepositoryIdAndCorbaObjects()
    {
        byte* impl = New(64) + 40;
        sbyte* writerText = Module1.crtString("IDL:Writer/mWriter:1.0");
        sbyte* objectText = Module1.crtString("IDL:omg.org/CORBA/Object:1.0");
        sbyte* otherText = Module1.crtString("IDL:Writer/mWriter:1.1");
        Assert.True(Module1.IsWriterRepositoryId(null, Module1.WriterRepositoryId));
        // Ids are matched by content, so a separately built equal string matches while a different
        // version does not.
        Assert.True(Module1.IsWriterRepositoryId(null, writerText));
        Assert.False(Module1.IsWriterRepositoryId(null, otherText));
        // The Writer id maps to a pointer 12 bytes before the given one; the generic object id
        // answers 1 and unknown ids null.
        Assert.True(Module1.PointerToInterface((Writer._impl_mWriter*)impl, Module1.WriterRepositoryId) == impl - 12);
        Assert.True(Module1.PointerToInterface((Writer._impl_mWriter*)impl, writerText) == impl - 12);
        Assert.True(Module1.PointerToInterface((Writer._impl_mWriter*)impl, *Module1.ccz) == (void*)1);
        Assert.True(Module1.PointerToInterface((Writer._impl_mWriter*)impl, objectText) == (void*)1);
        Assert.True(Module1.PointerToInterface((Writer._impl_mWriter*)impl, otherText) == null);
        // The most derived id is the stored WriterRepositoryId pointer itself, not a copy.
        Assert.True(Module1.MostDerivedRepositoryId((Writer._impl_mWriter*)impl) == Module1.WriterRepositoryId);
    }

    static cdrStream* Stream(uint size)
    {
        // Offsets 8 and 12 both start at the buffer and offset 16 marks its end, so size bytes can
        // be written and read.
        byte* s = New(20);
        int buffer = (int)New(size);
        *(int*)(s + 8) = *(int*)(s + 12) = buffer;
        *(int*)(s + 16) = buffer + (int)size;
        return (cdrStream*)s;
    }

    [Fact]
    public void CallArgumentsAndResultsCrossACdrStream()
    {
        foreach (bool swap in new[] { false, true })
        {
            cdrStream* s = Stream(8);
            ((byte*)s)[4] = ((byte*)s)[5] = swap ? (byte)1 : (byte)0;
            var argument = (_0RL_cd_676D4F73C2F8AF78_30000000*)New(72);
            var result = (_0RL_cd_676D4F73C2F8AF78_00000000*)New(72);
            ((byte*)argument)[64] = 1;
            *(float*)((byte*)result + 64) = 126.5f;
            Module1.WriteBoolValue(argument, s);
            Module1.WriteFloatValue(result, s);
            byte* buffer = (byte*)*(int*)((byte*)s + 8);
            // The bool takes byte 0, the float is aligned to offset 4, and the bytes of 126.5f
            // appear reversed when swapping is on.
            Assert.Equal(swap ? 0x0000FD42u : 0x42FD0000u, *(uint*)(buffer + 4));
            ((byte*)argument)[64] = 0;
            *(float*)((byte*)result + 64) = 0;
            Module1.ReadBoolValue(argument, s);
            Module1.ReadFloatValue(result, s);
            Assert.Equal(1, ((byte*)argument)[64]);
            Assert.Equal(126.5f, *(float*)((byte*)result + 64));
            // All 8 bytes are used, so a further read or write overruns the buffer and throws
            // MARSHAL.
            Assert.Throws<CORBA.MARSHAL>(() => Module1.ReadBoolValue(argument, s));
            Assert.Throws<CORBA.MARSHAL>(() => Module1.WriteFloatValue(result, s));
        }
    }
}

// Stand-in for omniORB of the 32-bit build: the shared empty string, CORBA::Object's repository
// id, narrowing, the cdrStream reads and writes the Writer calls use, the sequence templates as
// the program instantiates them (16-byte header: word 0 maximum or bound, word 4 length, byte 8
// release flag, byte 9 bounded flag, word 12 buffer), and the servant bases' destructors. Only
// what the program calls is here.
using System;
using System.Buffers.Binary;

namespace CORBA
{
    internal struct Object { }

    internal class BAD_PARAM : Exception { }

    internal class MARSHAL : Exception { }
}

namespace PortableServer
{
    internal struct POA { }
    internal struct ServantBase { }
}

namespace DynamicAny
{
    internal struct DynAny { }
}

namespace CosNaming
{
    internal struct Binding { }
}

namespace omni
{
    internal enum alignment_t { }
}

internal struct omniObjRef { }
internal struct omniServant { }
internal struct cdrStream { }
internal struct _CORBA_String_var { }
internal struct StringList { }
internal struct StringList_var { }
internal struct FloatList { }
internal struct FloatList_var { }
// The sequences of POA, DynAny and CosNaming types, with their element holders.
internal struct jh { }
internal struct ji { }
internal struct jo { }
internal struct jp { }
internal struct jr { }
internal struct jt { }

internal partial class Module1
{
    private static unsafe sbyte** omniLocation(string text)
    {
        sbyte** at = (sbyte**)@new(8u);
        *at = crtString(text);
        return at;
    }

    // The location of the shared empty string, under both names.
    internal static readonly unsafe sbyte** eai = omniLocation("");
    internal static readonly unsafe sbyte** ccu = eai;
    internal static readonly unsafe sbyte** ccz = omniLocation("IDL:omg.org/CORBA/Object:1.0");

    /// <summary>
    /// freebuf: a sequence buffer goes back; 0 does nothing.
    /// </summary>
    internal static unsafe void fdq(uint buf)
    {
        delete((int)buf);
    }

    internal static unsafe void jmo(StringList* a)
    {
        int buffer = *(int*)((nint)a + 12);
        if (*(byte*)((nint)a + 8) != 0 && buffer != 0)
        {
            for (int i = 0; i < *(int*)((nint)a + 4); i++)
            {
                sbyte* text = (sbyte*)*(int*)(buffer + 4 * i);
                if (text != null && text != *eai)
                {
                    delete(text);
                }
            }
            fdq((uint)buffer);
        }
        *(int*)((nint)a + 12) = 0;
    }

    internal static unsafe void jmu(FloatList* a)
    {
        if (*(byte*)((nint)a + 8) != 0)
        {
            fdq((uint)*(int*)((nint)a + 12));
        }
        *(int*)((nint)a + 12) = 0;
    }

    internal static void _CORBA_bound_check_error()
    {
        throw new CORBA.BAD_PARAM();
    }

    /// <summary>
    /// The buffer copy: a new buffer of newmax elements with the first length elements of the old
    /// one, which goes back under the release flag; then maximum newmax and the release flag set.
    /// </summary>
    private static unsafe void sequenceBuffer(void* seq, uint newmax, uint size)
    {
        uint old = (uint)*(int*)((nint)seq + 12);
        void* buffer = @new(newmax * size);
        memmove(buffer, (void*)old, (uint)*(int*)((nint)seq + 4) * size);
        if (*(byte*)((nint)seq + 8) != 0)
        {
            fdq(old);
        }
        *(int*)((nint)seq + 12) = (int)buffer;
        *(int*)seq = (int)newmax;
        *(byte*)((nint)seq + 8) = 1;
    }

    /// <summary>
    /// length(len) by deu's rule: a bounded sequence may not pass its bound; the buffer grows to
    /// the larger of len and the maximum when there is none or len passes the maximum.
    /// </summary>
    private static unsafe void sequenceLength(void* seq, uint len, uint size)
    {
        uint max = (uint)*(int*)seq;
        if (*(byte*)((nint)seq + 9) != 0 && len > max)
        {
            _CORBA_bound_check_error();
        }
        if (len != 0 && (*(int*)((nint)seq + 12) == 0 || len > max))
        {
            sequenceBuffer(seq, len > max ? len : max, size);
        }
        *(int*)((nint)seq + 4) = (int)len;
    }

    /// <summary>
    /// Assignment of a whole sequence: a's length becomes s's, then the elements are copied.
    /// </summary>
    private static unsafe void sequenceCopy(void* a, void* s, uint size)
    {
        sequenceLength(a, (uint)*(int*)((nint)s + 4), size);
        memmove((void*)*(int*)((nint)a + 12), (void*)*(int*)((nint)s + 12), (uint)*(int*)((nint)s + 4) * size);
    }

    // Element copies, one element of the size its sequence steps by.
    internal static unsafe void dur(int dst, int src) { memmove((void*)dst, (void*)src, 32u); }
    internal static unsafe void dus(int dst, int src) { memmove((void*)dst, (void*)src, 28u); }
    internal static unsafe void fjk(int dst, int src) { memmove((void*)dst, (void*)src, 20u); }
    internal static unsafe void dut(int dst, int src) { memmove((void*)dst, (void*)src, 24u); }
    internal static unsafe void duu(int dst, int src) { memmove((void*)dst, (void*)src, 8u); }
    internal static unsafe void duv(int dst, int src) { memmove((void*)dst, (void*)src, 8u); }
    internal static unsafe void dux(int dst, int src) { memmove((void*)dst, (void*)src, 24u); }
    internal static unsafe void duy(int dst, int src) { memmove((void*)dst, (void*)src, 128u); }
    internal static unsafe void duz(int dst, int src) { memmove((void*)dst, (void*)src, 28u); }
    internal static unsafe void dva(int dst, int src) { memmove((void*)dst, (void*)src, 24u); }
    internal static unsafe void dvb(int dst, int src) { memmove((void*)dst, (void*)src, 12u); }
    internal static unsafe void dvc(int dst, int src) { memmove((void*)dst, (void*)src, 40u); }
    internal static unsafe void dvd(int dst, int src) { memmove((void*)dst, (void*)src, 60u); }
    internal static unsafe void dve(int dst, int src) { memmove((void*)dst, (void*)src, 56u); }
    internal static unsafe void dvf(int dst, int src) { memmove((void*)dst, (void*)src, 8u); }
    internal static unsafe void dvg(int dst, int src) { memmove((void*)dst, (void*)src, 60u); }

    // Length setters.
    internal static unsafe void dvw(ik* a, uint len) { sequenceLength(a, len, 32u); }
    internal static unsafe void dvy(im* a, uint len) { sequenceLength(a, len, 28u); }
    internal static unsafe void dwa(ip* a, uint len) { sequenceLength(a, len, 20u); }
    internal static unsafe void dwt(jk* a, uint len) { sequenceLength(a, len, 24u); }
    internal static unsafe void dwv(jm* a, uint len) { sequenceLength(a, len, 8u); }
    internal static unsafe void dxa(jr* a, uint len) { sequenceLength(a, len, 8u); }
    internal static unsafe void dxk(kc* a, uint len) { sequenceLength(a, len, 24u); }
    internal static unsafe void dxm(ke* a, uint len) { sequenceLength(a, len, 128u); }
    internal static unsafe void dxp(kg* a, uint len) { sequenceLength(a, len, 28u); }
    internal static unsafe void dxr(ki* a, uint len) { sequenceLength(a, len, 24u); }
    internal static unsafe void dxw(kn* a, uint len) { sequenceLength(a, len, 12u); }
    internal static unsafe void dye(kv* a, uint len) { sequenceLength(a, len, 40u); }
    internal static unsafe void dyi(kz* a, uint len) { sequenceLength(a, len, 60u); }
    internal static unsafe void dyk(lb* a, uint len) { sequenceLength(a, len, 56u); }
    internal static unsafe void dyn(ld* a, uint len) { sequenceLength(a, len, 8u); }
    internal static unsafe void dyp(lf* a, uint len) { sequenceLength(a, len, 60u); }

    /// <summary>
    /// A BindingList's length: the elements of a new buffer past the old length start as empty
    /// names, whose headers dqo then fills in place.
    /// </summary>
    internal static unsafe void dxc(jt* a, uint len)
    {
        int buffer = *(int*)((nint)a + 12);
        int first = *(int*)((nint)a + 4);
        sequenceLength(a, len, 20u);
        if (*(int*)((nint)a + 12) != buffer)
        {
            for (int i = first; i < *(int*)a; i++)
            {
                dql((jr*)(*(int*)((nint)a + 12) + 20 * i));
            }
        }
    }

    // Buffer copies.
    internal static unsafe void edo(jr* a, uint newmax) { sequenceBuffer(a, newmax, 8u); }
    internal static unsafe void don(hw* a, uint newmax) { sequenceBuffer(a, newmax, 1u); }
    internal static unsafe void dop(hx* a, uint newmax) { sequenceBuffer(a, newmax, 1u); }
    internal static unsafe void dor(hy* a, uint newmax) { sequenceBuffer(a, newmax, 1u); }

    // Whole copies.
    internal static unsafe void dwd(ir* a, ir* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dwf(iu* a, iu* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dwh(iw* a, iw* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dwj(iy* a, iy* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dwl(ja* a, ja* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dwn(jc* a, jc* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dwp(je* a, je* s) { sequenceCopy(a, s, 8u); }
    internal static unsafe hw* dew(hw* a, hw* s) { sequenceCopy(a, s, 1u); return a; }
    internal static unsafe void dty(mw* a, mw* s) { sequenceCopy(a, s, 72u); }
    internal static unsafe void dua(my* a, my* s) { sequenceCopy(a, s, 120u); }
    internal static unsafe void duc(na* a, na* s) { sequenceCopy(a, s, 48u); }
    internal static unsafe void dtw(mu* a, mu* s) { sequenceCopy(a, s, 72u); }
    internal static unsafe void dou(hz* a, hz* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dox(ia* a, ia* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dpa(ib* a, ib* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dvs(ie* a, ie* s) { sequenceCopy(a, s, 1u); }
    internal static unsafe void dpf(ii* a, ii* s) { sequenceCopy(a, s, 1u); }

    // The object-reference sequences' freebuf.
    internal static unsafe void dwr(uint buf) { fdq(buf); }
    internal static unsafe void dwy(uint buf) { fdq(buf); }
    internal static unsafe void dxf(uint buf) { fdq(buf); }
    internal static unsafe void dxi(uint buf) { fdq(buf); }
    internal static unsafe void dxu(uint buf) { fdq(buf); }
    internal static unsafe void dxz(uint buf) { fdq(buf); }
    internal static unsafe void dyc(uint buf) { fdq(buf); }
    internal static unsafe void dys(uint buf) { fdq(buf); }

    // An omniObjRef: word 0 its interface's repository id, word 4 its servant.
    internal static unsafe void* frs(uint objref, sbyte* repoId)
    {
        return jlx((sbyte*)*(int*)objref, repoId) ? (void*)objref : null;
    }

    internal static unsafe void* frt(uint objref, sbyte* repoId)
    {
        return (void*)objref;
    }

    /// <summary>
    /// The next size bytes of a cdrStream, aligned to size, from the position in word at (8 read,
    /// 12 write) up to the word limit (12 end of the data, 16 end of the buffer).
    /// </summary>
    private static unsafe byte* cdrStep(cdrStream* s, int at, int limit, uint size)
    {
        uint p = jlw((uint)*(int*)((nint)s + at), (omni.alignment_t)size);
        if (p + size > (uint)*(int*)((nint)s + limit))
        {
            throw new CORBA.MARSHAL();
        }
        *(int*)((nint)s + at) = (int)(p + size);
        return (byte*)p;
    }

    internal static unsafe void exa(cdrStream* s, bool b)
    {
        *cdrStep(s, 12, 16, 1u) = b ? (byte)1 : (byte)0;
    }

    internal static unsafe bool exb(cdrStream* s)
    {
        return *cdrStep(s, 8, 12, 1u) != 0;
    }

    internal static unsafe void exc(float f, cdrStream* s)
    {
        uint bits = BitConverter.SingleToUInt32Bits(f);
        *(uint*)cdrStep(s, 12, 16, 4u) = jmc(s) ? BinaryPrimitives.ReverseEndianness(bits) : bits;
    }

    internal static unsafe void exd(float* f, cdrStream* s)
    {
        uint bits = *(uint*)cdrStep(s, 8, 12, 4u);
        *f = BitConverter.UInt32BitsToSingle(jmb(s) ? BinaryPrimitives.ReverseEndianness(bits) : bits);
    }

    // The servant bases hold nothing the program reads.
    internal static unsafe void fld(PortableServer.ServantBase* a)
    {
    }

    internal static unsafe void fkl(omniServant* a)
    {
    }
}

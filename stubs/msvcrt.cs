// Stand-in for the Microsoft C runtime and C++ standard library of the 32-bit build: operator
// new and delete over one low memory region, memmove, memchr, fclose, and the std members the
// program calls, in the 32-bit layouts it reads. Only what the program calls is here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using std;

namespace std
{
    internal struct sg { }
    internal struct se { }
    internal struct dj { }
    internal struct br { }
    internal struct bs { }
    internal struct bq { }
    internal struct ar { }
    internal struct ce { }
    internal struct ci { }
    internal struct nb { }
    internal struct nq { }
    internal struct km { }
    internal struct lo { }
    internal struct rk { }
    internal struct rl { }
    internal struct rm { }
    internal struct rn { }
    internal struct ro { }
    internal struct rp { }
    internal struct aaa { }
    internal struct aac { }
    internal struct aae { }
    internal struct aag { }
    internal struct aai { }
    internal struct aak { }
    internal struct aao { }
    internal struct aaq { }
    internal struct aas { }
    internal struct aau { }
    internal struct aby { }
    internal struct ade { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct si { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sh { }
    internal struct _Container_base0 { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Nonscalar_ptr_iterator_tag { }

    internal struct lk
    {
        internal enum _Initfl { _Openfl = 1 }
    }
}

internal struct _iobuf { }

/// <summary>
/// The memory behind operator new: one region below 2 GiB, mapped on first use, handed out in
/// 8-byte steps, each block behind an 8-byte word that holds its size.
/// </summary>
internal static unsafe class crtHeap
{
    private const uint Size = 0x20000000;
    private static readonly object gate = new object();
    private static readonly Dictionary<uint, Stack<nint>> freed = new Dictionary<uint, Stack<nint>>();
    private static nint top, end;

    [DllImport("libc", SetLastError = true)]
    private static extern nint mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    [DllImport("libc")]
    private static extern int munmap(nint addr, nuint length);

    private static void map()
    {
        // PROT_READ|PROT_WRITE; MAP_PRIVATE|MAP_ANONYMOUS|MAP_NORESERVE|MAP_FIXED_NOREPLACE, the same
        // values on x86-64 and arm64. A kernel without MAP_FIXED_NOREPLACE takes the address as a
        // hint, so a region elsewhere is given back and the next step tried.
        for (nint at = 0x100000; at + Size <= 0x80000000; at += 0x4000000)
        {
            nint p = mmap(at, Size, 3, 0x02 | 0x20 | 0x4000 | 0x100000, -1, 0);
            if (p == at)
            {
                top = p;
                end = p + (nint)Size;
                return;
            }
            if (p != -1)
            {
                munmap(p, Size);
            }
        }
        throw new OutOfMemoryException("no memory below 2 GiB");
    }

    internal static void* take(uint size)
    {
        uint n = size == 0 ? 8u : (size + 7u) & ~7u;
        lock (gate)
        {
            if (freed.TryGetValue(n, out Stack<nint> blocks) && blocks.Count != 0)
            {
                nint p = blocks.Pop();
                new Span<byte>((void*)p, (int)n).Clear();
                return (void*)p;
            }
            if (top == 0)
            {
                map();
            }
            if (end - top < n + 8)
            {
                throw new OutOfMemoryException();
            }
            *(uint*)top = n;
            top += (nint)(8 + n);
            return (void*)(top - (nint)n);
        }
    }

    internal static void give(void* p)
    {
        uint n = *(uint*)((nint)p - 8);
        lock (gate)
        {
            if (!freed.TryGetValue(n, out Stack<nint> blocks))
            {
                freed[n] = blocks = new Stack<nint>();
            }
            blocks.Push((nint)p);
        }
    }
}

internal partial class Module1
{
    [DllImport("libc", EntryPoint = "write")]
    private static extern unsafe nint crtWrite(int fd, void* buf, nuint count);

    [DllImport("libc", EntryPoint = "close")]
    private static extern int crtClose(int fd);

    /// <summary>
    /// operator new: zero-filled memory below 2 GiB, so that its addresses fit the 32-bit words.
    /// </summary>
    internal static unsafe void* @new(uint size)
    {
        return crtHeap.take(size);
    }

    internal static unsafe void delete(void* p)
    {
        if (p != null)
        {
            crtHeap.give(p);
        }
    }

    internal static unsafe void delete(int p)
    {
        delete((void*)p);
    }

    /// <summary>
    /// Placement delete: the storage belongs to the caller.
    /// </summary>
    internal static unsafe void delete(void* p, void* place)
    {
    }

    internal static unsafe void* memmove(void* dst, void* src, uint n)
    {
        Buffer.MemoryCopy(src, dst, n, n);
        return dst;
    }

    internal static unsafe void* memchr(void* p, int c, uint n)
    {
        int i = new ReadOnlySpan<byte>(p, (int)n).IndexOf((byte)c);
        return i < 0 ? null : (void*)((nint)p + i);
    }

    /// <summary>
    /// Writes what a FILE being written (_IOWRT, 2 in _flag, word 12) holds, from _base (word 8)
    /// up to _ptr (word 0), to its descriptor (word 16); true when that worked.
    /// </summary>
    private static unsafe bool crtFlush(int file)
    {
        int n = (*(int*)(file + 12) & 2) != 0 ? *(int*)file - *(int*)(file + 8) : 0;
        bool done = n <= 0 || crtWrite(*(int*)(file + 16), (void*)*(int*)(file + 8), (nuint)n) == n;
        *(int*)file = *(int*)(file + 8);
        return done;
    }

    internal static unsafe int fclose(int file)
    {
        bool flushed = crtFlush(file);
        return crtClose(*(int*)(file + 16)) == 0 && flushed ? 0 : -1;
    }

    /// <summary>
    /// A zero-terminated copy of s in memory from @new.
    /// </summary>
    internal static unsafe sbyte* crtString(string s)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(s);
        sbyte* p = (sbyte*)@new((uint)bytes.Length + 1);
        Marshal.Copy(bytes, 0, (nint)p, bytes.Length);
        return p;
    }

    // basic_streambuf: words 8 _Gfirst, 12 _Pfirst, 24 _Gnext, 28 _Pnext, 40 _Gcount, 44 _Pcount;
    // 16, 20, 32, 36, 48 and 52 hold the addresses of the words that really hold them.
    internal static unsafe void ffe(std.ci* a)
    {
        ffe(a, (sbyte**)((nint)a + 8), (sbyte**)((nint)a + 24), (int*)((nint)a + 40), (sbyte**)((nint)a + 12), (sbyte**)((nint)a + 28), (int*)((nint)a + 44));
        *(int*)((nint)a + 8) = 0;
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 24) = 0;
        *(int*)((nint)a + 28) = 0;
        *(int*)((nint)a + 40) = 0;
        *(int*)((nint)a + 44) = 0;
    }

    internal static unsafe void ffe(std.ci* a, sbyte** _Gf, sbyte** _Gn, int* _Gc, sbyte** _Pf, sbyte** _Pn, int* _Pc)
    {
        *(int*)((nint)a + 16) = (int)_Gf;
        *(int*)((nint)a + 20) = (int)_Pf;
        *(int*)((nint)a + 32) = (int)_Gn;
        *(int*)((nint)a + 36) = (int)_Pn;
        *(int*)((nint)a + 48) = (int)_Gc;
        *(int*)((nint)a + 52) = (int)_Pc;
    }

    internal static unsafe sbyte* feo(std.ci* a)
    {
        return (sbyte*)*(int*)*(int*)((nint)a + 16);
    }

    internal static unsafe int fes(std.ci* a)
    {
        return *(int*)*(int*)((nint)a + 32) + *(int*)*(int*)((nint)a + 48);
    }

    internal static unsafe void ffd(std.ci* a, int _First, int _Next, int _Last)
    {
        *(int*)*(int*)((nint)a + 16) = _First;
        *(int*)*(int*)((nint)a + 32) = _Next;
        *(int*)*(int*)((nint)a + 48) = _Last - _Next;
    }

    internal static unsafe void ffd(std.ci* a, sbyte* _First, sbyte* _Next, sbyte* _Last)
    {
        ffd(a, (int)_First, (int)_Next, (int)_Last);
    }

    /// <summary>
    /// operator&gt;&gt;(istream&amp;, char&amp;). The istream holds its streambuf at word 0 and its
    /// state at word 4; white space is skipped, and an empty get area sets eofbit and failbit.
    /// </summary>
    internal static unsafe dj* kpg(dj* _Istr, sbyte* _Ch)
    {
        nint sb = *(int*)_Istr;
        int* next = (int*)*(int*)(sb + 32);
        int* count = (int*)*(int*)(sb + 48);
        while (*count > 0)
        {
            sbyte c = *(sbyte*)*next;
            *next += 1;
            *count -= 1;
            if (c != ' ' && (c < '\t' || c > '\r'))
            {
                *_Ch = c;
                return _Istr;
            }
        }
        *(int*)((nint)_Istr + 4) |= 3;
        return _Istr;
    }

    /// <summary>
    /// Vector copy construction: words 0 first, 4 last, 8 end of storage.
    /// </summary>
    private static unsafe void vectorCopy(void* dst, void* src)
    {
        uint n = (uint)(*(int*)((nint)src + 4) - *(int*)src);
        int first = n == 0 ? 0 : (int)memmove(@new(n), (void*)*(int*)src, n);
        *(int*)dst = first;
        *(int*)((nint)dst + 4) = first + (int)n;
        *(int*)((nint)dst + 8) = first + (int)n;
    }

    internal static unsafe void ikk(rk* a, rk* _Right) { vectorCopy(a, _Right); }
    internal static unsafe void ikl(rl* a, rl* _Right) { vectorCopy(a, _Right); }
    internal static unsafe void ikm(rm* a, rm* _Right) { vectorCopy(a, _Right); }
    internal static unsafe void ikn(rn* a, rn* _Right) { vectorCopy(a, _Right); }
    internal static unsafe void iko(ro* a, ro* _Right) { vectorCopy(a, _Right); }
    internal static unsafe void kox(rp* a, rp* _Right) { vectorCopy(a, _Right); }

    /// <summary>
    /// Copies the bytes from the address word of first up to that of last to dest, and answers
    /// one past the last byte written.
    /// </summary>
    private static unsafe void* rangeCopy(void* first, void* last, void* dest)
    {
        uint n = (uint)(*(int*)last - *(int*)first);
        return (void*)((nint)memmove(dest, (void*)*(int*)first, n) + (nint)n);
    }

    internal static unsafe double* jbm(si _First, si _Last, double* _Dest, aao* _Al, _Nonscalar_ptr_iterator_tag __unnamed004) { return (double*)rangeCopy(&_First, &_Last, _Dest); }
    internal static unsafe int* jbp(sj _First, sj _Last, int* _Dest, aaq* _Al, _Nonscalar_ptr_iterator_tag __unnamed004) { return (int*)rangeCopy(&_First, &_Last, _Dest); }
    internal static unsafe float* jbs(sk _First, sk _Last, float* _Dest, aas* _Al, _Nonscalar_ptr_iterator_tag __unnamed004) { return (float*)rangeCopy(&_First, &_Last, _Dest); }
    internal static unsafe short* jbv(sl _First, sl _Last, short* _Dest, aau* _Al, _Nonscalar_ptr_iterator_tag __unnamed004) { return (short*)rangeCopy(&_First, &_Last, _Dest); }
    internal static unsafe sbyte* jby(sm _First, sm _Last, sbyte* _Dest, kg* _Al, _Nonscalar_ptr_iterator_tag __unnamed004) { return (sbyte*)rangeCopy(&_First, &_Last, _Dest); }
    internal static unsafe uint* jcb(sh _First, sh _Last, uint* _Dest, aby* _Al, _Nonscalar_ptr_iterator_tag __unnamed004) { return (uint*)rangeCopy(&_First, &_Last, _Dest); }

    // The release library's container base has nothing to orphan or swap.
    internal static unsafe void jtz(_Container_base0* a)
    {
    }

    internal static unsafe void fdn(_Container_base0* a)
    {
    }

    internal static unsafe void kci(_Container_base0* a, _Container_base0* _Right)
    {
    }

    /// <summary>
    /// vector _Tidy(): frees the storage and leaves the three words zero.
    /// </summary>
    internal static unsafe void fjs(bs* a)
    {
        delete(*(int*)a);
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
    }

    // basic_string: the text inline from 0 while the capacity (word 20) is below 16, else its
    // address at 0; the length at word 16.
    private static unsafe sbyte* stringText(void* s)
    {
        return 16u <= *(uint*)((nint)s + 20) ? *(sbyte**)s : (sbyte*)s;
    }

    /// <summary>
    /// Gives s room for n characters, sets its length to n and terminates it; answers the text.
    /// Growing drops the old text.
    /// </summary>
    private static unsafe sbyte* stringSize(void* s, uint n)
    {
        if (n > *(uint*)((nint)s + 20))
        {
            uint capacity = n < 16u ? 16u : n;
            sbyte* text = (sbyte*)@new(capacity + 1);
            if (16u <= *(uint*)((nint)s + 20))
            {
                delete(*(sbyte**)s);
            }
            *(sbyte**)s = text;
            *(uint*)((nint)s + 20) = capacity;
        }
        sbyte* p = stringText(s);
        p[n] = 0;
        *(uint*)((nint)s + 16) = n;
        return p;
    }

    internal static unsafe br* fiv(br* a, br* _Right, uint _Roff, uint _Count)
    {
        return jlk(a, 0u, uint.MaxValue, _Right, _Roff, _Count);
    }

    internal static unsafe br* jlk(br* a, uint _Off, uint _N0, br* _Right, uint _Roff, uint _Count)
    {
        uint length = jll(a);
        uint rightLength = jll(_Right);
        if (_Off > length || _Roff > rightLength)
        {
            throw new ArgumentOutOfRangeException(null, "invalid string position");
        }
        _N0 = Math.Min(_N0, length - _Off);
        _Count = Math.Min(_Count, rightLength - _Roff);
        uint n = length - _N0 + _Count;
        sbyte* text = stringText(a);
        sbyte* joined = (sbyte*)@new(n + 1);
        memmove(joined, text, _Off);
        memmove(joined + _Off, stringText(_Right) + _Roff, _Count);
        memmove(joined + _Off + _Count, text + _Off + _N0, length - _Off - _N0);
        memmove(stringSize(a, n), joined, n);
        delete(joined);
        return a;
    }

    internal static unsafe uint jlm(br* a, sbyte* _Ptr, uint _Off, uint _Count)
    {
        uint length = jll(a);
        if (_Count == 0)
        {
            return _Off <= length ? _Off : uint.MaxValue;
        }
        if (_Off < length && _Count <= length - _Off)
        {
            sbyte* text = stringText(a);
            sbyte* first = text + _Off;
            uint left = length - _Off - _Count + 1;
            sbyte* p;
            while (left != 0 && (p = jlj(first, left, _Ptr)) != null)
            {
                if (new ReadOnlySpan<byte>(p, (int)_Count).SequenceEqual(new ReadOnlySpan<byte>(_Ptr, (int)_Count)))
                {
                    return (uint)(p - text);
                }
                left -= (uint)(p - first) + 1;
                first = p + 1;
            }
        }
        return uint.MaxValue;
    }

    internal static unsafe std.bq* cer(std.bq* a, uint _Count, sbyte _Ch)
    {
        new Span<byte>(stringSize(a, _Count), (int)_Count).Fill((byte)_Ch);
        return a;
    }

    /// <summary>
    /// The initial conversion state.
    /// </summary>
    internal static int att;

    /// <summary>
    /// basic_filebuf _Endwrite(): with a converter (word 68) and something written (byte 73), what
    /// the FILE (word 84) holds goes to its descriptor.
    /// </summary>
    internal static unsafe bool dsn(std.lk* a)
    {
        if (*(int*)((nint)a + 68) == 0 || *(sbyte*)((nint)a + 73) == 0)
        {
            return true;
        }
        return crtFlush(*(int*)((nint)a + 84));
    }
}

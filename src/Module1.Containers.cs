/*
 * Helpers that read and write objects through fixed byte offsets, using 32-bit fields throughout.
 * Most groups repeat one pattern for each element type. A countdown step on a two-field position.
 * Building a three-field header at a given address, with a delete when the copy throws. Releasing
 * that header and optionally freeing the object. Range copies with memmove that return the end of
 * the written range. Other groups manage holders of a string pointer or a list pointer, whose
 * take-out methods clear the holder so its release no longer deletes the taken object.
 */
using Microsoft.VisualC;
using std;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Steps a two-field position backward. The field at offset 4 counts down, and only when it is
    /// already 0 does it wrap to 31 while the field at offset 0 drops by 4. Example: {100, 3}
    /// becomes {100, 2}, and {100, 0} becomes {96, 31}. The same object is returned, so calls can
    /// be chained.
    /// </summary>
    internal static unsafe sg* izy(sg* a)
    {
        // The counter is read as unsigned, so only exactly 0 takes the wrap path; any other stored
        // value is just decremented.
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0)
        {
            *(int*)((nint)a + 4) = (int)b - 1;
            return a;
        }
        *(int*)((nint)a + 4) = 31;
        *(int*)a += -4;
        return a;
    }

    /// <summary>
    /// The same backward step as izy, applied to an se: count down at offset 4, or wrap to 31 and
    /// subtract 4 from the offset-0 field when the count is 0.
    /// </summary>
    internal static unsafe se* izz(se* a)
    {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0)
        {
            *(int*)((nint)a + 4) = (int)b - 1;
            return a;
        }
        *(int*)((nint)a + 4) = 31;
        *(int*)a += -4;
        return a;
    }

    /// <summary>
    /// Performs the izz step in place without returning anything; callers read the updated fields
    /// from the object afterwards.
    /// </summary>
    internal static unsafe void jaa(se* a)
    {
        uint b = (uint)(*(int*)((nint)a + 4));
        if (b != 0)
        {
            *(int*)((nint)a + 4) = (int)b - 1;
            return;
        }
        *(int*)((nint)a + 4) = 31;
        *(int*)a += -4;
    }

    /// <summary>
    /// Passes both arguments unchanged to kpg and returns its result.
    /// </summary>
    internal static unsafe dj* jab(dj* _Istr, sbyte* _Ch)
    {
        return kpg(_Istr, _Ch);
    }

    /// <summary>
    /// Builds an rk at _Pdest from _Src. A null _Pdest counts as success and nothing is written.
    /// Otherwise the fields at offsets 0, 4 and 8 are zeroed and ikk fills them from _Src. _Alval
    /// is not read.
    /// </summary>
    internal static unsafe void jac(aaa* _Alval, rk* _Pdest, rk* _Src)
    {
        rk* ptr = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                // Zeroing comes first, so ikk always starts from an all-zero header whatever the
                // storage held before.
                ikk(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            // flag turns true only after ikk returns. If ikk throws, flag is still false, so
            // delete(ptr, _Pdest) runs here before the exception continues outward.
            if (!flag)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// The same zero-then-copy construction, with cleanup on a throw, as jac, for an rl copied
    /// through ikl.
    /// </summary>
    internal static unsafe void jad(aac* _Alval, rl* _Pdest, rl* _Src)
    {
        rl* ptr = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                ikl(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// The same construction as jac for an rm, copied through ikm.
    /// </summary>
    internal static unsafe void jae(aae* _Alval, rm* _Pdest, rm* _Src)
    {
        rm* ptr = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                ikm(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// The same construction as jac for an rn, copied through ikn.
    /// </summary>
    internal static unsafe void jaf(aag* _Alval, rn* _Pdest, rn* _Src)
    {
        rn* ptr = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                ikn(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// The same construction as jac for an ro, copied through iko.
    /// </summary>
    internal static unsafe void jag(aai* _Alval, ro* _Pdest, ro* _Src)
    {
        ro* ptr = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Pdest = 0;
                *(int*)((nint)_Pdest + 4) = 0;
                *(int*)((nint)_Pdest + 8) = 0;
                iko(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// Builds an rp at _Pdest by calling kox directly. Unlike the rk to ro versions, no fields are
    /// zeroed first. A null _Pdest does nothing, and an exception from kox leads to delete(ptr,
    /// _Pdest) in the finally block.
    /// </summary>
    internal static unsafe void jah(aak* _Alval, rp* _Pdest, rp* _Src)
    {
        rp* ptr = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                kox(_Pdest, _Src);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Pdest);
            }
        }
    }

    /// <summary>
    /// Returns null whatever a points to.
    /// </summary>
    internal static unsafe RTC.ConfigBase** jai(RTC.ConfigBase** a)
    {
        return null;
    }

    /// <summary>
    /// Copies the pointer range from _First up to _Last into _Dest with memmove, which allows the
    /// ranges to overlap. Returns the address just past the last copied element. The distance is
    /// divided by 4 and multiplied back, giving a whole number of 4-byte elements: 5 entries span
    /// 20 bytes, so 20 bytes move and the result is _Dest plus 20. The tag argument's type picks
    /// this overload.
    /// </summary>
    internal static unsafe RTC.ConfigBase** jaj(RTC.ConfigBase** _First, RTC.ConfigBase** _Last, RTC.ConfigBase** _Dest, ade* __unnamed003, RTC.ConfigBase** __unnamed004, _Scalar_ptr_iterator_tag __unnamed005)
    {
        // An empty range, where _Last equals _First, gives 0 bytes, so nothing moves and _Dest
        // itself is returned.
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (RTC.ConfigBase**)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// The same memmove range copy for 4-byte uint elements, returning _Dest advanced by the copied
    /// byte count.
    /// </summary>
    internal static unsafe uint* jak(uint* _First, uint* _Last, uint* _Dest, aby* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (uint*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Hands the si range to the jbm overload that takes a _Nonscalar_ptr_iterator_tag, passing a
    /// default tag.
    /// </summary>
    internal static unsafe double* jal(si _First, si _Last, double* _Dest, aao* _Al)
    {
        return jbm(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies doubles with memmove. The distance is shifted right by 3 and multiplied by 8 to get
    /// bytes: 4 doubles span 32 bytes, 32 &gt;&gt; 3 = 4, and 4 * 8 = 32. The result is _Dest plus
    /// that count, one past the last written double, computed from _Dest rather than from memmove's
    /// return value.
    /// </summary>
    internal static unsafe double* iyq(double* _First, double* _Last, double* _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        memmove((void*)_Dest, (void*)_First, num);
        return (double*)((int)num + (nint)_Dest);
    }

    /// <summary>
    /// The same double copy as iyq, but it adds the byte count to memmove's return value, which is
    /// _Dest.
    /// </summary>
    internal static unsafe double* jam(double* _First, double* _Last, double* _Dest, aao* _Al)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        return (double*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Hands the sj range to the jbp overload that takes a default _Nonscalar_ptr_iterator_tag.
    /// </summary>
    internal static unsafe int* jan(sj _First, sj _Last, int* _Dest, aaq* _Al)
    {
        return jbp(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies ints with memmove: distance &gt;&gt; 2, times 4, gives bytes, so 3 ints give 12.
    /// Returns _Dest plus 12, one past the last copied int.
    /// </summary>
    internal static unsafe int* iyt(int* _First, int* _Last, int* _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        memmove((void*)_Dest, (void*)_First, num);
        return (int*)((int)num + (nint)_Dest);
    }

    /// <summary>
    /// The same int copy as iyt, built on memmove's return value.
    /// </summary>
    internal static unsafe int* jao(int* _First, int* _Last, int* _Dest, aaq* _Al)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Hands the sk range to the jbs overload that takes a default _Nonscalar_ptr_iterator_tag.
    /// </summary>
    internal static unsafe float* jap(sk _First, sk _Last, float* _Dest, aas* _Al)
    {
        return jbs(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies floats, 4 bytes each, with memmove and returns the end of the written range in _Dest.
    /// </summary>
    internal static unsafe float* iyw(float* _First, float* _Last, float* _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        memmove((void*)_Dest, (void*)_First, num);
        return (float*)((int)num + (nint)_Dest);
    }

    /// <summary>
    /// The same float copy as iyw, built on memmove's return value.
    /// </summary>
    internal static unsafe float* jaq(float* _First, float* _Last, float* _Dest, aas* _Al)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (float*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Hands the sl range to the jbv overload that takes a default _Nonscalar_ptr_iterator_tag.
    /// </summary>
    internal static unsafe short* jar(sl _First, sl _Last, short* _Dest, aau* _Al)
    {
        return jbv(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies shorts: distance &gt;&gt; 1, times 2, gives bytes, so 3 shorts give 6. Returns _Dest
    /// plus 6.
    /// </summary>
    internal static unsafe short* iyz(short* _First, short* _Last, short* _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 1) * 2);
        memmove((void*)_Dest, (void*)_First, num);
        return (short*)((int)num + (nint)_Dest);
    }

    /// <summary>
    /// The same short copy as iyz, built on memmove's return value.
    /// </summary>
    internal static unsafe short* jas(short* _First, short* _Last, short* _Dest, aau* _Al)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 1) * 2);
        return (short*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Hands the sm range to the jby overload that takes a default _Nonscalar_ptr_iterator_tag.
    /// </summary>
    internal static unsafe sbyte* jat(sm _First, sm _Last, sbyte* _Dest, kg* _Al)
    {
        return jby(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Copies single bytes. The pointer difference is already the byte count, so no shift is
    /// applied. _Last must not come before _First.
    /// </summary>
    internal static unsafe sbyte* izc(sbyte* _First, sbyte* _Last, sbyte* _Dest, _Scalar_ptr_iterator_tag __unnamed003)
    {
        int num = (int)((nint)_Last - (nint)_First);
        memmove((void*)_Dest, _First, (uint)num);
        return (sbyte*)(num + (nint)_Dest);
    }

    /// <summary>
    /// The same byte copy as izc, returning memmove's result plus the count.
    /// </summary>
    internal static unsafe sbyte* jau(sbyte* _First, sbyte* _Last, sbyte* _Dest, kg* _Al)
    {
        uint num = (uint)(int)((nint)_Last - (nint)_First);
        return (sbyte*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Hands the sh range to the jcb overload that takes a default _Nonscalar_ptr_iterator_tag.
    /// </summary>
    internal static unsafe uint* jav(sh _First, sh _Last, uint* _Dest, aby* _Al)
    {
        return jcb(_First, _Last, _Dest, _Al, default(_Nonscalar_ptr_iterator_tag));
    }

    /// <summary>
    /// Does nothing with _Ptr.
    /// </summary>
    internal static unsafe void jaw(coil.TimeValue* _Ptr)
    {
    }

    /// <summary>
    /// Releases an rk's contents. When the field at offset 0 is non-zero, jtz runs on the object
    /// viewed as a _Container_base0, and the value in that field is deleted. Then all three fields
    /// are zeroed. Because offset 0 ends at zero, a second call skips the delete and only rewrites
    /// the zeros.
    /// </summary>
    internal static unsafe void jax(rk* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            // jtz runs before the delete, while the header still holds its original values.
            jtz((_Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// The same release as jax for an rl: jtz and delete only when offset 0 is non-zero, then zero
    /// all three fields.
    /// </summary>
    internal static unsafe void jay(rl* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            jtz((_Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// The same release as jax for an rm.
    /// </summary>
    internal static unsafe void jaz(rm* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            jtz((_Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// The same release as jax for an rn.
    /// </summary>
    internal static unsafe void jba(rn* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            jtz((_Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// The same release as jax for an ro.
    /// </summary>
    internal static unsafe void jbb(ro* _Ptr)
    {
        if (*(int*)_Ptr != 0)
        {
            jtz((_Container_base0*)_Ptr);
            delete(*(int*)_Ptr);
        }
        *(int*)_Ptr = 0;
        *(int*)((nint)_Ptr + 4) = 0;
        *(int*)((nint)_Ptr + 8) = 0;
    }

    /// <summary>
    /// Runs jax on a, then frees a itself only when bit 0 of b is set. b = 1 or 3 releases both the
    /// contents and the storage; b = 0 or 2 releases only the contents. The original address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* jbd(rk* a, uint b)
    {
        jax(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Runs jay, then deletes a when bit 0 of b is set.
    /// </summary>
    internal static unsafe void* jbe(rl* a, uint b)
    {
        jay(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Runs jaz, then deletes a when bit 0 of b is set.
    /// </summary>
    internal static unsafe void* jbf(rm* a, uint b)
    {
        jaz(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Runs jba, then deletes a when bit 0 of b is set.
    /// </summary>
    internal static unsafe void* jbg(rn* a, uint b)
    {
        jba(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Runs jbb, then deletes a when bit 0 of b is set.
    /// </summary>
    internal static unsafe void* jbh(ro* a, uint b)
    {
        jbb(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// The same steps as jac, with the target named _Ptr. A null _Ptr is a no-op. Otherwise the
    /// three fields are zeroed and ikk copies from _Val, and delete(ptr, _Ptr) runs if ikk throws.
    /// </summary>
    internal static unsafe void koi(aaa* a, rk* _Ptr, rk* _Val)
    {
        rk* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                ikk(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// The same construction as koi for an rl, copied through ikl.
    /// </summary>
    internal static unsafe void koj(aac* a, rl* _Ptr, rl* _Val)
    {
        rl* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                ikl(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// The same construction as koi for an rm, copied through ikm.
    /// </summary>
    internal static unsafe void kok(aae* a, rm* _Ptr, rm* _Val)
    {
        rm* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                ikm(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// The same construction as koi for an rn, copied through ikn.
    /// </summary>
    internal static unsafe void kol(aag* a, rn* _Ptr, rn* _Val)
    {
        rn* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                ikn(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// The same construction as koi for an ro, copied through iko.
    /// </summary>
    internal static unsafe void kom(aai* a, ro* _Ptr, ro* _Val)
    {
        ro* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = 0;
                *(int*)((nint)_Ptr + 4) = 0;
                *(int*)((nint)_Ptr + 8) = 0;
                iko(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Like jah: calls kox with no zeroing first, skips a null _Ptr, and runs delete(ptr, _Ptr) if
    /// kox throws.
    /// </summary>
    internal static unsafe void kon(aak* a, rp* _Ptr, rp* _Val)
    {
        rp* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                kox(_Ptr, _Val);
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe dj* jbj(dj* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe rp* jbk(rp* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Ignores both arguments and returns a default _Nonscalar_ptr_iterator_tag for the si and
    /// double** pair.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag jbl(si* a, double** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// A double memmove copy that takes a scalar tag, returning _Dest plus the copied bytes.
    /// </summary>
    internal static unsafe double* jbn(double* _First, double* _Last, double* _Dest, aao* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 3) * 8);
        return (double*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Ignores its arguments and returns a default _Nonscalar_ptr_iterator_tag for the sj and int**
    /// pair.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag jbo(sj* a, int** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// An int memmove copy that takes a scalar tag, returning the end of the written range.
    /// </summary>
    internal static unsafe int* jbq(int* _First, int* _Last, int* _Dest, aaq* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Returns a default _Nonscalar_ptr_iterator_tag for the sk and float** pair without reading
    /// either argument.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag jbr(sk* a, float** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// A float memmove copy that takes a scalar tag, returning the end of the written range.
    /// </summary>
    internal static unsafe float* jbt(float* _First, float* _Last, float* _Dest, aas* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (float*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Returns a default _Nonscalar_ptr_iterator_tag for the sl and short** pair.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag jbu(sl* a, short** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// A short memmove copy that takes a scalar tag: the byte count is the distance &gt;&gt; 1,
    /// times 2.
    /// </summary>
    internal static unsafe short* jbw(short* _First, short* _Last, short* _Dest, aau* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)(((nint)_Last - (nint)_First >> 1) * 2);
        return (short*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Returns a default _Nonscalar_ptr_iterator_tag for the sm and sbyte** pair.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag jbx(sm* a, sbyte** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// A byte memmove copy that takes a scalar tag, where the pointer difference is the byte count.
    /// </summary>
    internal static unsafe sbyte* jbz(sbyte* _First, sbyte* _Last, sbyte* _Dest, kg* __unnamed003, _Scalar_ptr_iterator_tag __unnamed004)
    {
        uint num = (uint)(int)((nint)_Last - (nint)_First);
        return (sbyte*)((nint)memmove((void*)_Dest, (void*)_First, num) + (int)num);
    }

    /// <summary>
    /// Returns a default _Nonscalar_ptr_iterator_tag for the sh and uint** pair.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag jca(sh* a, uint** b)
    {
        return default(_Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Does nothing at _Pdest. The int, float, short and sbyte versions that follow are likewise
    /// empty.
    /// </summary>
    internal static unsafe void jcc(aao* _Alval, double* _Pdest)
    {
    }

    internal static unsafe void jcd(aaq* _Alval, int* _Pdest)
    {
    }

    internal static unsafe void jce(aas* _Alval, float* _Pdest)
    {
    }

    internal static unsafe void jcf(aau* _Alval, short* _Pdest)
    {
    }

    internal static unsafe void jcg(kg* _Alval, sbyte* _Pdest)
    {
    }

    /// <summary>
    /// Copies one 32-bit value from _Src into _Pdest when _Pdest is non-null. A null _Pdest writes
    /// nothing and counts as success. If the copy throws, delete(ptr, a) runs with both aliases of
    /// _Pdest.
    /// </summary>
    internal static unsafe void jch(aby* _Alval, uint* _Pdest, uint* _Src)
    {
        uint* ptr = _Pdest;
        void* a = _Pdest;
        bool flag = false;
        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Pdest = *(int*)_Src;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, a);
            }
        }
    }

    /// <summary>
    /// Does nothing with _Pdest.
    /// </summary>
    internal static unsafe void jci(aby* _Alval, uint* _Pdest)
    {
    }

    /// <summary>
    /// jcj through jcn take a pointer and do nothing with it.
    /// </summary>
    internal static unsafe void jcj(kg* a, sbyte* _Ptr)
    {
    }

    internal static unsafe void jck(aao* a, double* _Ptr)
    {
    }

    internal static unsafe void jcl(aaq* a, int* _Ptr)
    {
    }

    internal static unsafe void jcm(aas* a, float* _Ptr)
    {
    }

    internal static unsafe void jcn(aau* a, short* _Ptr)
    {
    }

    /// <summary>
    /// The same single 32-bit copy as jch, with the target named _Ptr: skipped when _Ptr is null,
    /// and delete(ptr, a2) runs on a throw.
    /// </summary>
    internal static unsafe void kpf(aby* a, uint* _Ptr, uint* _Val)
    {
        uint* ptr = _Ptr;
        void* a2 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_Val;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, a2);
            }
        }
    }

    /// <summary>
    /// Does nothing with _Ptr.
    /// </summary>
    internal static unsafe void jco(aby* a, uint* _Ptr)
    {
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe uint* jcp(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// jcq through jct do nothing with their pointer.
    /// </summary>
    internal static unsafe void jcq(double* _Ptr)
    {
    }

    internal static unsafe void jcr(int* _Ptr)
    {
    }

    internal static unsafe void jcs(float* _Ptr)
    {
    }

    internal static unsafe void jct(short* _Ptr)
    {
    }

    /// <summary>
    /// The same single 32-bit copy, null skip and delete on a throw as kpf, without the extra
    /// leading parameter.
    /// </summary>
    internal static unsafe void jcu(uint* _Ptr, uint* _Val)
    {
        uint* ptr = _Ptr;
        void* a = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_Val;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(ptr, a);
            }
        }
    }

    /// <summary>
    /// Does nothing with _Ptr.
    /// </summary>
    internal static unsafe void jcv(uint* _Ptr)
    {
    }

    /// <summary>
    /// Builds a by taking over _Right. a is zeroed first. When the two are distinct, fjs runs on a,
    /// kci runs on the pair as _Container_base0 objects, the three fields are copied from _Right,
    /// and _Right is zeroed. If both are the same address, the initial zeroing leaves the object
    /// empty rather than unchanged.
    /// </summary>
    internal static unsafe bs* knw(bs* a, bs* _Right)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(int*)((nint)a + 8) = 0;
        if (a != _Right)
        {
            fjs(a);
            // The fields are copied only after kci. _Right is then cleared so the three values are
            // held by a alone.
            kci((_Container_base0*)a, (_Container_base0*)_Right);
            *(int*)a = *(int*)_Right;
            *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }
        return a;
    }

    /// <summary>
    /// Moves _Right into an existing a using the same fjs, kci, copy and clear sequence as knw, but
    /// without zeroing a first, so a self-move leaves the object untouched. fjs runs before a's
    /// fields are overwritten.
    /// </summary>
    internal static unsafe void jlc(bs* a, bs* _Right)
    {
        if (a != _Right)
        {
            fjs(a);
            kci((_Container_base0*)a, (_Container_base0*)_Right);
            *(int*)a = *(int*)_Right;
            *(int*)((nint)a + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)a + 8) = *(int*)((nint)_Right + 8);
            *(int*)_Right = 0;
            *(int*)((nint)_Right + 4) = 0;
            *(int*)((nint)_Right + 8) = 0;
        }
    }

    /// <summary>
    /// Returns b unchanged; a is not read.
    /// </summary>
    internal static unsafe km* jld(bs* a, km* b)
    {
        return b;
    }

    /// <summary>
    /// Returns the value at offset 0 of a, read as a br pointer.
    /// </summary>
    internal static unsafe br* jle(lo* a)
    {
        return *(br**)a;
    }

    /// <summary>
    /// Adds 28 to the field at offset 0 and returns a, so each call moves that field forward by 28.
    /// jle then reads the new value.
    /// </summary>
    internal static unsafe lo* jlf(lo* a)
    {
        *(int*)a += 28;
        return a;
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe bs* jlg(bs* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns false whatever the two arguments are; the bool is marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jlh(km* _Left, km* _Right)
    {
        return false;
    }

    /// <summary>
    /// Returns true for any arguments, also marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jli(km* a, km* b)
    {
        return true;
    }

    /// <summary>
    /// Searches the first _Count bytes from _First for the byte *_Ch with memchr. Returns the first
    /// match, or null when there is none; a _Count of 0 always gives null.
    /// </summary>
    internal static unsafe sbyte* jlj(sbyte* _First, uint _Count, sbyte* _Ch)
    {
        return (sbyte*)memchr((void*)_First, *_Ch, _Count);
    }

    /// <summary>
    /// Puts a into its inline state: offset 20 set to 15, offset 16 set to 0, and the first byte
    /// set to 0. Then fiv fills it from _Right, starting at _Roff, for _Count. The value 15 keeps
    /// offset 20 below 16, which jlm reads as characters stored inside the object.
    /// </summary>
    internal static unsafe br* fau(br* a, br* _Right, uint _Roff, uint _Count)
    {
        *(int*)((nint)a + 20) = 15;
        *(int*)((nint)a + 16) = 0;
        *(sbyte*)a = 0;
        fiv(a, _Right, _Roff, _Count);
        return a;
    }

    /// <summary>
    /// Forwards to the six-argument jlk, passing _Off, _N0 and _Right unchanged, with 0 and
    /// uint.MaxValue as the last two arguments.
    /// </summary>
    internal static unsafe br* jlk(br* a, uint _Off, uint _N0, br* _Right)
    {
        return jlk(a, _Off, _N0, _Right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Returns the field at offset 16, which fau starts at 0 and jlm passes on as the count for
    /// _Right.
    /// </summary>
    internal static unsafe uint jll(br* a)
    {
        return (uint)(*(int*)((nint)a + 16));
    }

    /// <summary>
    /// Reads _Right's count at offset 16 and its character address, then hands both, with _Off, to
    /// the four-argument jlm.
    /// </summary>
    internal static unsafe uint jlm(br* a, br* _Right, uint _Off)
    {
        sbyte* str;
        uint num = (uint)(*(int*)((nint)_Right + 16));
        // When the field at offset 20 is 16 or more, the characters are at the pointer stored at
        // offset 0; otherwise they sit inside _Right itself. Example: 15, the value fau sets,
        // gives _Right's own address; 31 gives the stored pointer.
        str = ((16u <= (uint)(*(int*)((nint)_Right + 20))) ? (*(sbyte**)_Right) : ((sbyte*)_Right));
        return jlm(a, str, _Off, num);
    }

    /// <summary>
    /// Starts the holder with no string by zeroing its pointer.
    /// </summary>
    internal static unsafe _CORBA_String_var* ebn(_CORBA_String_var* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Deletes the held string unless it is null or equals the pointer read through eai, which is
    /// never deleted here. The holder's field is not cleared.
    /// </summary>
    internal static unsafe void jlr(_CORBA_String_var* a)
    {
        sbyte* ptr = *(sbyte**)a;
        if (ptr != null && ptr != *(sbyte**)eai)
        {
            delete(ptr);
        }
    }

    /// <summary>
    /// Replaces the held string with p. The old one is deleted under the same null and eai checks
    /// as jlr, then p is stored, to be released by a later jlr or jls.
    /// </summary>
    internal static unsafe _CORBA_String_var* jls(_CORBA_String_var* a, sbyte* p)
    {
        sbyte* ptr = *(sbyte**)a;
        if (ptr != null && ptr != *(sbyte**)eai)
        {
            delete(ptr);
        }
        *(sbyte**)a = p;
        return a;
    }

    /// <summary>
    /// Returns the held pointer without clearing it, so the holder still deletes it on release. jlu
    /// does the same.
    /// </summary>
    internal static unsafe sbyte* jlt(_CORBA_String_var* a)
    {
        return *(sbyte**)a;
    }

    internal static unsafe sbyte* jlu(_CORBA_String_var* a)
    {
        return *(sbyte**)a;
    }

    /// <summary>
    /// Hands the held string to the caller and zeroes the field, so a later jlr or jls finds null
    /// and does not delete it.
    /// </summary>
    internal static unsafe sbyte* jlv(_CORBA_String_var* a)
    {
        sbyte* result = *(sbyte**)a;
        *(int*)a = 0;
        return result;
    }

    /// <summary>
    /// Rounds p up to the next multiple of align, which must be a power of two for the mask to
    /// work. Example: p = 13 with align = 8 gives (8 + 13 - 1) &amp; ~7 = 20 &amp; ~7 = 16. p = 16
    /// stays 16, and align = 1 returns p unchanged.
    /// </summary>
    internal static uint jlw(uint p, omni.alignment_t align)
    {
        return ((uint)align + p - 1) & ~((uint)align - 1);
    }

    /// <summary>
    /// Returns true when the two zero-terminated strings hold the same bytes, comparing one byte at
    /// a time until a mismatch or a shared 0. Example: ab against ab reaches 0 together and returns
    /// true; ab against abc meets 0 against c and returns false. Both pointers must be non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jlx(sbyte* a, sbyte* b)
    {
        while (true)
        {
            sbyte b2 = *a;
            sbyte b3 = *b;
            if (b2 != b3)
            {
                break;
            }
            a = (sbyte*)((nint)a + 1);
            // The 0 test comes after the equality test, so reaching it means both strings ended at
            // the same place.
            if (b2 == 0)
            {
                return true;
            }
            b = (sbyte*)((nint)b + 1);
        }
        return false;
    }

    /// <summary>
    /// The same byte comparison as jlx, with an early true when both pointers are the same address,
    /// which skips the walk.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jly(sbyte* a, sbyte* b)
    {
        if (a == b)
        {
            return true;
        }
        while (true)
        {
            sbyte b2 = *a;
            sbyte b3 = *b;
            if (b2 != b3)
            {
                break;
            }
            a = (sbyte*)((nint)a + 1);
            if (b2 == 0)
            {
                return true;
            }
            b = (sbyte*)((nint)b + 1);
        }
        return false;
    }

    /// <summary>
    /// Reports whether the byte at offset 4 of the stream is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jmb(cdrStream* a)
    {
        return *(byte*)((nint)a + 4) != 0;
    }

    /// <summary>
    /// Reports whether the byte at offset 5 of the stream is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool jmc(cdrStream* a)
    {
        return *(byte*)((nint)a + 5) != 0;
    }

    /// <summary>
    /// Stores o's address as a 32-bit value at offset 4 of A_1, overwriting the previous value
    /// without releasing it.
    /// </summary>
    internal static unsafe void jmg(CORBA.Object* A_1, omniObjRef* o)
    {
        *(int*)((nint)A_1 + 4) = (int)o;
    }

    /// <summary>
    /// Gives a new StringList its starting fields: 0 at offsets 0, 4 and 12, byte 1 at offset 8 and
    /// byte 0 at offset 9. evt gives a FloatList the same start.
    /// </summary>
    internal static unsafe StringList* evl(StringList* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(byte*)((nint)a + 8) = 1;
        *(byte*)((nint)a + 9) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    /// <summary>
    /// Starts the holder empty by zeroing its pointer, so jmi does nothing until a list is stored.
    /// </summary>
    internal static unsafe StringList_var* evm(StringList_var* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Releases the held list. When the pointer is non-zero, jmo runs on the list and then it is
    /// deleted; a zero pointer does nothing. The field keeps its old value afterwards.
    /// </summary>
    internal static unsafe void jmi(StringList_var* a)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0)
        {
            StringList* ptr = (StringList*)num;
            jmo(ptr);
            delete(ptr);
        }
    }

    /// <summary>
    /// Frees the current list the same way as jmi, then stores _s, so a later jmi or jmj frees _s
    /// instead.
    /// </summary>
    internal static unsafe StringList_var* jmj(StringList_var* a, StringList* _s)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0)
        {
            StringList* ptr = (StringList*)num;
            jmo(ptr);
            delete(ptr);
        }
        *(int*)a = (int)_s;
        return a;
    }

    /// <summary>
    /// Returns the held list without clearing it; jml does the same.
    /// </summary>
    internal static unsafe StringList* jmk(StringList_var* a)
    {
        return *(StringList**)a;
    }

    internal static unsafe StringList* jml(StringList_var* a)
    {
        return *(StringList**)a;
    }

    /// <summary>
    /// Returns the held list and zeroes the field, so jmi and jmj no longer free it.
    /// </summary>
    internal static unsafe StringList* jmm(StringList_var* a)
    {
        StringList* result = *(StringList**)a;
        *(int*)a = 0;
        return result;
    }

    /// <summary>
    /// Runs jmo on a, then deletes a when bit 0 of b is set; b = 0 leaves the storage allocated. a
    /// is returned either way.
    /// </summary>
    internal static unsafe void* jmn(StringList* a, uint b)
    {
        jmo(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Gives a new FloatList the same starting fields as evl.
    /// </summary>
    internal static unsafe FloatList* evt(FloatList* a)
    {
        *(int*)a = 0;
        *(int*)((nint)a + 4) = 0;
        *(byte*)((nint)a + 8) = 1;
        *(byte*)((nint)a + 9) = 0;
        *(int*)((nint)a + 12) = 0;
        return a;
    }

    /// <summary>
    /// Starts the FloatList holder empty.
    /// </summary>
    internal static unsafe FloatList_var* evu(FloatList_var* a)
    {
        *(int*)a = 0;
        return a;
    }

    /// <summary>
    /// Releases the held FloatList: jmu, then delete, only when the pointer is non-zero.
    /// </summary>
    internal static unsafe void jmp(FloatList_var* a)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0)
        {
            FloatList* ptr = (FloatList*)num;
            jmu(ptr);
            delete(ptr);
        }
    }

    /// <summary>
    /// Frees the current FloatList as jmp does, then stores _s for a later release.
    /// </summary>
    internal static unsafe FloatList_var* jmq(FloatList_var* a, FloatList* _s)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0)
        {
            FloatList* ptr = (FloatList*)num;
            jmu(ptr);
            delete(ptr);
        }
        *(int*)a = (int)_s;
        return a;
    }

    /// <summary>
    /// Returns the held FloatList without clearing it.
    /// </summary>
    internal static unsafe FloatList* jmr(FloatList_var* a)
    {
        return *(FloatList**)a;
    }

    /// <summary>
    /// Returns the held FloatList without clearing it, like jmr.
    /// </summary>
    internal static unsafe FloatList* jms(FloatList_var* a)
    {
        return *(FloatList**)a;
    }
}

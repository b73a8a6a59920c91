/*
 * Builds, copies and tears down fixed-layout records that are addressed by raw byte offsets. Most
 * of these records are sequence headers with five fields: a maximum at offset 0, a length at 4, a
 * release flag at 8, a bounded flag at 9 and an element-buffer pointer at 12. The copy routines
 * start the destination empty and let a sizing helper allocate storage for the source length. They
 * then copy each element through a per-type helper at a fixed stride, and the matching free
 * routines release the buffer only when the release flag is set. The remaining routines build a
 * string of repeated characters, attach or close a file-backed stream buffer, switch its read
 * area, and empty a three-pointer container.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Copy-constructs a sequence of 32-byte elements from s into the storage at a and returns a.
	/// The maximum and the bounded flag come from s. The release flag is forced to 1, so a owns
	/// whatever buffer the sizing helper gives it.
	/// </summary>
	[SpecialName]
	internal static unsafe ik* dph(ik* a, ik* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		// The sizing helper is given the source length. The loop below runs up to the destination
		// length this helper leaves at offset 4, so an empty source skips the copy entirely.
		dvw(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			ik* ptr = (ik*)((nint)s + 12);
			num = 0;
			do
			{
				// num is a byte offset, not an index. With a 32-byte stride, the third element
				// sits at offset 64 in both buffers.
				dur(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 32;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 28-byte element stride and dus as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe im* dpj(im* a, im* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dvy(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			im* ptr = (im*)((nint)s + 12);
			num = 0;
			do
			{
				dus(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 28;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 20-byte stride and fjk as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe ip* dpl(ip* a, ip* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dwa(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			ip* ptr = (ip*)((nint)s + 12);
			num = 0;
			do
			{
				fjk(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 20;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Copy construction is handed entirely to dwd after both records are reinterpreted as ir; a is
	/// returned.
	/// </summary>
	[SpecialName]
	internal static unsafe ne* dpm(ne* a, ne* s)
	{
		dwd((ir*)a, (ir*)s);
		return a;
	}

	/// <summary>
	/// Frees the element buffer only when the release flag at offset 8 is set and the pointer is
	/// non-null, then clears the pointer in every case. Length and maximum are left as they were,
	/// so a second call finds a null buffer and frees nothing.
	/// </summary>
	internal static unsafe void dpn(ne* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same delegation as dpm, handled by dwf.
	/// </summary>
	[SpecialName]
	internal static unsafe nf* dpo(nf* a, nf* s)
	{
		dwf((iu*)a, (iu*)s);
		return a;
	}

	/// <summary>
	/// Same release logic as dpn, applied to nf.
	/// </summary>
	internal static unsafe void dpp(nf* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same delegation as dpm, handled by dwh.
	/// </summary>
	[SpecialName]
	internal static unsafe ng* dpq(ng* a, ng* s)
	{
		dwh((iw*)a, (iw*)s);
		return a;
	}

	internal static unsafe void dpr(ng* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same delegation as dpm, handled by dwj.
	/// </summary>
	[SpecialName]
	internal static unsafe nh* dps(nh* a, nh* s)
	{
		dwj((iy*)a, (iy*)s);
		return a;
	}

	internal static unsafe void dpt(nh* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same delegation as dpm, handled by dwl.
	/// </summary>
	[SpecialName]
	internal static unsafe ni* dpu(ni* a, ni* s)
	{
		dwl((ja*)a, (ja*)s);
		return a;
	}

	internal static unsafe void dpv(ni* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same delegation as dpm, handled by dwn.
	/// </summary>
	[SpecialName]
	internal static unsafe nj* dpw(nj* a, nj* s)
	{
		dwn((jc*)a, (jc*)s);
		return a;
	}

	internal static unsafe void dpx(nj* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same delegation as dpm, handled by dwp.
	/// </summary>
	[SpecialName]
	internal static unsafe nk* dpy(nk* a, nk* s)
	{
		dwp((je*)a, (je*)s);
		return a;
	}

	internal static unsafe void dpz(nk* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				fdq(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same release shape as dpn, but the buffer is freed through dwr instead of fdq.
	/// </summary>
	internal static unsafe void dqa(jh* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dwr(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Builds a two-field holder: the release flag in the first byte, and the address of a
	/// PortableServer.POA reference slot at offset 4. The address is stored as a 32-bit integer, so
	/// this layout depends on 32-bit pointers.
	/// </summary>
	internal static unsafe ji* dqc(ji* a, PortableServer.POA** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 24-byte stride and dut as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe jk* dqe(jk* a, jk* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dwt(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			jk* ptr = (jk*)((nint)s + 12);
			num = 0;
			do
			{
				dut(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 24;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern with 8-byte elements, except that the byte offset is recomputed as index
	/// times 8 on each pass; for example, index 5 gives offset 40.
	/// </summary>
	[SpecialName]
	internal static unsafe jm* dqg(jm* a, jm* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dwv(a, (uint)(*(int*)((nint)s + 4)));
		uint num = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			int num2;
			jm* ptr = (jm*)((nint)s + 12);
			do
			{
				num2 = (int)num * 8;
				duu(num2 + *(int*)((nint)a + 12), num2 + *(int*)ptr);
				num += 1u;
			}
			while (num < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dwy.
	/// </summary>
	internal static unsafe void dqh(jo* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dwy(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same two-field holder as dqc, for a DynamicAny.DynAny reference slot.
	/// </summary>
	internal static unsafe jp* dqj(jp* a, DynamicAny.DynAny** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Default state: maximum and length 0, unbounded, no buffer, and release set to 1 so that a
	/// buffer allocated later is freed by the release routine.
	/// </summary>
	internal static unsafe jr* dql(jr* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Copy-constructs a jr sequence with 8-byte elements copied by duv.
	/// </summary>
	[SpecialName]
	internal static unsafe jr* dql(jr* a, jr* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxa(a, (uint)(*(int*)((nint)s + 4)));
		uint num = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			int num2;
			jr* ptr = (jr*)((nint)s + 12);
			do
			{
				num2 = (int)num * 8;
				duv(num2 + *(int*)((nint)a + 12), num2 + *(int*)ptr);
				num += 1u;
			}
			while (num < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Assignment into an already constructed sequence. Unlike the copy constructor, it keeps a's
	/// maximum, bounded flag and release flag, resizes only through dxa, and then overwrites the
	/// existing slots element by element with duv.
	/// </summary>
	internal static unsafe jr* dqm(jr* a, jr* s)
	{
		dxa(a, (uint)(*(int*)((nint)s + 4)));
		uint num = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			int num2;
			jr* ptr;
			jr* ptr2 = (jr*)((nint)s + 12);
			ptr = (jr*)((nint)a + 12);
			do
			{
				num2 = (int)num * 8;
				duv(num2 + *(int*)ptr, num2 + *(int*)ptr2);
				num += 1u;
			}
			while (num < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Copy-constructs a sequence of 20-byte CosNaming.Binding elements. Each element holds an
	/// inner sequence in its first 16 bytes, laid out like jr, followed by a 32-bit field at offset
	/// 16. That inner sequence is copied field by field here rather than through one element
	/// helper.
	/// </summary>
	[SpecialName]
	internal static unsafe jt* dqo(jt* a, jt* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxc(a, (uint)(*(int*)((nint)s + 4)));
		CosNaming.Binding* ptr;
		uint num;
		uint num2;
		int num3;
		CosNaming.Binding* ptr2;
		uint num4 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			uint num5;
			uint num6;
			CosNaming.Binding* ptr4;
			CosNaming.Binding* ptr6;
			jt* ptr7 = (jt*)((nint)s + 12);
			num3 = 0;
			do
			{
				ptr2 = (CosNaming.Binding*)(num3 + *(int*)ptr7);
				ptr = (CosNaming.Binding*)(num3 + *(int*)((nint)a + 12));
				num = (uint)(*(int*)((nint)ptr2 + 4));
				// A bounded inner sequence may not hold more than its maximum, so a source length
				// above it raises the bound error before any resize.
				if (*(byte*)((nint)ptr + 9) != 0 && num > (uint)(*(int*)ptr))
				{
					_CORBA_bound_check_error();
				}
				// Reallocation happens only when there is data to copy and either there is no
				// buffer yet or the maximum is too small.
				if (num != 0u && (*(int*)((nint)ptr + 12) == 0 || num > (uint)(*(int*)ptr)))
				{
					num6 = (uint)(*(int*)ptr);
					// The new capacity is the larger of the source length and the current maximum.
					// For example, copying length 3 into maximum 0 asks edo for 3, while copying
					// length 2 into a buffer-less maximum of 5 asks for 5.
					num5 = ((num > num6) ? num : num6);
					edo((jr*)ptr, num5);
				}
				*(int*)((nint)ptr + 4) = (int)num;
				// The inner loop runs to the destination length just stored, which equals num.
				num2 = 0u;
				if (0u < num)
				{
					ptr6 = (CosNaming.Binding*)((nint)ptr2 + 12);
					ptr4 = (CosNaming.Binding*)((nint)ptr + 12);
					do
					{
						// Inner elements are 8 bytes apart and are copied with duv, the same
						// helper used for jr sequences.
						duv(*(int*)ptr4 + (int)(num2 * 8u), *(int*)ptr6 + (int)(num2 * 8u));
						num2 += 1u;
					}
					while (num2 < (uint)(*(int*)((nint)ptr + 4)));
				}
				*(int*)((nint)ptr + 16) = *(int*)((nint)ptr2 + 16);
				num4 += 1u;
				num3 += 20;
			}
			while (num4 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dxf.
	/// </summary>
	internal static unsafe void dqp(jw* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dxf(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same two-field holder as dqc, for an SDOPackage._objref_SDO slot.
	/// </summary>
	internal static unsafe jx* dqr(jx* a, SDOPackage._objref_SDO** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dxi.
	/// </summary>
	internal static unsafe void dqs(jz* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dxi(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same two-field holder as dqc, for an SDOPackage._objref_Organization slot.
	/// </summary>
	internal static unsafe ka* dqu(ka* a, SDOPackage._objref_Organization** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Default empty, unbounded, owning state for kc, set up as in dql.
	/// </summary>
	internal static unsafe kc* dqw(kc* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Copy-constructs a kc sequence with a 24-byte stride, using dux as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe kc* dqw(kc* a, kc* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxk(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kc* ptr = (kc*)((nint)s + 12);
			num = 0;
			do
			{
				dux(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 24;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Assignment for kc in the style of dqm: it resizes via dxk and overwrites elements in place,
	/// keeping a's own maximum and flags.
	/// </summary>
	internal static unsafe kc* dqx(kc* a, kc* s)
	{
		dxk(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kc* ptr;
			kc* ptr2 = (kc*)((nint)s + 12);
			ptr = (kc*)((nint)a + 12);
			num = 0;
			do
			{
				dux(num + *(int*)ptr, num + *(int*)ptr2);
				num2 += 1u;
				num += 24;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with 128-byte elements and duy as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe ke* dqz(ke* a, ke* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxm(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			ke* ptr = (ke*)((nint)s + 12);
			num = 0;
			do
			{
				duy(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 128;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 28-byte stride and duz as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe kg* drb(kg* a, kg* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxp(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kg* ptr = (kg*)((nint)s + 12);
			num = 0;
			do
			{
				duz(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 28;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 24-byte stride and dva as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe ki* drd(ki* a, ki* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxr(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			ki* ptr = (ki*)((nint)s + 12);
			num = 0;
			do
			{
				dva(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 24;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dxu.
	/// </summary>
	internal static unsafe void dre(kk* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dxu(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same two-field holder as dqc, for an RTC._objref_ExecutionContext slot.
	/// </summary>
	internal static unsafe kl* drg(kl* a, RTC._objref_ExecutionContext** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Default empty, unbounded, owning state for kn.
	/// </summary>
	internal static unsafe kn* dri(kn* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Copy-constructs a kn sequence with 12-byte elements copied by dvb.
	/// </summary>
	[SpecialName]
	internal static unsafe kn* dri(kn* a, kn* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dxw(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kn* ptr = (kn*)((nint)s + 12);
			num = 0;
			do
			{
				dvb(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 12;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Assignment for kn: it resizes via dxw and copies the elements over the existing ones,
	/// keeping a's maximum and flags.
	/// </summary>
	internal static unsafe kn* drj(kn* a, kn* s)
	{
		dxw(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kn* ptr;
			kn* ptr2 = (kn*)((nint)s + 12);
			ptr = (kn*)((nint)a + 12);
			num = 0;
			do
			{
				dvb(num + *(int*)ptr, num + *(int*)ptr2);
				num2 += 1u;
				num += 12;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dxz.
	/// </summary>
	internal static unsafe void drk(kp* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dxz(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Default empty, unbounded, owning state for kp.
	/// </summary>
	internal static unsafe kp* drl(kp* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Same two-field holder as dqc, for an RTC._objref_PortService slot.
	/// </summary>
	internal static unsafe kq* drn(kq* a, RTC._objref_PortService** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dyc.
	/// </summary>
	internal static unsafe void dro(ks* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dyc(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Default empty, unbounded, owning state for ks.
	/// </summary>
	internal static unsafe ks* drp(ks* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Same two-field holder as dqc, for an RTC._objref_RTObject slot.
	/// </summary>
	internal static unsafe kt* drr(kt* a, RTC._objref_RTObject** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Default empty, unbounded, owning state for kv.
	/// </summary>
	internal static unsafe kv* drt(kv* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Copy-constructs a kv sequence with 40-byte elements copied by dvc.
	/// </summary>
	[SpecialName]
	internal static unsafe kv* drt(kv* a, kv* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dye(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kv* ptr = (kv*)((nint)s + 12);
			num = 0;
			do
			{
				dvc(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 40;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Assignment for kv: it resizes via dye and copies the elements in place with a 40-byte
	/// stride.
	/// </summary>
	internal static unsafe kv* dru(kv* a, kv* s)
	{
		dye(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kv* ptr;
			kv* ptr2 = (kv*)((nint)s + 12);
			ptr = (kv*)((nint)a + 12);
			num = 0;
			do
			{
				dvc(num + *(int*)ptr, num + *(int*)ptr2);
				num2 += 1u;
				num += 40;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Default empty, unbounded, owning state for kz.
	/// </summary>
	internal static unsafe kz* drw(kz* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(sbyte*)((nint)a + 9) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	/// <summary>
	/// Copy-constructs a kz sequence with 60-byte elements copied by dvd.
	/// </summary>
	[SpecialName]
	internal static unsafe kz* drw(kz* a, kz* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dyi(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kz* ptr = (kz*)((nint)s + 12);
			num = 0;
			do
			{
				dvd(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 60;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Assignment for kz: it resizes via dyi and copies the elements in place with a 60-byte
	/// stride.
	/// </summary>
	internal static unsafe kz* drx(kz* a, kz* s)
	{
		dyi(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			kz* ptr;
			kz* ptr2 = (kz*)((nint)s + 12);
			ptr = (kz*)((nint)a + 12);
			num = 0;
			do
			{
				dvd(num + *(int*)ptr, num + *(int*)ptr2);
				num2 += 1u;
				num += 60;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 56-byte stride and dve as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe lb* drz(lb* a, lb* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dyk(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			lb* ptr = (lb*)((nint)s + 12);
			num = 0;
			do
			{
				dve(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 56;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same index-times-8 copy pattern as dqg, using dvf.
	/// </summary>
	[SpecialName]
	internal static unsafe ld* dsb(ld* a, ld* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dyn(a, (uint)(*(int*)((nint)s + 4)));
		uint num = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			int num2;
			ld* ptr = (ld*)((nint)s + 12);
			do
			{
				num2 = (int)num * 8;
				dvf(num2 + *(int*)((nint)a + 12), num2 + *(int*)ptr);
				num += 1u;
			}
			while (num < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same copy pattern as dph, with a 60-byte stride and dvg as the element copier.
	/// </summary>
	[SpecialName]
	internal static unsafe lf* dsd(lf* a, lf* s)
	{
		*(int*)a = *(int*)s;
		*(int*)((nint)a + 4) = 0;
		*(sbyte*)((nint)a + 8) = 1;
		*(byte*)((nint)a + 9) = *(byte*)((nint)s + 9);
		*(int*)((nint)a + 12) = 0;
		dyp(a, (uint)(*(int*)((nint)s + 4)));
		int num;
		uint num2 = 0u;
		if (0u < (uint)(*(int*)((nint)a + 4)))
		{
			lf* ptr = (lf*)((nint)s + 12);
			num = 0;
			do
			{
				dvg(num + *(int*)((nint)a + 12), num + *(int*)ptr);
				num2 += 1u;
				num += 60;
			}
			while (num2 < (uint)(*(int*)((nint)a + 4)));
		}
		return a;
	}

	/// <summary>
	/// Same release shape as dpn, freeing through dys.
	/// </summary>
	internal static unsafe void dse(lh* a)
	{
		if (*(byte*)((nint)a + 8) != 0)
		{
			uint num = (uint)(*(int*)((nint)a + 12));
			if (num != 0u)
			{
				dys(num);
			}
		}
		*(int*)((nint)a + 12) = 0;
	}

	/// <summary>
	/// Same two-field holder as dqc, for an RTC._objref_ExecutionContextService slot.
	/// </summary>
	internal static unsafe li* dsg(li* a, RTC._objref_ExecutionContextService** p, [MarshalAs(UnmanagedType.U1)] bool rel)
	{
		*(bool*)a = rel;
		*(int*)((nint)a + 4) = (int)p;
		return a;
	}

	/// <summary>
	/// Builds a string of _Count copies of _Ch. It first puts the object into a valid empty state
	/// that uses the inline buffer (capacity 15 at offset 20, size 0 at offset 16, terminator in
	/// the first byte), so that cer has a consistent object to assign into.
	/// </summary>
	internal static unsafe std.bq* ced(std.bq* a, uint _Count, sbyte _Ch)
	{
		*(int*)((nint)a + 20) = 15;
		*(int*)((nint)a + 16) = 0;
		*(sbyte*)a = 0;
		cer(a, _Count, _Ch);
		return a;
	}

	internal static unsafe std.dj* dsi(std.bq* a, std.dj* b)
	{
		// A capacity of 16 or more means the characters live in a separate block whose address is
		// stored at offset 0. Below that, as with the initial 15, they sit inline starting at a
		// itself.
		sbyte* ptr = ((0x10u <= (uint)(*(int*)((nint)a + 20))) ? ((sbyte*)(*(int*)a)) : ((sbyte*)a));
		*(int*)b = (int)ptr;
		return b;
	}

	/// <summary>
	/// Returns a unchanged; b is not read.
	/// </summary>
	[SpecialName]
	internal static unsafe std.nb* dsj(std.nb* a, std.nb* b)
	{
		return a;
	}

	/// <summary>
	/// Closes the attached C file and returns the stream buffer to its unattached state. The result
	/// is a on success and null if no file was attached or closing failed.
	/// </summary>
	internal static unsafe std.lk* dsl(std.lk* a)
	{
		std.lk* result = a;
		if (*(int*)((nint)a + 84) == 0)
		{
			result = null;
		}
		else
		{
			// dsn runs before fclose, and fclose still runs when dsn fails, so the file is closed
			// either way; either failure alone makes the result null.
			if (!dsn(a))
			{
				result = null;
			}
			if (fclose(*(int*)((nint)a + 84)) != 0)
			{
				result = null;
			}
		}
		*(sbyte*)((nint)a + 80) = 0;
		*(sbyte*)((nint)a + 73) = 0;
		// The reset runs on every path, including when no file was attached, so the object ends up
		// detached whatever the result.
		ffe((std.ci*)a);
		*(int*)((nint)a + 84) = 0;
		*(int*)((nint)a + 76) = att;
		*(int*)((nint)a + 68) = 0;
		return result;
	}

	/// <summary>
	/// Attaches _File to the stream buffer. The flag at offset 80 is set to 1 only for _Openfl and
	/// cleared otherwise.
	/// </summary>
	internal static unsafe void dsm(std.lk* a, _iobuf* _File, std.lk._Initfl _Which)
	{
		*(sbyte*)((nint)a + 80) = (sbyte)((_Which == std.lk._Initfl._Openfl) ? 1 : 0);
		*(sbyte*)((nint)a + 73) = 0;
		ffe((std.ci*)a);
		if (_File != null)
		{
			sbyte** ptr = (sbyte**)((nint)_File + 8);
			int* count = (int*)((nint)_File + 4);
			// When a file is given, the get and put areas are both pointed at the FILE's own
			// fields at offsets 8, 0 and 4. The stream then reads and advances the C runtime's
			// buffer pointers and count directly instead of keeping its own copies.
			ffe((std.ci*)a, ptr, (sbyte**)_File, count, ptr, (sbyte**)_File, count);
		}
		*(int*)((nint)a + 84) = (int)_File;
		*(int*)((nint)a + 76) = att;
		*(int*)((nint)a + 68) = 0;
	}

	/// <summary>
	/// If the read area currently points at the one-byte buffer at offset 72, this restores the
	/// read area that dsp saved at offsets 60 and 64; otherwise nothing changes.
	/// </summary>
	internal static unsafe void dso(std.lk* a)
	{
		if (feo((std.ci*)a) == (sbyte*)((nint)a + 72))
		{
			int num = *(int*)((nint)a + 60);
			ffd((std.ci*)a, num, num, *(int*)((nint)a + 64));
		}
	}

	/// <summary>
	/// Switches the read area to the single byte at offset 72, with its end at 73. It first saves
	/// the current read pointer and end at offsets 60 and 64, unless that byte is already in use,
	/// so a repeated call does not overwrite the saved area with the one-byte area.
	/// </summary>
	internal static unsafe void dsp(std.lk* a)
	{
		sbyte* ptr = (sbyte*)((nint)a + 72);
		if (feo((std.ci*)a) != ptr)
		{
			*(int*)((nint)a + 60) = (int)feo((std.ci*)a);
			*(int*)((nint)a + 64) = fes((std.ci*)a);
		}
		ffd((std.ci*)a, ptr, ptr, (sbyte*)((nint)a + 73));
	}

	/// <summary>
	/// Writes the pointer stored at offset 0 of a into b and returns b.
	/// </summary>
	internal static unsafe std.ar* cga(std.ce* a, std.ar* b)
	{
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Writes the pointer stored at offset 4 of a into b and returns b.
	/// </summary>
	internal static unsafe std.ar* cgb(std.ce* a, std.ar* b)
	{
		*(int*)b = *(int*)((nint)a + 4);
		return b;
	}

	/// <summary>
	/// If storage is held, frees it after fdn has acted on the container base, then zeroes all
	/// three pointers so the container is empty. With no storage, only the zeroing happens, so
	/// calling this twice is harmless.
	/// </summary>
	internal static unsafe void dsv(std.nq* a)
	{
		if (*(int*)a != 0)
		{
			fdn((std._Container_base0*)a);
			delete(*(int*)a);
		}
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
	}
}

/*
 * Supplies low-level assignment, initialization, length and teardown routines for native RTC and
 * CORBA structures, working through raw pointers and fixed byte offsets. The *_var routines
 * allocate a new 16-byte block and fill it from the source's list with a helper, or leave the
 * target null when the source holds nothing. The *_out routines copy only the stored pointer. Most
 * sequence helpers share one 16-byte layout: an int at 0 that requested lengths are compared
 * against, the length at 4, flag bytes at 8 and 9, and a buffer word at 12. Initializers set up
 * that state, length setters grow the buffer, and release routines clear it. Destroy routines take
 * a composite servant apart piece by piece, and two component callbacks close the Word object on
 * finalize and report success for an execution context.
 */
using System;
using System.Runtime.CompilerServices;
using RTC;
using coil;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;
using Writer;

internal partial class Module1
{
	/// <summary>
	/// Assigns one list holder from another. When the source holds a list pointer, a new 16-byte
	/// block is allocated, filled from the source's list by dty, and its address is stored in self.
	/// A source holding zero leaves self null. Returns self so calls can be chained like an
	/// assignment.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.Waypoint2DList_var* dbd(RTC.Waypoint2DList_var* self, RTC.Waypoint2DList_var* _s)
	{
		// The holder's first 4 bytes are its list pointer, read here as an int; zero means the
		// source holds no list.
		if (*(int*)_s != 0)
		{
			RTC.Waypoint2DList* ptr = (RTC.Waypoint2DList*)@new(16u);
			// The flag stays false only if dty throws. In that case the finally block deletes the
			// half-built block, and in no other case; on success the block passes to self.
			bool flag = false;
			RTC.Waypoint2DList* value;
			try
			{
				if (ptr != null)
				{
					RTC.Waypoint2DList* waypoint2DList = *(RTC.Waypoint2DList**)_s;
					dty((mw*)ptr, (mw*)waypoint2DList);
					value = ptr;
					flag = true;
				}
				else
				{
					// A null result from @new is not raised as an error: self simply ends up
					// holding null, as it does for an empty source.
					value = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.Waypoint2DList**)self = value;
		}
		else
		{
			*(RTC.Waypoint2DList**)self = null;
		}
		return self;
	}

	/// <summary>
	/// Copies only the 4-byte pointer held by _s into self. No list is allocated, so both holders
	/// then refer to the same list.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.Waypoint2DList_out* dbe(RTC.Waypoint2DList_out* self, RTC.Waypoint2DList_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	/// <summary>
	/// Assigns self from _s through dua, with both viewed as my. dbg uses the same helper to fill
	/// its freshly allocated block.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.Waypoint3DList* dbf(RTC.Waypoint3DList* self, RTC.Waypoint3DList* _s)
	{
		dua((my*)self, (my*)_s);
		return self;
	}

	/// <summary>
	/// Same pattern as dbd for the 3D waypoint list holder, with the new 16-byte block filled
	/// through dua.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.Waypoint3DList_var* dbg(RTC.Waypoint3DList_var* self, RTC.Waypoint3DList_var* _s)
	{
		if (*(int*)_s != 0)
		{
			RTC.Waypoint3DList* ptr = (RTC.Waypoint3DList*)@new(16u);
			bool flag = false;
			RTC.Waypoint3DList* waypoint3DList;
			try
			{
				if (ptr != null)
				{
					RTC.Waypoint3DList* waypoint3DList2 = *(RTC.Waypoint3DList**)_s;
					dua((my*)ptr, (my*)waypoint3DList2);
					waypoint3DList = ptr;
					flag = true;
				}
				else
				{
					waypoint3DList = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.Waypoint3DList**)self = waypoint3DList;
		}
		else
		{
			*(RTC.Waypoint3DList**)self = null;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.Waypoint3DList_out* dbh(RTC.Waypoint3DList_out* self, RTC.Waypoint3DList_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	/// <summary>
	/// Forwards to duc, the same helper dbj uses to fill its new block.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.PointCloudPointList* dbi(RTC.PointCloudPointList* self, RTC.PointCloudPointList* _s)
	{
		duc((na*)self, (na*)_s);
		return self;
	}

	/// <summary>
	/// Same allocate, fill and clean-up-on-throw sequence as dbd, using duc.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.PointCloudPointList_var* dbj(RTC.PointCloudPointList_var* self, RTC.PointCloudPointList_var* _s)
	{
		if (*(int*)_s != 0)
		{
			RTC.PointCloudPointList* ptr = (RTC.PointCloudPointList*)@new(16u);
			bool flag = false;
			RTC.PointCloudPointList* pointCloudPointList;
			try
			{
				if (ptr != null)
				{
					RTC.PointCloudPointList* pointCloudPointList2 = *(RTC.PointCloudPointList**)_s;
					duc((na*)ptr, (na*)pointCloudPointList2);
					pointCloudPointList = ptr;
					flag = true;
				}
				else
				{
					pointCloudPointList = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.PointCloudPointList**)self = pointCloudPointList;
		}
		else
		{
			*(RTC.PointCloudPointList**)self = null;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.PointCloudPointList_out* dbk(RTC.PointCloudPointList_out* self, RTC.PointCloudPointList_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	/// <summary>
	/// Forwards to dtw, the helper dbm also uses for its new block.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.ElementGeometryList* dbl(RTC.ElementGeometryList* self, RTC.ElementGeometryList* _s)
	{
		dtw((mu*)self, (mu*)_s);
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.ElementGeometryList_var* dbm(RTC.ElementGeometryList_var* self, RTC.ElementGeometryList_var* _s)
	{
		if (*(int*)_s != 0)
		{
			RTC.ElementGeometryList* ptr = (RTC.ElementGeometryList*)@new(16u);
			bool flag = false;
			RTC.ElementGeometryList* elementGeometryList;
			try
			{
				if (ptr != null)
				{
					RTC.ElementGeometryList* elementGeometryList2 = *(RTC.ElementGeometryList**)_s;
					dtw((mu*)ptr, (mu*)elementGeometryList2);
					elementGeometryList = ptr;
					flag = true;
				}
				else
				{
					elementGeometryList = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.ElementGeometryList**)self = elementGeometryList;
		}
		else
		{
			*(RTC.ElementGeometryList**)self = null;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.ElementGeometryList_out* dbn(RTC.ElementGeometryList_out* self, RTC.ElementGeometryList_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	/// <summary>
	/// RangeList here and IntensityList in dbr share the helper dwp, because both are handled as
	/// je.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.RangeList* dbo(RTC.RangeList* self, RTC.RangeList* _s)
	{
		dwp((je*)self, (je*)_s);
		return self;
	}

	/// <summary>
	/// Same holder assignment as dbd, filling the new RangeList block through dwp.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.RangeList_var* dbp(RTC.RangeList_var* self, RTC.RangeList_var* _s)
	{
		if (*(int*)_s != 0)
		{
			RTC.RangeList* ptr = (RTC.RangeList*)@new(16u);
			bool flag = false;
			RTC.RangeList* rangeList;
			try
			{
				if (ptr != null)
				{
					RTC.RangeList* rangeList2 = *(RTC.RangeList**)_s;
					dwp((je*)ptr, (je*)rangeList2);
					rangeList = ptr;
					flag = true;
				}
				else
				{
					rangeList = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.RangeList**)self = rangeList;
		}
		else
		{
			*(RTC.RangeList**)self = null;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.RangeList_out* dbq(RTC.RangeList_out* self, RTC.RangeList_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.IntensityList* dbr(RTC.IntensityList* self, RTC.IntensityList* _s)
	{
		dwp((je*)self, (je*)_s);
		return self;
	}

	/// <summary>
	/// Same holder assignment as dbd, filling the new IntensityList block through dwp.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.IntensityList_var* dbs(RTC.IntensityList_var* self, RTC.IntensityList_var* _s)
	{
		if (*(int*)_s != 0)
		{
			RTC.IntensityList* ptr = (RTC.IntensityList*)@new(16u);
			bool flag = false;
			RTC.IntensityList* intensityList;
			try
			{
				if (ptr != null)
				{
					RTC.IntensityList* intensityList2 = *(RTC.IntensityList**)_s;
					dwp((je*)ptr, (je*)intensityList2);
					intensityList = ptr;
					flag = true;
				}
				else
				{
					intensityList = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.IntensityList**)self = intensityList;
		}
		else
		{
			*(RTC.IntensityList**)self = null;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.IntensityList_out* dbt(RTC.IntensityList_out* self, RTC.IntensityList_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	/// <summary>
	/// This dew call takes two arguments, so it is a different overload from the one-argument
	/// initializer defined further down in this file.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.RFIDTagData* dbu(RTC.RFIDTagData* self, RTC.RFIDTagData* _s)
	{
		dew((hw*)self, (hw*)_s);
		return self;
	}

	/// <summary>
	/// Same holder assignment as dbd for RFID tag data, filling the new block through the
	/// two-argument dew.
	/// </summary>
	[SpecialName]
	internal unsafe static RTC.RFIDTagData_var* dbv(RTC.RFIDTagData_var* self, RTC.RFIDTagData_var* _s)
	{
		if (*(int*)_s != 0)
		{
			RTC.RFIDTagData* ptr = (RTC.RFIDTagData*)@new(16u);
			bool flag = false;
			RTC.RFIDTagData* rFIDTagData;
			try
			{
				if (ptr != null)
				{
					RTC.RFIDTagData* rFIDTagData2 = *(RTC.RFIDTagData**)_s;
					dew((hw*)ptr, (hw*)rFIDTagData2);
					rFIDTagData = ptr;
					flag = true;
				}
				else
				{
					rFIDTagData = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					delete(ptr);
				}
			}
			*(RTC.RFIDTagData**)self = rFIDTagData;
		}
		else
		{
			*(RTC.RFIDTagData**)self = null;
		}
		return self;
	}

	[SpecialName]
	internal unsafe static RTC.RFIDTagData_out* dbw(RTC.RFIDTagData_out* self, RTC.RFIDTagData_out* _s)
	{
		*(int*)self = *(int*)_s;
		return self;
	}

	/// <summary>
	/// Passes the int stored 4 bytes into the listener object to ConfigUpdate; config_set is not
	/// read.
	/// </summary>
	internal unsafe static void OnConfigUpdate(MyConfigUpdateParam* self, coil.Properties* config_set)
	{
		ConfigUpdate(*(int*)((byte*)self + 4));
	}

	/// <summary>
	/// Hands the listener to flu, cast as its ConfigurationSetListener base.
	/// </summary>
	internal unsafe static void DestroyConfigUpdateParam(MyConfigUpdateParam* self)
	{
		flu((RTC.ConfigurationSetListener*)self);
	}

	/// <summary>
	/// Sets the string field at offset 8 to the shared value read from ccu. A new TimedString
	/// therefore starts out pointing at that shared string rather than at its own allocation.
	/// </summary>
	internal unsafe static RTC.TimedString* dcv(RTC.TimedString* self)
	{
		*(int*)((byte*)self + 8) = *(int*)ccu;
		return self;
	}

	/// <summary>
	/// Frees the string at offset 8 unless it is null or is still the shared value from ccu that
	/// dcv installs. Deleting that shared value would release memory that other objects still point
	/// at.
	/// </summary>
	internal unsafe static void dcw(RTC.TimedString* self)
	{
		sbyte* value = *(sbyte**)((byte*)self + 8);
		if (value != null)
		{
			sbyte* emptyString = *(sbyte**)ccu;
			if (value != emptyString)
			{
				delete(value);
			}
		}
	}

	/// <summary>
	/// Tears down a port servant. The part at self+1388 goes to dmb first. Then the interface parts
	/// at +1444, +1440, +1436, +1424 and +1412 are torn down in falling offset order, and fkl runs
	/// last on the same +1388 part.
	/// </summary>
	internal unsafe static void dcx(RTC.hp* self)
	{
		RTC.hp* ptr = (RTC.hp*)((byte*)self + 1388);
		dmb(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 1444));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 1440));
		fld((PortableServer.ServantBase*)((byte*)self + 1436));
		fqc((RTC._impl_PortService*)((byte*)self + 1424));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 1412));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Same sequence and offsets as dcx, with dmi as the first step; dcz, dda and ddb differ only
	/// in that first helper.
	/// </summary>
	internal unsafe static void dcy(RTC.hq* self)
	{
		RTC.hq* ptr = (RTC.hq*)((byte*)self + 1388);
		dmi(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 1444));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 1440));
		fld((PortableServer.ServantBase*)((byte*)self + 1436));
		fqc((RTC._impl_PortService*)((byte*)self + 1424));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 1412));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dcz(RTC.hr* self)
	{
		RTC.hr* ptr = (RTC.hr*)((byte*)self + 1388);
		dmp(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 1444));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 1440));
		fld((PortableServer.ServantBase*)((byte*)self + 1436));
		fqc((RTC._impl_PortService*)((byte*)self + 1424));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 1412));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dda(RTC.hs* self)
	{
		RTC.hs* ptr = (RTC.hs*)((byte*)self + 1388);
		dmw(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 1444));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 1440));
		fld((PortableServer.ServantBase*)((byte*)self + 1436));
		fqc((RTC._impl_PortService*)((byte*)self + 1424));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 1412));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void ddb(RTC.ht* self)
	{
		RTC.ht* ptr = (RTC.ht*)((byte*)self + 1388);
		dnd(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 1444));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 1440));
		fld((PortableServer.ServantBase*)((byte*)self + 1436));
		fqc((RTC._impl_PortService*)((byte*)self + 1424));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 1412));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Uses the dcx layout shifted by 32 bytes. The first part is at 1420 instead of 1388, and each
	/// interface part keeps its distance from it: 1476 − 1420 = 56 = 1444 − 1388.
	/// </summary>
	internal unsafe static void ddc(RTC.hu* self)
	{
		RTC.hu* ptr = (RTC.hu*)((byte*)self + 1420);
		dnk(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 1476));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 1472));
		fld((PortableServer.ServantBase*)((byte*)self + 1468));
		fqc((RTC._impl_PortService*)((byte*)self + 1456));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 1444));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// CorbaPort uses the same layout starting at 676: the parts at 732, 728, 724, 712 and 700 lie
	/// 56, 52, 48, 36 and 24 bytes past it, as in dcx.
	/// </summary>
	internal unsafe static void ddd(RTC.CorbaPort* self)
	{
		RTC.CorbaPort* ptr = (RTC.CorbaPort*)((byte*)self + 676);
		fps(ptr);
		fkn((POA_RTC.PortService*)((byte*)self + 732));
		flp((POA_SDOPackage.SDOService*)((byte*)self + 728));
		fld((PortableServer.ServantBase*)((byte*)self + 724));
		fqc((RTC._impl_PortService*)((byte*)self + 712));
		ffx((SDOPackage._impl_SDOService*)((byte*)self + 700));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Tears down the writer servant. The part at +8 is released first, then the skeleton at +56,
	/// the servant base at +52 and the implementation at +40, with fkl on the +8 part last.
	/// </summary>
	internal unsafe static void DestroyWriterServant(mWriterSVC_impl* self)
	{
		mWriterSVC_impl* ptr = (mWriterSVC_impl*)((byte*)self + 8);
		DestroyWriterServantPart(ptr);
		DestroyWriterSkeleton((POA_Writer.mWriter*)((byte*)self + 56));
		fld((PortableServer.ServantBase*)((byte*)self + 52));
		DestroyWriterImpl((Writer._impl_mWriter*)((byte*)self + 40));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Tears down the component's whole interface stack from the part at +35036, working down from
	/// +35180 to +35068. It uses the same helpers in the same order as dem, ending with fkl on the
	/// first part.
	/// </summary>
	internal unsafe static void DestroyWordRTC(WordRTC* self)
	{
		WordRTC* ptr = (WordRTC*)((byte*)self + 35036);
		DestroyWordRTCPart(ptr);
		fkg((POA_OpenRTM.DataFlowComponent*)((byte*)self + 35180));
		fkp((POA_RTC.DataFlowComponent*)((byte*)self + 35176));
		fkq((POA_RTC.DataFlowComponentAction*)((byte*)self + 35172));
		fkm((POA_RTC.RTObject*)((byte*)self + 35168));
		fln((POA_SDOPackage.SDO*)((byte*)self + 35164));
		flo((POA_SDOPackage.SDOSystemElement*)((byte*)self + 35160));
		fko((POA_RTC.LightweightRTObject*)((byte*)self + 35156));
		fkr((POA_RTC.ComponentAction*)((byte*)self + 35152));
		fld((PortableServer.ServantBase*)((byte*)self + 35148));
		fgl((OpenRTM._impl_DataFlowComponent*)((byte*)self + 35136));
		fmu((RTC._impl_DataFlowComponent*)((byte*)self + 35132));
		fpy((RTC._impl_DataFlowComponentAction*)((byte*)self + 35128));
		fnc((RTC._impl_RTObject*)((byte*)self + 35116));
		ffm((SDOPackage._impl_SDO*)((byte*)self + 35104));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 35092));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 35080));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 35068));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// The destroyers from here to dem follow one pattern. The layer's own helper runs on the part
	/// at +12 or +8, then the helpers of the layers it builds on, and fkl runs last on that first
	/// part.
	/// </summary>
	internal unsafe static void ddx(RTC._impl_ComponentAction* self)
	{
		RTC._impl_ComponentAction* ptr = (RTC._impl_ComponentAction*)((byte*)self + 12);
		fqg(ptr);
		fkl((omniServant*)ptr);
	}

	internal unsafe static void ddy(RTC._impl_LightweightRTObject* self)
	{
		RTC._impl_LightweightRTObject* ptr = (RTC._impl_LightweightRTObject*)((byte*)self + 12);
		fmi(ptr);
		fqg((RTC._impl_ComponentAction*)((byte*)self + 40));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void ddz(SDOPackage._impl_SDOSystemElement* self)
	{
		SDOPackage._impl_SDOSystemElement* ptr = (SDOPackage._impl_SDOSystemElement*)((byte*)self + 12);
		fgb(ptr);
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dea(SDOPackage._impl_SDO* self)
	{
		SDOPackage._impl_SDO* ptr = (SDOPackage._impl_SDO*)((byte*)self + 12);
		ffm(ptr);
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 40));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Beyond its own part, the RTObject layer releases the SDO, system element, lightweight and
	/// component action parts at +64, +56, +48 and +40, in that order.
	/// </summary>
	internal unsafe static void deb(RTC._impl_RTObject* self)
	{
		RTC._impl_RTObject* ptr = (RTC._impl_RTObject*)((byte*)self + 12);
		fnc(ptr);
		ffm((SDOPackage._impl_SDO*)((byte*)self + 64));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 56));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 48));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 40));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dec(RTC._impl_DataFlowComponentAction* self)
	{
		RTC._impl_DataFlowComponentAction* ptr = (RTC._impl_DataFlowComponentAction*)((byte*)self + 12);
		fpy(ptr);
		fkl((omniServant*)ptr);
	}

	internal unsafe static void ded(RTC._impl_DataFlowComponent* self)
	{
		RTC._impl_DataFlowComponent* ptr = (RTC._impl_DataFlowComponent*)((byte*)self + 8);
		fmu(ptr);
		fpy((RTC._impl_DataFlowComponentAction*)((byte*)self + 52));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 44));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Covers every implementation layer from +80 down to +36, the same set dee's POA counterpart
	/// dem releases after its POA parts.
	/// </summary>
	internal unsafe static void dee(OpenRTM._impl_DataFlowComponent* self)
	{
		OpenRTM._impl_DataFlowComponent* ptr = (OpenRTM._impl_DataFlowComponent*)((byte*)self + 8);
		fgl(ptr);
		fmu((RTC._impl_DataFlowComponent*)((byte*)self + 80));
		fpy((RTC._impl_DataFlowComponentAction*)((byte*)self + 76));
		fnc((RTC._impl_RTObject*)((byte*)self + 68));
		ffm((SDOPackage._impl_SDO*)((byte*)self + 60));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 52));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 44));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// POA layers also release a servant base through fld, between their own POA parts and the
	/// implementation parts.
	/// </summary>
	internal unsafe static void def(POA_RTC.ComponentAction* self)
	{
		POA_RTC.ComponentAction* ptr = (POA_RTC.ComponentAction*)((byte*)self + 8);
		fkr(ptr);
		fld((PortableServer.ServantBase*)((byte*)self + 48));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void deg(POA_RTC.LightweightRTObject* self)
	{
		POA_RTC.LightweightRTObject* ptr = (POA_RTC.LightweightRTObject*)((byte*)self + 8);
		fko(ptr);
		fkr((POA_RTC.ComponentAction*)((byte*)self + 60));
		fld((PortableServer.ServantBase*)((byte*)self + 56));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 44));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void deh(POA_SDOPackage.SDOSystemElement* self)
	{
		POA_SDOPackage.SDOSystemElement* ptr = (POA_SDOPackage.SDOSystemElement*)((byte*)self + 8);
		flo(ptr);
		fld((PortableServer.ServantBase*)((byte*)self + 48));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dei(POA_SDOPackage.SDO* self)
	{
		POA_SDOPackage.SDO* ptr = (POA_SDOPackage.SDO*)((byte*)self + 8);
		fln(ptr);
		flo((POA_SDOPackage.SDOSystemElement*)((byte*)self + 60));
		fld((PortableServer.ServantBase*)((byte*)self + 56));
		ffm((SDOPackage._impl_SDO*)((byte*)self + 44));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dej(POA_RTC.RTObject* self)
	{
		POA_RTC.RTObject* ptr = (POA_RTC.RTObject*)((byte*)self + 8);
		fkm(ptr);
		fln((POA_SDOPackage.SDO*)((byte*)self + 96));
		flo((POA_SDOPackage.SDOSystemElement*)((byte*)self + 92));
		fko((POA_RTC.LightweightRTObject*)((byte*)self + 88));
		fkr((POA_RTC.ComponentAction*)((byte*)self + 84));
		fld((PortableServer.ServantBase*)((byte*)self + 80));
		fnc((RTC._impl_RTObject*)((byte*)self + 68));
		ffm((SDOPackage._impl_SDO*)((byte*)self + 60));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 52));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 44));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void dek(POA_RTC.DataFlowComponentAction* self)
	{
		POA_RTC.DataFlowComponentAction* ptr = (POA_RTC.DataFlowComponentAction*)((byte*)self + 8);
		fkq(ptr);
		fld((PortableServer.ServantBase*)((byte*)self + 48));
		fpy((RTC._impl_DataFlowComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	internal unsafe static void del(POA_RTC.DataFlowComponent* self)
	{
		POA_RTC.DataFlowComponent* ptr = (POA_RTC.DataFlowComponent*)((byte*)self + 8);
		fkp(ptr);
		fkq((POA_RTC.DataFlowComponentAction*)((byte*)self + 80));
		fko((POA_RTC.LightweightRTObject*)((byte*)self + 76));
		fkr((POA_RTC.ComponentAction*)((byte*)self + 72));
		fld((PortableServer.ServantBase*)((byte*)self + 68));
		fmu((RTC._impl_DataFlowComponent*)((byte*)self + 56));
		fpy((RTC._impl_DataFlowComponentAction*)((byte*)self + 52));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 44));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// The full POA stack: the POA parts from +124 to +100, the servant base at +96, then the
	/// implementation parts from +84 to +36.
	/// </summary>
	internal unsafe static void dem(POA_OpenRTM.DataFlowComponent* self)
	{
		POA_OpenRTM.DataFlowComponent* ptr = (POA_OpenRTM.DataFlowComponent*)((byte*)self + 8);
		fkg(ptr);
		fkp((POA_RTC.DataFlowComponent*)((byte*)self + 124));
		fkq((POA_RTC.DataFlowComponentAction*)((byte*)self + 120));
		fkm((POA_RTC.RTObject*)((byte*)self + 116));
		fln((POA_SDOPackage.SDO*)((byte*)self + 112));
		flo((POA_SDOPackage.SDOSystemElement*)((byte*)self + 108));
		fko((POA_RTC.LightweightRTObject*)((byte*)self + 104));
		fkr((POA_RTC.ComponentAction*)((byte*)self + 100));
		fld((PortableServer.ServantBase*)((byte*)self + 96));
		fgl((OpenRTM._impl_DataFlowComponent*)((byte*)self + 84));
		fmu((RTC._impl_DataFlowComponent*)((byte*)self + 80));
		fpy((RTC._impl_DataFlowComponentAction*)((byte*)self + 76));
		fnc((RTC._impl_RTObject*)((byte*)self + 68));
		ffm((SDOPackage._impl_SDO*)((byte*)self + 60));
		fgb((SDOPackage._impl_SDOSystemElement*)((byte*)self + 52));
		fmi((RTC._impl_LightweightRTObject*)((byte*)self + 44));
		fqg((RTC._impl_ComponentAction*)((byte*)self + 36));
		fkl((omniServant*)ptr);
	}

	/// <summary>
	/// Closes the Word object held in myWord.Obj without reading self. An exception from Close is
	/// not caught here, so RTC_OK is returned only once Close completes.
	/// </summary>
	internal unsafe static RTC.ReturnCode_t OnFinalize(WordRTC* self)
	{
		myWord.Obj.Close();
		return RTC.ReturnCode_t.RTC_OK;
	}

	/// <summary>
	/// Returns RTC_OK for any execution context id without reading self or ec_id.
	/// </summary>
	internal unsafe static RTC.ReturnCode_t des(WordRTC* self, int ec_id)
	{
		return RTC.ReturnCode_t.RTC_OK;
	}

	/// <summary>
	/// Sets the sequence length to len. If flag byte 9 is set and len exceeds the int at 0,
	/// _CORBA_bound_check_error is called first. A non-zero len grows the buffer through don when
	/// there is no buffer at 12 or when len exceeds the int at 0, and the target is max(len, that
	/// int). For example, an int of 4 with len 10 gives 10, and an int of 8 with no buffer and len
	/// 3 gives 8.
	/// </summary>
	internal unsafe static void deu(hw* self, uint len)
	{
		if (*((byte*)self + 9) != 0 && len > (uint)*(int*)self)
		{
			_CORBA_bound_check_error();
		}
		// A len of 0 skips allocation and keeps any existing buffer; only the stored length drops
		// to 0.
		if (len != 0)
		{
			if (*(int*)((byte*)self + 12) == 0 || len > (uint)*(int*)self)
			{
				uint val = (uint)*(int*)self;
				uint num = ((len > val) ? len : val);
				don(self, num);
			}
		}
		*(int*)((byte*)self + 4) = (int)len;
	}

	/// <summary>
	/// Drops the buffer word at 12. It is handed to fdq only when flag byte 8 is set and the word
	/// is non-zero; otherwise it is simply cleared. The ints at 0 and 4 are left as they are.
	/// </summary>
	internal unsafe static void dev(hw* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Puts the 16-byte sequence into its empty state. Both ints become 0, and flag byte 8 is set
	/// to 1 so that a later dev passes any buffer to fdq. Flag byte 9 is cleared so that deu does
	/// not call the bound check, and the buffer word is zeroed.
	/// </summary>
	internal unsafe static hw* dew(hw* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(sbyte*)((byte*)self + 8) = 1;
		*(sbyte*)((byte*)self + 9) = 0;
		*(int*)((byte*)self + 12) = 0;
		return self;
	}

	/// <summary>
	/// Same length logic as deu for hx, growing the buffer through dop.
	/// </summary>
	internal unsafe static void dey(hx* self, uint len)
	{
		if (*((byte*)self + 9) != 0 && len > (uint)*(int*)self)
		{
			_CORBA_bound_check_error();
		}
		if (len != 0)
		{
			if (*(int*)((byte*)self + 12) == 0 || len > (uint)*(int*)self)
			{
				uint val = (uint)*(int*)self;
				uint num = ((len > val) ? len : val);
				dop(self, num);
			}
		}
		*(int*)((byte*)self + 4) = (int)len;
	}

	/// <summary>
	/// Same release rule as dev: fdq is called only when flag byte 8 is set, and the buffer word is
	/// zeroed either way.
	/// </summary>
	internal unsafe static void dez(hx* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Same length logic as deu for hy, growing the buffer through dor.
	/// </summary>
	internal unsafe static void dfb(hy* self, uint len)
	{
		if (*((byte*)self + 9) != 0 && len > (uint)*(int*)self)
		{
			_CORBA_bound_check_error();
		}
		if (len != 0)
		{
			if (*(int*)((byte*)self + 12) == 0 || len > (uint)*(int*)self)
			{
				uint val = (uint)*(int*)self;
				uint num = ((len > val) ? len : val);
				dor(self, num);
			}
		}
		*(int*)((byte*)self + 4) = (int)len;
	}

	internal unsafe static void dfc(hy* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Same empty state as dew; dfg and dfi below repeat it for their types.
	/// </summary>
	internal unsafe static hh* dfe(hh* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(sbyte*)((byte*)self + 8) = 1;
		*(sbyte*)((byte*)self + 9) = 0;
		*(int*)((byte*)self + 12) = 0;
		return self;
	}

	/// <summary>
	/// Assigns through dou, with both sides viewed as hz; dfh and dfj do the same through dox and
	/// dpa.
	/// </summary>
	internal unsafe static hh* dff(hh* self, hh* s)
	{
		dou((hz*)self, (hz*)s);
		return self;
	}

	internal unsafe static hi* dfg(hi* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(sbyte*)((byte*)self + 8) = 1;
		*(sbyte*)((byte*)self + 9) = 0;
		*(int*)((byte*)self + 12) = 0;
		return self;
	}

	internal unsafe static hi* dfh(hi* self, hi* s)
	{
		dox((ia*)self, (ia*)s);
		return self;
	}

	internal unsafe static hj* dfi(hj* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(sbyte*)((byte*)self + 8) = 1;
		*(sbyte*)((byte*)self + 9) = 0;
		*(int*)((byte*)self + 12) = 0;
		return self;
	}

	internal unsafe static hj* dfj(hj* self, hj* s)
	{
		dpa((ib*)self, (ib*)s);
		return self;
	}

	/// <summary>
	/// Assigns through dvs; the matching release routine dfl follows the dev pattern.
	/// </summary>
	[SpecialName]
	internal unsafe static ic* dfk(ic* self, ic* s)
	{
		dvs((ie*)self, (ie*)s);
		return self;
	}

	internal unsafe static void dfl(ic* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	/// <summary>
	/// Zeroes a 12-byte layout of three ints, which, unlike dew's layout, has no flag bytes.
	/// </summary>
	internal unsafe static ig* dfm(ig* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}

	/// <summary>
	/// Hands the word at offset 0 to fdq when it is non-zero; this layout has no flag byte to check
	/// first.
	/// </summary>
	internal unsafe static void dfn(ig* self)
	{
		uint num = (uint)*(int*)self;
		if (num != 0)
		{
			fdq(num);
		}
	}

	/// <summary>
	/// dfo, dfq, dfs and dfu each forward assignment to one helper and return self for chaining.
	/// </summary>
	[SpecialName]
	internal unsafe static ih* dfo(ih* self, ih* s)
	{
		dpf((ii*)self, (ii*)s);
		return self;
	}

	[SpecialName]
	internal unsafe static ij* dfq(ij* self, ij* s)
	{
		dph((ik*)self, (ik*)s);
		return self;
	}

	[SpecialName]
	internal unsafe static il* dfs(il* self, il* s)
	{
		dpj((im*)self, (im*)s);
		return self;
	}

	[SpecialName]
	internal unsafe static io* dfu(io* self, io* s)
	{
		dpl((ip*)self, (ip*)s);
		return self;
	}

	[SpecialName]
	internal unsafe static iq* dfw(iq* self, iq* s)
	{
		dwd((ir*)self, (ir*)s);
		return self;
	}

	/// <summary>
	/// dfx, dfz, dgb and dgd repeat dev's release rule for their own types, each paired with the
	/// assignment routine just above it.
	/// </summary>
	internal unsafe static void dfx(iq* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	[SpecialName]
	internal unsafe static it* dfy(it* self, it* s)
	{
		dwf((iu*)self, (iu*)s);
		return self;
	}

	internal unsafe static void dfz(it* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	[SpecialName]
	internal unsafe static iv* dga(iv* self, iv* s)
	{
		dwh((iw*)self, (iw*)s);
		return self;
	}

	internal unsafe static void dgb(iv* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}

	[SpecialName]
	internal unsafe static ix* dgc(ix* self, ix* s)
	{
		dwj((iy*)self, (iy*)s);
		return self;
	}

	internal unsafe static void dgd(ix* self)
	{
		if (*((byte*)self + 8) != 0)
		{
			uint num = (uint)*(int*)((byte*)self + 12);
			if (num != 0)
			{
				fdq(num);
			}
		}
		*(int*)((byte*)self + 12) = 0;
	}
}

// Stand-in for OpenRTM-aist of the 32-bit build: the types of its IDL and of coil that the
// program names, and the destructors of the servant parts it tears down, which hold nothing the
// program reads. Only what the program calls is here.

namespace RTC
{
    internal struct ConfigBase { }
    internal struct ConfigurationSetListener { }
    internal struct CorbaPort { }
    internal struct ElementGeometryList { }
    internal struct ElementGeometryList_var { }
    internal struct ElementGeometryList_out { }
    internal struct IntensityList { }
    internal struct IntensityList_var { }
    internal struct IntensityList_out { }
    internal struct PointCloudPointList { }
    internal struct PointCloudPointList_var { }
    internal struct PointCloudPointList_out { }
    internal struct RFIDTagData { }
    internal struct RFIDTagData_var { }
    internal struct RFIDTagData_out { }
    internal struct RangeList { }
    internal struct RangeList_var { }
    internal struct RangeList_out { }
    internal struct Waypoint2DList { }
    internal struct Waypoint2DList_var { }
    internal struct Waypoint2DList_out { }
    internal struct Waypoint3DList { }
    internal struct Waypoint3DList_var { }
    internal struct Waypoint3DList_out { }
    internal struct TimedString { }
    internal struct _impl_ComponentAction { }
    internal struct _impl_DataFlowComponent { }
    internal struct _impl_DataFlowComponentAction { }
    internal struct _impl_LightweightRTObject { }
    internal struct _impl_PortService { }
    internal struct _impl_RTObject { }
    internal struct _objref_ExecutionContext { }
    internal struct _objref_ExecutionContextService { }
    internal struct _objref_PortService { }
    internal struct _objref_RTObject { }
    internal struct hp { }
    internal struct hq { }
    internal struct hr { }
    internal struct hs { }
    internal struct ht { }
    internal struct hu { }

    /// <summary>
    /// The enum here holds only RTC_OK, as 0; the RTC standard's ReturnCode_t has RTC_OK as 0 and
    /// also RTC_ERROR, BAD_PARAMETER, UNSUPPORTED, OUT_OF_RESOURCES and PRECONDITION_NOT_MET, so a
    /// value outside RTC_OK has no name in this stub.
    /// </summary>
    internal enum ReturnCode_t { RTC_OK }
}

namespace SDOPackage
{
    internal struct _impl_SDO { }
    internal struct _impl_SDOService { }
    internal struct _impl_SDOSystemElement { }
    internal struct _objref_Organization { }
    internal struct _objref_SDO { }
}

namespace OpenRTM
{
    internal struct _impl_DataFlowComponent { }
}

namespace POA_RTC
{
    internal struct ComponentAction { }
    internal struct DataFlowComponent { }
    internal struct DataFlowComponentAction { }
    internal struct LightweightRTObject { }
    internal struct PortService { }
    internal struct RTObject { }
}

namespace POA_SDOPackage
{
    internal struct SDO { }
    internal struct SDOService { }
    internal struct SDOSystemElement { }
}

namespace POA_OpenRTM
{
    internal struct DataFlowComponent { }
}

namespace coil
{
    internal struct Properties { }
    internal struct TimeValue { }
}

// The sequences of OpenRTM-aist's data types, their typedef forms and element holders.
internal struct hh { }
internal struct hi { }
internal struct hj { }
internal struct hw { }
internal struct hx { }
internal struct hy { }
internal struct hz { }
internal struct ia { }
internal struct ib { }
internal struct ic { }
internal struct ie { }
internal struct ig { }
internal struct ih { }
internal struct ii { }
internal struct ij { }
internal struct ik { }
internal struct il { }
internal struct im { }
internal struct io { }
internal struct ip { }
internal struct iq { }
internal struct ir { }
internal struct it { }
internal struct iu { }
internal struct iv { }
internal struct iw { }
internal struct ix { }
internal struct iy { }
internal struct ja { }
internal struct jc { }
internal struct je { }
internal struct jk { }
internal struct jm { }
internal struct jw { }
internal struct jx { }
internal struct jz { }
internal struct ka { }
internal struct kc { }
internal struct ke { }
internal struct kg { }
internal struct ki { }
internal struct kk { }
internal struct kl { }
internal struct kn { }
internal struct kp { }
internal struct kq { }
internal struct ks { }
internal struct kt { }
internal struct kv { }
internal struct kz { }
internal struct lb { }
internal struct ld { }
internal struct lf { }
internal struct lh { }
internal struct li { }
internal struct mu { }
internal struct mw { }
internal struct my { }
internal struct na { }
internal struct ne { }
internal struct nf { }
internal struct ng { }
internal struct nh { }
internal struct ni { }
internal struct nj { }
internal struct nk { }

internal partial class Module1
{
    internal static unsafe void fkg(POA_OpenRTM.DataFlowComponent* a) { }
    internal static unsafe void fkm(POA_RTC.RTObject* a) { }
    internal static unsafe void fkn(POA_RTC.PortService* a) { }
    internal static unsafe void fko(POA_RTC.LightweightRTObject* a) { }
    internal static unsafe void fkp(POA_RTC.DataFlowComponent* a) { }
    internal static unsafe void fkq(POA_RTC.DataFlowComponentAction* a) { }
    internal static unsafe void fkr(POA_RTC.ComponentAction* a) { }
    internal static unsafe void fln(POA_SDOPackage.SDO* a) { }
    internal static unsafe void flo(POA_SDOPackage.SDOSystemElement* a) { }
    internal static unsafe void flp(POA_SDOPackage.SDOService* a) { }
    internal static unsafe void ffm(SDOPackage._impl_SDO* a) { }
    internal static unsafe void ffx(SDOPackage._impl_SDOService* a) { }
    internal static unsafe void fgb(SDOPackage._impl_SDOSystemElement* a) { }
    internal static unsafe void fgl(OpenRTM._impl_DataFlowComponent* a) { }
    internal static unsafe void fmi(RTC._impl_LightweightRTObject* a) { }
    internal static unsafe void fmu(RTC._impl_DataFlowComponent* a) { }
    internal static unsafe void fnc(RTC._impl_RTObject* a) { }
    internal static unsafe void fpy(RTC._impl_DataFlowComponentAction* a) { }
    internal static unsafe void fqc(RTC._impl_PortService* a) { }
    internal static unsafe void fqg(RTC._impl_ComponentAction* a) { }
    internal static unsafe void flu(RTC.ConfigurationSetListener* a) { }
    internal static unsafe void fps(RTC.CorbaPort* a) { }
    internal static unsafe void dmb(RTC.hp* a) { }
    internal static unsafe void dmi(RTC.hq* a) { }
    internal static unsafe void dmp(RTC.hr* a) { }
    internal static unsafe void dmw(RTC.hs* a) { }
    internal static unsafe void dnd(RTC.ht* a) { }
    internal static unsafe void dnk(RTC.hu* a) { }
}

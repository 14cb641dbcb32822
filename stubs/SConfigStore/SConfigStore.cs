// Stand-in for the native configuration store (SConfigStore), which is not on this machine.
// Each store type is a plain struct that begins with a CMObject header, so the wrappers' casts
// to CMObject* hold. Only the types Module1 names are here.
using System.Runtime.InteropServices;

namespace SConfigStore.SIppbxServer
{
    [StructLayout(LayoutKind.Sequential)] public struct CMAddressResolutionContext { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMCPinger { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMCallDetailRecord { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMCallDetailRecordFileMetaData { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMConnectedSiteEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMConnectedSiteEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMConnectedSitePrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMDataCache { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMDataCacheMem { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMDataCacheUaCsta { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMDcfDeviceInfo { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMDcfDeviceInfoList { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMEnabledCRMRuleEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMEnabledCRMRuleEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMEnabledCRMRuleEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMForwardingConfigParameters { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMInternalNumberEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMInternalNumberEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMInternalNumberEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMMatchingNumberOwnerRequest { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMMatchingNumberOwnerRequestList { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMMobileIdentificationNumberEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMMobileIdentificationNumberEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMMobileIdentificationNumberEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMNumberPossibleHitsResult { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMParallelCallEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMParallelCallEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMParallelCallEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMProvisioningSettings { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPublicAccessPrefixEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPublicAccessPrefixEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPublicAccessPrefixEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRecordingCodecEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRecordingCodecList { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRedialItemEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRedialItemEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRedialItemPrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMSIppbxServerFacadeRoundRobinList { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMSipCredentialsList { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMSyncPortsViewEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMSyncPortsViewEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMSyncPortsViewPrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserDcfDevice { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserEntryUaCsta { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserNumberMappingList { public CMObject Object; }
}

namespace SConfigStore.SPhoneClient
{
    [StructLayout(LayoutKind.Sequential)] public struct CMPhoneClientFacade { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPhoneClientViewEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRedialItemEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRedialItemEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRedialItemPrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserNumberMappingViewEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserNumberMappingViewEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserNumberMappingViewPrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserPhoneCallListEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserPhoneCallListEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserPhoneCallListPrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserPhoneCallbackRequestEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserPhoneCallbackRequestEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMUserPhoneCallbackRequestPrimaryCollection { public CMObject Object; }
}

namespace SConfigStore.SPortManager
{
    [StructLayout(LayoutKind.Sequential)] public struct CMGatewayBoard { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMGatewayBoardConfig { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMGatewayPort { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMLocationPAPEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMLocationPAPEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMLocationPAPEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortBundleLineOutNumReplEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortBundleLineOutNumReplEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortBundleLineOutNumReplEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortBundleParameterEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortBundleParameterEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortBundleParameterEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortManagerFacade { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortNumberRangeEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortNumberRangeEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortNumberRangeEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortParameterEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortParameterEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortParameterEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortPrimaryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortPublicNumberEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortPublicNumberEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMPortPublicNumberEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMProviderProfileEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMProviderProfileEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMProviderProfilePrimaryCollection { public CMObject Object; }
}

namespace SConfigStore.SSecurity
{
    [StructLayout(LayoutKind.Sequential)] public struct CMPasswordPolicy { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRoleEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRoleEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRoleEnum { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRoleMemberEntry { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRoleMemberEntryCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRoleMemberEntrySortableCollection { public CMObject Object; }
    [StructLayout(LayoutKind.Sequential)] public struct CMRolePrimaryCollection { public CMObject Object; }
}

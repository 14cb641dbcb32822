internal partial class Module1
{

	/// <summary>
	/// Typed wrapper over amvz for CMPublicAccessPrefixEntry pointers. Both parameters have the
	/// same pointer type, so a call site cannot pass an object of another type here without an
	/// explicit cast. After amvz returns, the method gives back its first argument.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMPublicAccessPrefixEntry* vrj(SConfigStore.SIppbxServer.CMPublicAccessPrefixEntry* o, SConfigStore.SIppbxServer.CMPublicAccessPrefixEntry* r)
	{
		// A cast from one pointer type to another only changes the static type. The address stays
		// the same and no runtime type check is made, so amvz receives exactly the two addresses
		// the caller passed, o first and r second.
		amvz((CMObject*)o, (CMObject*)r);
		// The first argument comes back with its original type, so the call can sit inside a
		// larger expression without a cast back from CMObject*. Anything amvz returns is not used.
		return o;
	}

	/// <summary>
	/// Same pattern for the collection type. C# has no implicit conversion between pointer types
	/// and amvz takes only CMObject*, so each pointer type gets its own small wrapper rather than
	/// sharing one generic method.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMPublicAccessPrefixEntryCollection* vrm(SConfigStore.SIppbxServer.CMPublicAccessPrefixEntryCollection* o, SConfigStore.SIppbxServer.CMPublicAccessPrefixEntryCollection* r)
	{
		// Neither pointer is checked for null in this wrapper. A null argument reaches amvz
		// unchanged, and what amvz does with it decides the outcome.
		amvz((CMObject*)o, (CMObject*)r);
		// If amvz throws, this line is never reached and the caller gets no pointer back.
		// Otherwise the result always equals o. For example, passing the same address as both o
		// and r returns that same address.
		return o;
	}

	/// <summary>
	/// Wrapper for the sortable collection of public access prefix entries. It is kept separate
	/// from the plain collection wrapper because the two pointer types differ, and one cannot be
	/// passed where the other is declared.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMPublicAccessPrefixEntrySortableCollection* vrp(SConfigStore.SIppbxServer.CMPublicAccessPrefixEntrySortableCollection* o, SConfigStore.SIppbxServer.CMPublicAccessPrefixEntrySortableCollection* r)
	{
		// amvz runs to completion before o is returned. The wrapper does no work of its own before
		// or after the call.
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMInternalNumberEntry pointers. Because it is static, it reads no instance state
	/// of Module1; its only inputs are its two arguments and whatever amvz itself uses.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMInternalNumberEntry* vrs(SConfigStore.SIppbxServer.CMInternalNumberEntry* o, SConfigStore.SIppbxServer.CMInternalNumberEntry* r)
	{
		// The argument order is kept as given. Swapping o and r at a call site changes which
		// address amvz sees in each position, and also which address comes back.
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection counterpart of the internal number entry wrapper, with the same shape: cast both,
	/// call amvz, return o.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMInternalNumberEntryCollection* vrv(SConfigStore.SIppbxServer.CMInternalNumberEntryCollection* o, SConfigStore.SIppbxServer.CMInternalNumberEntryCollection* r)
	{
		// The wrapper itself allocates and frees nothing. The pointers belong to the caller before
		// and after the call, as far as this method is concerned.
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for internal number entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMInternalNumberEntrySortableCollection* vry(SConfigStore.SIppbxServer.CMInternalNumberEntrySortableCollection* o, SConfigStore.SIppbxServer.CMInternalNumberEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMParallelCallEntry pointers. The unsafe modifier is needed because the
	/// parameters and return type are pointer types.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMParallelCallEntry* vsb(SConfigStore.SIppbxServer.CMParallelCallEntry* o, SConfigStore.SIppbxServer.CMParallelCallEntry* r)
	{
		// r is only handed to amvz and is never returned. A caller that still needs r afterwards
		// must keep its own copy of that pointer.
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for parallel call entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMParallelCallEntryCollection* vse(SConfigStore.SIppbxServer.CMParallelCallEntryCollection* o, SConfigStore.SIppbxServer.CMParallelCallEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for parallel call entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMParallelCallEntrySortableCollection* vsh(SConfigStore.SIppbxServer.CMParallelCallEntrySortableCollection* o, SConfigStore.SIppbxServer.CMParallelCallEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for the CMRedialItemEntry type in the SIppbxServer namespace. It is distinct from
	/// the CMRedialItemEntry in SPhoneClient, which has its own wrapper, wbt. Because the pointer
	/// types differ, using the wrong one fails to compile.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMRedialItemEntry* vsk(SConfigStore.SIppbxServer.CMRedialItemEntry* o, SConfigStore.SIppbxServer.CMRedialItemEntry* r)
	{
		// As in every wrapper here, the cast widens only the static type. Any check that the
		// object at the address suits amvz has to happen inside amvz, not here.
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for the SIppbxServer redial items.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMRedialItemEntrySortableCollection* vsn(SConfigStore.SIppbxServer.CMRedialItemEntrySortableCollection* o, SConfigStore.SIppbxServer.CMRedialItemEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for the SIppbxServer redial items. This type has no plain
	/// Collection wrapper in this group, only the primary and sortable ones.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMRedialItemPrimaryCollection* vsq(SConfigStore.SIppbxServer.CMRedialItemPrimaryCollection* o, SConfigStore.SIppbxServer.CMRedialItemPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMRecordingCodecEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMRecordingCodecEntry* vst(SConfigStore.SIppbxServer.CMRecordingCodecEntry* o, SConfigStore.SIppbxServer.CMRecordingCodecEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// List variant for recording codecs. Its shape is identical to the entry wrappers because amvz
	/// sees every argument as a CMObject*.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMRecordingCodecList* vsw(SConfigStore.SIppbxServer.CMRecordingCodecList* o, SConfigStore.SIppbxServer.CMRecordingCodecList* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMMatchingNumberOwnerRequest pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMMatchingNumberOwnerRequest* vsz(SConfigStore.SIppbxServer.CMMatchingNumberOwnerRequest* o, SConfigStore.SIppbxServer.CMMatchingNumberOwnerRequest* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// List variant for matching number owner requests.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMMatchingNumberOwnerRequestList* vtc(SConfigStore.SIppbxServer.CMMatchingNumberOwnerRequestList* o, SConfigStore.SIppbxServer.CMMatchingNumberOwnerRequestList* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMSIppbxServerFacadeRoundRobinList pointers. The returned value is o itself, not
	/// a new list, so any change amvz makes through o is visible through the returned pointer.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMSIppbxServerFacadeRoundRobinList* vtf(SConfigStore.SIppbxServer.CMSIppbxServerFacadeRoundRobinList* o, SConfigStore.SIppbxServer.CMSIppbxServerFacadeRoundRobinList* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMEnabledCRMRuleEntry pointers. Its entry, collection and sortable collection
	/// wrappers follow one after another, as for the other entry types.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMEnabledCRMRuleEntry* vti(SConfigStore.SIppbxServer.CMEnabledCRMRuleEntry* o, SConfigStore.SIppbxServer.CMEnabledCRMRuleEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for enabled CRM rule entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMEnabledCRMRuleEntryCollection* vtl(SConfigStore.SIppbxServer.CMEnabledCRMRuleEntryCollection* o, SConfigStore.SIppbxServer.CMEnabledCRMRuleEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for enabled CRM rule entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMEnabledCRMRuleEntrySortableCollection* vto(SConfigStore.SIppbxServer.CMEnabledCRMRuleEntrySortableCollection* o, SConfigStore.SIppbxServer.CMEnabledCRMRuleEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMMobileIdentificationNumberEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntry* vtr(SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntry* o, SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for mobile identification number entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntryCollection* vtu(SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntryCollection* o, SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for mobile identification number entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntrySortableCollection* vtx(SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntrySortableCollection* o, SConfigStore.SIppbxServer.CMMobileIdentificationNumberEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMSyncPortsViewEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMSyncPortsViewEntry* vua(SConfigStore.SIppbxServer.CMSyncPortsViewEntry* o, SConfigStore.SIppbxServer.CMSyncPortsViewEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for sync ports view entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMSyncPortsViewPrimaryCollection* vud(SConfigStore.SIppbxServer.CMSyncPortsViewPrimaryCollection* o, SConfigStore.SIppbxServer.CMSyncPortsViewPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for sync ports view entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMSyncPortsViewEntrySortableCollection* vug(SConfigStore.SIppbxServer.CMSyncPortsViewEntrySortableCollection* o, SConfigStore.SIppbxServer.CMSyncPortsViewEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMConnectedSiteEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMConnectedSiteEntry* vuj(SConfigStore.SIppbxServer.CMConnectedSiteEntry* o, SConfigStore.SIppbxServer.CMConnectedSiteEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for connected site entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMConnectedSitePrimaryCollection* vum(SConfigStore.SIppbxServer.CMConnectedSitePrimaryCollection* o, SConfigStore.SIppbxServer.CMConnectedSitePrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for connected site entries.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMConnectedSiteEntrySortableCollection* vup(SConfigStore.SIppbxServer.CMConnectedSiteEntrySortableCollection* o, SConfigStore.SIppbxServer.CMConnectedSiteEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMUserNumberMappingList pointers in SIppbxServer. It is separate from the
	/// SPhoneClient user number mapping view wrappers near the end of the class.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMUserNumberMappingList* vus(SConfigStore.SIppbxServer.CMUserNumberMappingList* o, SConfigStore.SIppbxServer.CMUserNumberMappingList* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMAddressResolutionContext pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMAddressResolutionContext* vuv(SConfigStore.SIppbxServer.CMAddressResolutionContext* o, SConfigStore.SIppbxServer.CMAddressResolutionContext* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMCPinger pointers. It behaves exactly like the data-type wrappers, since
	/// nothing here depends on what the object represents.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMCPinger* vuy(SConfigStore.SIppbxServer.CMCPinger* o, SConfigStore.SIppbxServer.CMCPinger* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMNumberPossibleHitsResult pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMNumberPossibleHitsResult* vvb(SConfigStore.SIppbxServer.CMNumberPossibleHitsResult* o, SConfigStore.SIppbxServer.CMNumberPossibleHitsResult* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMDataCache pointers. CMDataCacheMem and CMDataCacheUaCsta each have their own
	/// wrapper below, because their pointer types differ from this one.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMDataCache* vve(SConfigStore.SIppbxServer.CMDataCache* o, SConfigStore.SIppbxServer.CMDataCache* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMDataCacheMem pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMDataCacheMem* vvh(SConfigStore.SIppbxServer.CMDataCacheMem* o, SConfigStore.SIppbxServer.CMDataCacheMem* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMSipCredentialsList pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMSipCredentialsList* vvk(SConfigStore.SIppbxServer.CMSipCredentialsList* o, SConfigStore.SIppbxServer.CMSipCredentialsList* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMForwardingConfigParameters pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMForwardingConfigParameters* vvn(SConfigStore.SIppbxServer.CMForwardingConfigParameters* o, SConfigStore.SIppbxServer.CMForwardingConfigParameters* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMDataCacheUaCsta pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMDataCacheUaCsta* vvq(SConfigStore.SIppbxServer.CMDataCacheUaCsta* o, SConfigStore.SIppbxServer.CMDataCacheUaCsta* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMUserEntryUaCsta pointers. This type is distinct from SPhoneClient.CMUserEntry,
	/// which is handled by wav.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMUserEntryUaCsta* vvt(SConfigStore.SIppbxServer.CMUserEntryUaCsta* o, SConfigStore.SIppbxServer.CMUserEntryUaCsta* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMCallDetailRecordFileMetaData pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMCallDetailRecordFileMetaData* vvw(SConfigStore.SIppbxServer.CMCallDetailRecordFileMetaData* o, SConfigStore.SIppbxServer.CMCallDetailRecordFileMetaData* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMCallDetailRecord pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMCallDetailRecord* vvz(SConfigStore.SIppbxServer.CMCallDetailRecord* o, SConfigStore.SIppbxServer.CMCallDetailRecord* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMUserDcfDevice pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMUserDcfDevice* vwc(SConfigStore.SIppbxServer.CMUserDcfDevice* o, SConfigStore.SIppbxServer.CMUserDcfDevice* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// List variant for DCF device info. The element type CMDcfDeviceInfo has its own wrapper just
	/// below.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMDcfDeviceInfoList* vwf(SConfigStore.SIppbxServer.CMDcfDeviceInfoList* o, SConfigStore.SIppbxServer.CMDcfDeviceInfoList* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMDcfDeviceInfo pointers.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMDcfDeviceInfo* vwi(SConfigStore.SIppbxServer.CMDcfDeviceInfo* o, SConfigStore.SIppbxServer.CMDcfDeviceInfo* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMProvisioningSettings pointers. It is the last SIppbxServer type in this group;
	/// the SSecurity types follow.
	/// </summary>
	internal static unsafe SConfigStore.SIppbxServer.CMProvisioningSettings* vwl(SConfigStore.SIppbxServer.CMProvisioningSettings* o, SConfigStore.SIppbxServer.CMProvisioningSettings* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for SSecurity.CMRoleEnum pointers. The compiler accepts a conversion to CMObject*
	/// from any pointer type, so nothing in this method verifies what is stored at the address.
	/// amvz simply receives it as a CMObject*.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRoleEnum* vwo(SConfigStore.SSecurity.CMRoleEnum* o, SConfigStore.SSecurity.CMRoleEnum* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMRoleEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRoleEntry* vwr(SConfigStore.SSecurity.CMRoleEntry* o, SConfigStore.SSecurity.CMRoleEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for role entries.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRolePrimaryCollection* vwu(SConfigStore.SSecurity.CMRolePrimaryCollection* o, SConfigStore.SSecurity.CMRolePrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for role entries.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRoleEntrySortableCollection* vwx(SConfigStore.SSecurity.CMRoleEntrySortableCollection* o, SConfigStore.SSecurity.CMRoleEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMRoleMemberEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRoleMemberEntry* vxa(SConfigStore.SSecurity.CMRoleMemberEntry* o, SConfigStore.SSecurity.CMRoleMemberEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for role member entries.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRoleMemberEntryCollection* vxd(SConfigStore.SSecurity.CMRoleMemberEntryCollection* o, SConfigStore.SSecurity.CMRoleMemberEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for role member entries.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMRoleMemberEntrySortableCollection* vxg(SConfigStore.SSecurity.CMRoleMemberEntrySortableCollection* o, SConfigStore.SSecurity.CMRoleMemberEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPasswordPolicy pointers. It is the last SSecurity type here; the SPortManager
	/// types follow.
	/// </summary>
	internal static unsafe SConfigStore.SSecurity.CMPasswordPolicy* vxj(SConfigStore.SSecurity.CMPasswordPolicy* o, SConfigStore.SSecurity.CMPasswordPolicy* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortManagerFacade pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortManagerFacade* vxm(SConfigStore.SPortManager.CMPortManagerFacade* o, SConfigStore.SPortManager.CMPortManagerFacade* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for port entries. The entry wrapper itself follows at vxs.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortPrimaryCollection* vxp(SConfigStore.SPortManager.CMPortPrimaryCollection* o, SConfigStore.SPortManager.CMPortPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortEntry* vxs(SConfigStore.SPortManager.CMPortEntry* o, SConfigStore.SPortManager.CMPortEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for port entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortEntrySortableCollection* vxv(SConfigStore.SPortManager.CMPortEntrySortableCollection* o, SConfigStore.SPortManager.CMPortEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortParameterEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortParameterEntry* vxy(SConfigStore.SPortManager.CMPortParameterEntry* o, SConfigStore.SPortManager.CMPortParameterEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for port parameter entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortParameterEntryCollection* vyb(SConfigStore.SPortManager.CMPortParameterEntryCollection* o, SConfigStore.SPortManager.CMPortParameterEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for port parameter entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortParameterEntrySortableCollection* vye(SConfigStore.SPortManager.CMPortParameterEntrySortableCollection* o, SConfigStore.SPortManager.CMPortParameterEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortBundleParameterEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortBundleParameterEntry* vyh(SConfigStore.SPortManager.CMPortBundleParameterEntry* o, SConfigStore.SPortManager.CMPortBundleParameterEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for port bundle parameter entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortBundleParameterEntryCollection* vyk(SConfigStore.SPortManager.CMPortBundleParameterEntryCollection* o, SConfigStore.SPortManager.CMPortBundleParameterEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for port bundle parameter entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortBundleParameterEntrySortableCollection* vyn(SConfigStore.SPortManager.CMPortBundleParameterEntrySortableCollection* o, SConfigStore.SPortManager.CMPortBundleParameterEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMProviderProfileEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMProviderProfileEntry* vyq(SConfigStore.SPortManager.CMProviderProfileEntry* o, SConfigStore.SPortManager.CMProviderProfileEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for provider profile entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMProviderProfilePrimaryCollection* vyt(SConfigStore.SPortManager.CMProviderProfilePrimaryCollection* o, SConfigStore.SPortManager.CMProviderProfilePrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for provider profile entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMProviderProfileEntrySortableCollection* vyw(SConfigStore.SPortManager.CMProviderProfileEntrySortableCollection* o, SConfigStore.SPortManager.CMProviderProfileEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortNumberRangeEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortNumberRangeEntry* vyz(SConfigStore.SPortManager.CMPortNumberRangeEntry* o, SConfigStore.SPortManager.CMPortNumberRangeEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for port number range entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortNumberRangeEntryCollection* vzc(SConfigStore.SPortManager.CMPortNumberRangeEntryCollection* o, SConfigStore.SPortManager.CMPortNumberRangeEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for port number range entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortNumberRangeEntrySortableCollection* vzf(SConfigStore.SPortManager.CMPortNumberRangeEntrySortableCollection* o, SConfigStore.SPortManager.CMPortNumberRangeEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortBundleLineOutNumReplEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntry* vzi(SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntry* o, SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for CMPortBundleLineOutNumReplEntry.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntryCollection* vzl(SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntryCollection* o, SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for CMPortBundleLineOutNumReplEntry.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntrySortableCollection* vzo(SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntrySortableCollection* o, SConfigStore.SPortManager.CMPortBundleLineOutNumReplEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPortPublicNumberEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortPublicNumberEntry* vzr(SConfigStore.SPortManager.CMPortPublicNumberEntry* o, SConfigStore.SPortManager.CMPortPublicNumberEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for port public number entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortPublicNumberEntryCollection* vzu(SConfigStore.SPortManager.CMPortPublicNumberEntryCollection* o, SConfigStore.SPortManager.CMPortPublicNumberEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for port public number entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMPortPublicNumberEntrySortableCollection* vzx(SConfigStore.SPortManager.CMPortPublicNumberEntrySortableCollection* o, SConfigStore.SPortManager.CMPortPublicNumberEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMGatewayBoard pointers. The board, its config and the gateway port each get a
	/// separate wrapper, because their pointer types differ.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMGatewayBoard* waa(SConfigStore.SPortManager.CMGatewayBoard* o, SConfigStore.SPortManager.CMGatewayBoard* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMGatewayBoardConfig pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMGatewayBoardConfig* wad(SConfigStore.SPortManager.CMGatewayBoardConfig* o, SConfigStore.SPortManager.CMGatewayBoardConfig* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMGatewayPort pointers. It is unrelated at the type level to
	/// SPortManager.CMPortEntry, so it has its own wrapper.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMGatewayPort* wag(SConfigStore.SPortManager.CMGatewayPort* o, SConfigStore.SPortManager.CMGatewayPort* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMLocationPAPEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMLocationPAPEntry* waj(SConfigStore.SPortManager.CMLocationPAPEntry* o, SConfigStore.SPortManager.CMLocationPAPEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Collection variant for location PAP entries.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMLocationPAPEntryCollection* wam(SConfigStore.SPortManager.CMLocationPAPEntryCollection* o, SConfigStore.SPortManager.CMLocationPAPEntryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for location PAP entries. It is the last SPortManager type; the
	/// SPhoneClient types follow.
	/// </summary>
	internal static unsafe SConfigStore.SPortManager.CMLocationPAPEntrySortableCollection* wap(SConfigStore.SPortManager.CMLocationPAPEntrySortableCollection* o, SConfigStore.SPortManager.CMLocationPAPEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPhoneClientFacade pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMPhoneClientFacade* was(SConfigStore.SPhoneClient.CMPhoneClientFacade* o, SConfigStore.SPhoneClient.CMPhoneClientFacade* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for SPhoneClient.CMUserEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserEntry* wav(SConfigStore.SPhoneClient.CMUserEntry* o, SConfigStore.SPhoneClient.CMUserEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMPhoneClientViewEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMPhoneClientViewEntry* way(SConfigStore.SPhoneClient.CMPhoneClientViewEntry* o, SConfigStore.SPhoneClient.CMPhoneClientViewEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMUserPhoneCallListEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserPhoneCallListEntry* wbb(SConfigStore.SPhoneClient.CMUserPhoneCallListEntry* o, SConfigStore.SPhoneClient.CMUserPhoneCallListEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for user phone call list entries.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserPhoneCallListPrimaryCollection* wbe(SConfigStore.SPhoneClient.CMUserPhoneCallListPrimaryCollection* o, SConfigStore.SPhoneClient.CMUserPhoneCallListPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for user phone call list entries.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserPhoneCallListEntrySortableCollection* wbh(SConfigStore.SPhoneClient.CMUserPhoneCallListEntrySortableCollection* o, SConfigStore.SPhoneClient.CMUserPhoneCallListEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMUserPhoneCallbackRequestEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestEntry* wbk(SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestEntry* o, SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for callback request entries.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestPrimaryCollection* wbn(SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestPrimaryCollection* o, SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for callback request entries.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestEntrySortableCollection* wbq(SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestEntrySortableCollection* o, SConfigStore.SPhoneClient.CMUserPhoneCallbackRequestEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for the SPhoneClient CMRedialItemEntry. Its body is identical to vsk, but its
	/// pointer type differs, so the two cannot be swapped at a call site.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMRedialItemEntry* wbt(SConfigStore.SPhoneClient.CMRedialItemEntry* o, SConfigStore.SPhoneClient.CMRedialItemEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for the SPhoneClient redial items.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMRedialItemPrimaryCollection* wbw(SConfigStore.SPhoneClient.CMRedialItemPrimaryCollection* o, SConfigStore.SPhoneClient.CMRedialItemPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for the SPhoneClient redial items.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMRedialItemEntrySortableCollection* wbz(SConfigStore.SPhoneClient.CMRedialItemEntrySortableCollection* o, SConfigStore.SPhoneClient.CMRedialItemEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Wrapper for CMUserNumberMappingViewEntry pointers.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserNumberMappingViewEntry* wcc(SConfigStore.SPhoneClient.CMUserNumberMappingViewEntry* o, SConfigStore.SPhoneClient.CMUserNumberMappingViewEntry* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Primary collection variant for user number mapping view entries.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserNumberMappingViewPrimaryCollection* wcf(SConfigStore.SPhoneClient.CMUserNumberMappingViewPrimaryCollection* o, SConfigStore.SPhoneClient.CMUserNumberMappingViewPrimaryCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

	/// <summary>
	/// Sortable collection variant for user number mapping view entries. Like every wrapper in this
	/// class, it returns o unchanged once amvz has finished.
	/// </summary>
	internal static unsafe SConfigStore.SPhoneClient.CMUserNumberMappingViewEntrySortableCollection* wci(SConfigStore.SPhoneClient.CMUserNumberMappingViewEntrySortableCollection* o, SConfigStore.SPhoneClient.CMUserNumberMappingViewEntrySortableCollection* r)
	{
		amvz((CMObject*)o, (CMObject*)r);
		return o;
	}

}

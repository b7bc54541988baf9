/*
 * Holds applicability, validation and value-setting rules for trunking system fields. Each rule is
 * bound by a HostNode attribute to the field it governs and decides from one or two sibling fields
 * in the same record. The applicability rules return a plain comparison or flag, so they follow
 * the sibling's current value with no other state. The two dynamic regrouping validators reject
 * the none entry only while regrouping is enabled, and the passive setter copies a reference value
 * from one field to another. Several rules test the same data profile selection, so choosing
 * data-disabled makes ASTRO OTAR, its dependent fields, Labtool and text messaging all
 * inapplicable at once.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using CPSErrorCodes = Pritatro.Common.CustomException.CPSErrorCodes;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass(ConstraintClassName.ASTRO25TrunkingSystem, ConstraintLevel.All)]
    public static class ASTRO25TrunkingSystem_Internal
    {
        #region ConTrkInCallRstTypeIsNotManual
        /// <summary>
        /// The ICUA auto reset time applies only while the reset type is anything but manual.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysFeaturesICUAAutoResetTimesec_A7515")]
        public static bool ConTrkInCallRstTypeIsNotManual(INode self)
        {
            INode sibling = self.GetSibling("TrkSysFeaturesICUAReset_A8249");
            return ((IListField)sibling).Value != TrkSysFeaturesICUAReset_A8249_Lov.ID_MANUAL.Key;
        }
        #endregion

        #region TrkSysIsDataEnabledAndTrkSysTypeIsASTRO25
        /// <summary>
        /// Both fields apply only when the data profile selection is not the data-disabled entry;
        /// the profile is a reference field, and its Value is compared with the list key.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysLabtoolEnable_A8669")]
        [HostNode(Actions.Applicable, "TrkSysFeaturesTextMessagingService_A9373")]
        public static bool ConTrkSysIsDataEnabledAndTrkSysTypeIsASTRO25(INode self)
        {
            INode sibling = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449");
            return ((IRefField)sibling).Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key;
        }
        #endregion

        #region TrkSysOTARadioAliasUpdateEnableIsApp
        /// <summary>
        /// The OTA radio alias update enable applies only when the OTA radio alias type is not
        /// disabled.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysFeaturesOTARadioAliasUpdateEnable_A43057")]
        public static bool ConTrkSysOTARadioAliasUpdateEnableIsApp_Internal(INode self)
        {
            INode sibling = self.GetSibling("TrkPerFeaturesOTARadioAliasType_42854");
            return ((IListField)sibling).Value != TrkPerFeaturesOTARadioAliasType_42854_Lov.ID_DISABLED.Key;
        }
        #endregion

        #region IsDynRegrDisabled
        /// <summary>
        /// Zone and channel apply only while the dynamic regrouping enable flag is set; the two
        /// validators below gate on the same flag.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysFeaturesZone_A9717")]
        [HostNode(Actions.Applicable, "TrkSysFeaturesChannel_A7647")]
        public static bool ConTrkSysDynRegrIsEnabled(INode self)
        {
            INode sibling = self.GetSibling("TrkSysFeaturesDynamicRegroupingEnable_A7969");
            return ((IBoolField)sibling).Value;
        }
        #endregion

        #region IsDynRegroupZoneValid
        /// <summary>
        /// Rejects the none entry for the zone while dynamic regrouping is enabled; with regrouping
        /// off, any value passes, none included.
        /// </summary>
        [HostNode(Actions.Valid_PrependValue, "TrkSysFeaturesZone_A9717")] 
        public static bool ConTrkSysDynRegroupZoneIsValid(INode self, string value)
        {
            INode sibling = self.GetSibling("TrkSysFeaturesDynamicRegroupingEnable_A7969");
            if (((IBoolField)sibling).Value)
            {
                if (value == TrkSysFeaturesZone_A9717_Lov.ID_NONE_1.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25_TRKSYSTEM_DYN_REGROUP_ZONE_EMPTY);
                    return false;
                }
            }
            return true;
        }
        # endregion

        #region IsDynRegroupChannelValid
        /// <summary>
        /// Channel counterpart of the zone check, with its own error code.
        /// </summary>
        [HostNode(Actions.Valid_PrependValue, "TrkSysFeaturesChannel_A7647")] 
        public static bool ConTrkSysDynRegroupChannelIsValid(INode self, string value)
        {
            INode sibling = self.GetSibling("TrkSysFeaturesDynamicRegroupingEnable_A7969");
            if (((IBoolField)sibling).Value)
            {
                if (value == TrkSysFeaturesChannel_A7647_Lov.ID_NONE_1.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25_TRKSYSTEM_DYN_REGROUP_CH_EMPTY);
                    return false;
                }
            }
            return true;
        }
        # endregion
        #region "TrkSysFeaturesTxTgrpAlertExpTimeAlias"

        /// <summary>
        /// Keeps the alert alias reference in step with the site alert list. It copies the site
        /// field's value, or writes the disabled key when the site field's current value has no
        /// selected record available. It returns nothing, so this setter never rejects a value.
        /// </summary>
        [HostNode(Actions.PassiveValueSetter, "SiteSelectableAlertAliasList_A42100")]
        public static void conSetTgrpAliasTxtRecRef(INode self)
        {
            IRefField iRefFieldHostNode = self as IRefField;
            IRefField iRefFieldSite = self.GetSibling("SiteSelectableAlertList_A42060") as IRefField;
            if (iRefFieldSite.isCurValueSelRecodUnAvailable)
            {
                iRefFieldHostNode.Value = SiteSelectableAlertList_A42060_Lov.ID_DISABLED.Key;
            }
            else
            {
                iRefFieldHostNode.Value = iRefFieldSite.Value;
            }

        }

        #endregion
        #region "TrkSysSecureMultikeyASTROOTARXOROTARTxSelect"
        /// <summary>
        /// ASTRO OTAR applies only when data is not disabled; ConDependOnTrkAstroOtar repeats this
        /// test, so its fields become inapplicable along with OTAR.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyASTROOTAR_A7494")]
        public static bool ConTrkAstroOtarAvailable(INode self)
        {
            INode iNodeDataProfileSelection = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449");

            return (((IRefField)iNodeDataProfileSelection).Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key);
        }
        #endregion
        #region "TrkSysSecureMultikeyFailsoftKeySelect"
        /// <summary>
        /// Each of the four secure key selects tagged 17.00.00 applies only when its own secure
        /// clear strapping sibling is set to something other than clear.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyFailsoftKeySelect_A8012")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConFailSoftSecureClearStrappingIsNotClear(INode self)
        {
            INode iNodeFailSoftClearStrapping = self.GetSibling("TrkSysSecureMultikeyFailsoftSecureClearStrapping_43479");
            return (((IListField)iNodeFailSoftClearStrapping).Value != TrkSysSecureMultikeyFailsoftSecureClearStrapping_43479_Lov.ID_CLEAR.Key);
        }
        #endregion
        #region "TrkSysSecureMultikeyPrivateCallKeySelect"
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyPrivateCallKeySelect_A8757")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConPrivateCallSecureClearStrappingIsNotClear(INode self)
        {
            INode iNodePrivateCallClearStrapping = self.GetSibling("TrkSysSecureMultikeyPrivateCallSecureClearStrapping_43477");
            return (((IListField)iNodePrivateCallClearStrapping).Value != TrkSysSecureMultikeyPrivateCallSecureClearStrapping_43477_Lov.ID_CLEAR.Key);
        }
        #endregion
        #region "TrkSysSecureMultikeyInterconnectKeySelect"
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyInterconnectKeySelect_A8298")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConInterconnectSecureClearStrappingIsNotClear(INode self)
        {
            INode iNodeInterconnectClearStrapping = self.GetSibling("TrkSysSecureMultikeyInterconnectSecureClearStrapping_43478");
            return (((IListField)iNodeInterconnectClearStrapping).Value != TrkSysSecureMultikeyInterconnectSecureClearStrapping_43478_Lov.ID_CLEAR.Key);
        }
        #endregion
        #region "TrkSysSecureMultikeyDynamicTalkgroupKeySelect"
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918")]
        [ProductCPVersion(Version = "17.00.00")]
        public static bool ConDynamnicSecureClearStrappingIsNotClear(INode self)
        {
            INode iNodeDynamicClearStrapping = self.GetSibling("TrkSysSecureMultikeyDynamicSecureClearStrapping_43489");
            return (((IListField)iNodeDynamicClearStrapping).Value != TrkSysSecureMultikeyDynamicSecureClearStrapping_43489_Lov.ID_CLEAR.Key);
        }
        #endregion

        #region "ConDynTlkGrpAndMultiKeyAndHWOrADPAndTrkSysTypeIsApco"
        /// <summary>
        /// This is a second applicability rule on the dynamic talkgroup key select, tied to the
        /// dynamic regrouping enable flag rather than to strapping.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyDynamicTalkgroupKeySelect_A7918")]

        public static bool ConDynTlkGrpAndMultiKeyAndHWOrADPAndTrkSysTypeIsApco(INode self)
        {
            INode iNodeFeatureDynRegroupEnable = self.GetSibling("TrkSysFeaturesDynamicRegroupingEnable_A7969");
            return (((IBoolField)iNodeFeatureDynRegroupEnable).Value);
        }
        #endregion

        #region "TrkSysSecureMultikeyKMFProfileIndex,TrkSysSecureMultikeyOTARTx"
        /// <summary>
        /// KMF profile index and OTAR Tx need both data enabled and the ASTRO OTAR flag set; for
        /// example, OTAR on with the data-disabled profile gives false.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyKMFProfileIndex_A8382")]
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyOTARTx_A8676")]
        public static bool ConDependOnTrkAstroOtar(INode self)
        {
            IBoolField iNodeASTROOTAR = self.GetSibling("TrkSysSecureMultikeyASTROOTAR_A7494") as IBoolField;
            INode iNodeDataProfileSelection = self.GetSibling("TrkSysGeneralDataProfileSelection_A19449");

            return (((IRefField)iNodeDataProfileSelection).Value != TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key && iNodeASTROOTAR.Value);
        }
        #endregion

        #region TrkSysSecureMultikeyVirtualPartnerKeySelectEnabled

        /// <summary>
        /// From 20.00.00, the virtual partner key select is inapplicable when its strapping is
        /// clear and applicable for any other strapping value.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysSecureMultikeyVirtualPartnerKeySelect_A43669")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool conTrkSysSecureMultikeyVirtualPartnerKeySelectDisbled(INode self)
        {
            IListField secureClrStrp = self.GetSibling("TrkSysSecureMultikeyVirtualPartnerSecureClearStrapping_A43670") as IListField;
            if (secureClrStrp.Value == TrkSysSecureMultikeyVirtualPartnerSecureClearStrapping_Lov.ID_CLEAR.Key)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}

/*
 * Holds the internal constraints of an ASTRO 25 fixed network equipment record, each reading only
 * the record itself or its sibling fields. Most rules key off the coverage type list. It decides
 * which of the RFSS fields, the site ID and the legacy key field are applicable, rejects options
 * that conflict with inter-WACN roaming, and picks the system key type. Other rules make TDMA
 * settings applicable only when the matching voice capability is on, and hold site and system IDs
 * to fixed ranges.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.ASKControl;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FixedNetworkEquipment", ConstraintLevel.Internal)]
    public static class ASTRO25FixedNetworkEquipment_Internal
    {
        [HostNode("Applicable", "TrkSysASTRO25EndF2TDMATransmitOnOutOfRange_A1394")]
        public static bool ConX2VoiceCapableIsEnabled(INode self)
        {
            // The F2 out-of-range transmit setting applies only while F2 voice capability is
            // checked.
            return ((IBoolField)self.GetSibling("TrkSysASTRO25F2VoiceCapable_A1395")).Value;
        }

        [HostNode("Applicable", "TrkSysASTRO25EndPhase2TDMATransmitOnOutOfRange_A37980")]
        public static bool ConTrkSysPhase2VoiceCapableIsEnable(INode self)
        {
            return ((IBoolField)self.GetSibling("TrkSysASTRO25Phase2VoiceCapable_A37972")).Value;
        }

        [HostNode("Applicable", "TrkSysDigitalF2TDMAFrameSyncBERThreshold_A1396")]
        public static bool ConIsTDMAFrameSyncBERThresholdApplicable(INode self)
        {
            IBoolField trkSysASTRO25Phase2VoiceCapable_A37972 = self.GetSibling("TrkSysASTRO25Phase2VoiceCapable_A37972") as IBoolField;
            IBoolField TrkSysASTRO25F2VoiceCapable_A1395 = self.GetSibling("TrkSysASTRO25F2VoiceCapable_A1395") as IBoolField;
            // The shared BER threshold applies when either TDMA voice capability is on, and is not
            // applicable only when both are off.
            return (trkSysASTRO25Phase2VoiceCapable_A37972.Value || TrkSysASTRO25F2VoiceCapable_A1395.Value);
        }

        [HostNode("Valid", "TrkSysGeneralSiteID_A9150")]
        public static bool conValidateSiteIDRangeBasedOnSystemType(INode self)
        {
            IIntegerField siteId = self as IIntegerField;
            // Accepts 1 to 254 inclusive, and the range is fixed and does not consult any system
            // type field. Both 0 and 255 fail, with no error code sent.
            if ((siteId.Value >= 1) && (siteId.Value <= 254))
            {
                return true;
            }
            return false;
        }

        [HostNode("Valid", "TrkSysGeneralSystemID_A9239")]
        public static bool conSetMaxForSystemIDBasedOnSystemType(INode self)
        {
            IIntegerField systemId = self as IIntegerField;
            // Accepts 1 to 4094 inclusive regardless of other fields, and a failing value returns
            // false without sending an error code.
            if ((systemId.Value >= 1) && (systemId.Value <= 4094))
            {
                return true;
            }
            return false;
        }

        [HostNode("Applicable", "TrkSysGeneralRFSSDebounceTimersec_A8979")]
        public static bool ConTrkSysCvgTypeIsSmartZoneAndOmniLink(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // The debounce timer applies to SmartZone OmniLink and to both WACN roaming types.
            return (trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key || trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key || trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key);
        }

        [HostNode("Applicable", "TrkSysGeneralRFSSID_A8980")]
        public static bool ConTrkSysCvgTypeNotSmartZoneOmniLink(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // This is the exact complement of the debounce rule above, so the RFSS ID and the
            // debounce timer are never applicable together.
            return (trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key && trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key && trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key);
        }

        [HostNode("Applicable", "TrkSysDigitalFDMAFrameSyncNIDBERThreshold_A8159")]
        public static bool ConTrkSysAmssSelIsSmartZone(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // Covers the same three types as the debounce rule, plus SmartZone_1.
            return (trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key || trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key ||
                trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key || trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key);
        }

        [HostNode("Applicable", "TrkSysGeneralSiteID_A9150")]
        public static bool ConAmssSelIsDisabled(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // The site ID applies only when the coverage type is disabled.
            return trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_DISABLED.Key;
        }

        [HostNode("Valid", "TrkSysASTRO25ValidateNACAgainstSystemID_A20608")]
        public static bool ConCoverTypeIsNotInterWACNAndNotNAC(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            IBoolField trkSysASTRO25ValidateNACAgainstSystemID_A20608 = self as IBoolField;
            // Here inter-WACN coverage blocks NAC validation, while the external rule of the same
            // name blocks it for intra-WACN coverage when DVRS is enabled.
            if (trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key &&
                trkSysASTRO25ValidateNACAgainstSystemID_A20608.Value == true)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_CANT_VERIFY_NAC_INTERWACN);
                return false;
            }
            return true;
        }

        [HostNode("Valid", "TrkSysASTRO25WUIDValiditySupport_A41483")]
        public static bool ConTrkSysTypeIsAstro25OrWUIDValidityIsUncheckedIfTypeII(INode self)
        {
            IBoolField wUIDValiditySupport = self as IBoolField;
            IListField trkSysGeneralCoverageType = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // This reduces to: valid unless the coverage type is inter-WACN roaming and WUID
            // validity is checked. Any other coverage type passes whatever the checkbox holds.
            if (trkSysGeneralCoverageType.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key || ((trkSysGeneralCoverageType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key) && !wUIDValiditySupport.Value))
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.ERR_RPT_TRKSYSTYPE_CANTALLOWWUIDVALIDITYCHECKEDIFTYPEII);
            return false;
        }

        [HostNode("Valid", "TrkSysASTRO25F2VoiceCapable_A1395")]
        public static bool ConIsMutualExclusiveWithInterWACNRoaming(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // An unchecked F2 voice flag always passes, and a checked one fails only under
            // inter-WACN roaming.
            if ((self as IBoolField).Value && trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_X2VOICEISNOTSUPPORT_INTERWACN);
                return false;
            }
            return true;
        }

        [HostNode("Applicable", "FNE_AllowLegacySoftwareKey_RMOnlyField")]
        public static bool ConIsAllowLegacySoftwareKeyApplicable(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // Not applicable only for intra-WACN roaming, the one coverage type that uses a WACN
            // key instead of a system key.
            return trkSysGeneralCoverageType_A7782.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key;
        }

        [HostNode("PassiveValueSetter", "TrkSysGeneralSystemKeyType_A38853")]
        public static void UpdateSystemKeyType(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            // Intra-WACN roaming maps to the WACN key type and every other coverage type to the
            // system key type. In the same case, the external system key present setter looks the
            // key up by home WACN ID.
            string systemKeyType = trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key ? TrkSysGeneralSystemKeyType_A38853_Lov.ID_WACNKEY.Key : TrkSysGeneralSystemKeyType_A38853_Lov.ID_SYSTEMKEY.Key;
            (self as IListField).Value = systemKeyType;
        }
    }
}

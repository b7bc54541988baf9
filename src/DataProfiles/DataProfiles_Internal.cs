/*
 * Internal constraints for a DataProfiles record. Each method is bound by HostNode to one or more
 * of the record's fields and a state: Applicable, Editable, Valid, Valid_ItemValue, Visible or
 * PassiveValueSetter. Most decisions hinge on the sibling data profile type (Trunking, Trunking
 * Broadband, Conventional Broadband, Broadband Only). Some also depend on whether the port list
 * selection is prepended or the VPN strapping is Secure. Valid checks report a CPSErrorCodes value
 * on the node before returning false, and the two PassiveValueSetter methods write into fields,
 * mirroring each other to keep the LTE enabled flag and the broadband source consistent.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("DataProfiles", ConstraintLevel.internalConstraint)]
    public static class DataProfiles_Internal
    {
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Applicable", "QueueDwellTimerSec_42015")]
        [HostNode("Applicable", "AllowEnhancedDataToBeSentOnClassicDataChannel_42014")]
        public static bool conEnhancedDataApplicable(INode self)
        {
            // The queue dwell timer and the classic-channel enhanced data option share this rule:
            // applicable only for a Trunking profile whose port list selection is not prepended.
            IListField dataProfTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IRefField portListField = self.GetSibling("DatProFeaturesPortListSelection_A42011") as IRefField;

            return dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                && portListField.IsValuePrepend == false;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "QueueDwellTimerSec_42015")]
        [HostNode("Applicable", "AllowEnhancedDataToBeSentOnClassicDataChannel_42014")]
        public static bool conEnhancedDataApplicable_7145(INode self)
        {

            IListField dataProfTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IRefField portListField = self.GetSibling("DatProFeaturesPortListSelection_A42011") as IRefField;

            // Same rule with Trunking Broadband added to the accepted types.
            return (dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                    dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                && portListField.IsValuePrepend == false;
        }

        [ProductCPVersion(Product = ProductFamily.CPR, Version = "14.00.00")]
        [HostNode("Editable", "DataProfLTEEnabled_A42075")]
        public static bool IsLTEEnableEditable(INode self)
        {
            // Unconditionally false, so the LTE enabled flag is not editable for the CPR product
            // family under this version tag. Its value is still written by conSynLTEEnable from
            // the broadband source.
            return false;
        }

        [ProductCPVersion(Version = "-15.00.00")]
        [HostNode("Valid", "DataProfLTEEnabled_A42075")]
        public static bool conDataProfileTypeIsConFNE(INode self)
        {
            IListField dataProfileTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IBoolField lteEnabled = self.GetSibling("DataProfLTEEnabled_A42075") as IBoolField;

            // Any of the three broadband types requires LTE enabled. For example, Broadband Only
            // with LTE off fails with ERR_DATAPROF_BROADBAND_INVALID_FNE_3, while Trunking passes
            // whatever the flag.
            if (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key
               || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key
               || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                if (!lteEnabled.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_BROADBAND_INVALID_FNE_3);
                    return false;
                }
            }

            return true;
        }

        [HostNode("Applicable", "DataProfLTEEnabled_A42075")]
        public static bool ConDataProfLTEApp(INode self)
        {
            IListField dataProfileTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            // The LTE flag is applicable for exactly the three broadband types that
            // conDataProfileTypeIsConFNE constrains.
            return dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key
               || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key
               || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid", "DataWideGeneralNATEnable_A38866")]
        public static bool ConDataProfNATEableValid(INode self)
        {
            IListField dataProfileTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IBoolField natEnabled = self.GetSibling("DataWideGeneralNATEnable_A38866") as IBoolField;

            // Only Conventional Broadband and Broadband Only demand NAT enabled. Trunking
            // Broadband is not in this list, so it passes with NAT off.
            if (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key
                || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                if (!natEnabled.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_BROADBAND_INVALID_FNE_4);
                    return false;
                }
            }

            return true;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "DatProFeaturesPADMode_A20536")]
        public static bool ConDataProfPADModeValid(INode self, string inputValue)
        {
            IListField dataProfileTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;

            if (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key
               || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key
               || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                // For a broadband type the proposed PAD mode must be Disabled, and any other value
                // raises ERR_DATAPROF_BROADBAND_INVALID_PAD. Non-broadband types accept every
                // value.
                if (inputValue != DatProFeaturesPADMode_A20536_Lov.ID_DISABLED.Key)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_BROADBAND_INVALID_PAD);
                    return false;
                }
            }

            return true;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Visible", "DatProFeaturesPADMode_A20536")]
        [HostNode("Visible", "DatProFeaturesStartSequence_A20537")]
        [HostNode("Visible", "DatProFeaturesStopSequence_A20538")]
        [HostNode("Visible", "DatProFeaturesEscapeSequence_A20539")]
        [HostNode("Visible", "DatProFeaturesReceiveIdleTimeOut_A20540")]
        [HostNode("Visible", "DatProFeaturesTransmissionInhibitValue_A20541")]
        [HostNode("Visible", "DatProFeaturesMaximumBufferThreshold_A20542")]
        [HostNode("Visible", "DatProFeaturesDestinationAddress_A20543")]
        [HostNode("Visible", "DatProFeaturesDestinationPort_A20544")]
        public static bool ConDataProfPADModeVisible(INode self)
        {
            IListField dataProfileTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField padModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;

            // The PAD fields are hidden only for Broadband Only with PAD mode Disabled. Every
            // other type, or Broadband Only with PAD set, leaves them visible, since the ternary
            // is simply the negation of the condition.
            return dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key
                && padModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_DISABLED.Key
                     ? false
                     : true;
        }

        [HostNode("Applicable", "DataProfVPNGatewayIPAddress_A42079")]
        [HostNode("Applicable", "DataProfVPNMessageRetransmissionTime_A42209")]
        [HostNode("Applicable", "DataProfVPNMessageRetransmissionAttempts_A42210")]
        [HostNode("Applicable", "DataProfVPNDeadPeerDetectionInterval_A42211")]
        [HostNode("Applicable", "DataProfVPNRekeyMargin_A42212")]
        [HostNode("Applicable", "DataProfVPNRekeyAttempts_A42213")]
        [HostNode("Applicable", "DataProfVPNKeySelection_42280")]
        public static bool ConDataProfVPNGatewayIPApp(INode self)
        {
            IListField VPNSecClrStrp = self.GetSibling("DataProfVPNSecClrStrp_A42120") as IListField;

            IListField dataProfTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;

            // The VPN settings apply when the strapping is Secure and the type is one of the three
            // broadband types. The strapping field itself is applicable for exactly those types.
            return VPNSecClrStrp.Value == DataProfVPNSecClrStrp_A42120_Lov.ID_SECURE.Key
                && (dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key
                   || dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key
                   || dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key);
        }

        [HostNode("Applicable", "DataProfVPNSecClrStrp_A42120")]
        public static bool ConDataProfVPNSecureClearStrappingApp(INode self)
        {
            IListField dataProfTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;

            return (dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key
                || dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key
                || dataProfTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key);
        }

        [HostNode("Valid", "DataProfVPNGatewayIPAddress_A42079")]
        public static bool ConVPNGatewayIPAddrValid(INode self)
        {
            IStrField gatewayIPAddress = self.GetSibling("DataProfVPNGatewayIPAddress_A42079") as IStrField;

            CommonErrorCode retCode = CommonErrorCode.GEN_UNEXPECTED_ERROR;

            // The format is checked first, then that the address is non-zero. Both failures report
            // the same ERR_RANGE_CHECK code, so a malformed address and an all-zero one produce
            // the same error.
            if (!SharedUtility.Utility.ValidateIPFormat(gatewayIPAddress.Value, out retCode))
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RANGE_CHECK);
                return false;
            }
            if (!Utility.ConstraintUtility.IPAddressIsNotZero(gatewayIPAddress.Value))
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RANGE_CHECK);
                return false;
            }
            return true;
        }


        [HostNode("PassiveValueSetter", "DataProfLTEEnabled_A42075")]
        public static void conSynLTEEnable(INode self)
        {
            // The broadband source is looked up on the parent record. If that record has no such
            // field, the LTE flag is left unchanged.
            IListField dataProfType = (self.Parent as IRecord).GetField("DataProfBroadbandSource_A42858") as IListField;
            if (dataProfType != null)
            {
                // LTE enabled becomes true only for Internal LTE Modem. Every other source,
                // including External Data Modem USB, sets it false.
                if (dataProfType.Value == DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key)
                {
                    (self as IBoolField).Value = true;
                }
                else
                {
                    (self as IBoolField).Value = false;
                }
            }
        }

        [HostNode("PassiveValueSetter", "DataProfBroadbandSource_A42858")]
        public static void conSynBroadbandSource(INode self)
        {
            // Inverse of conSynLTEEnable: here the LTE flag drives the source. When the flag field
            // is absent nothing changes.
            IBoolField dataProfType = (self.Parent as IRecord).GetField("DataProfLTEEnabled_A42075") as IBoolField;
            IListField hostField = self as IListField;
            if (dataProfType != null)
            {
                if (dataProfType.Value)
                {
                    // With LTE on, an Internal LTE Modem source is kept and the method returns
                    // early. Any other source is overwritten with Internal LTE Modem.
                    if (hostField.Value == DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key)
                    {
                        return;
                    }
                    else
                    {
                        ((IListField)self).Value = DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key;
                    }

                }
                // With LTE off, Disabled and External Data Modem USB are kept. Anything else, such
                // as Internal LTE Modem, is reset to Disabled, which makes conSynLTEEnable derive
                // false again.
                if (!dataProfType.Value)
                {
                    if (hostField.Value != DataProfBroadbandSource_A42858_Lov.ID_DISABLED.Key
                       && hostField.Value != DataProfBroadbandSource_A42858_Lov.ID_EXTERNALDATAMODEMUSB.Key)
                    {
                        hostField.Value = DataProfBroadbandSource_A42858_Lov.ID_DISABLED.Key;
                    }
                }
            }
        }

        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("Visible", "DatProSendDataDurEmerHangtime_A43103")]
        public static bool ConSendDataDurEmerHangtimeIsVisible(INode self)
        {
            IListField dataProfileTypeField = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            // Visibility and applicability of the hangtime field are decided separately: it is
            // visible for Trunking and Trunking Broadband, and applicable whenever the port list
            // selection is not prepended, whatever the type.
            return (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                    || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key);
        }

        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("Applicable", "DatProSendDataDurEmerHangtime_A43103")]
        public static bool ConSendDataDurEmerHangtimeIsApplicable(INode self)
        {
            // Unlike the visibility rule, this test ignores the profile type.
            IRefField portListField = self.GetSibling("DatProFeaturesPortListSelection_A42011") as IRefField;
            return portListField.IsValuePrepend == false;
        }


    }
}

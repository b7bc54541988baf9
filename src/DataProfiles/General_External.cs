/*
 * Supplies constraint callbacks for the general fields of a data profile: one applicability rule,
 * one validity rule and one value setter, each bound to host nodes through attributes. The
 * validity rule comes in two variants, tagged with different ProductCPVersion values. Each variant
 * collects sibling, radio-wide and current-radio field values and converts two list keys to shared
 * enum values with the ConverttoSharedType helpers. It then runs the shared validators and, when
 * one fails, maps the error code to one of two CPS errors. The value setter copies peer IP
 * assignment types from the first DataWide record into a data profile record.
 */
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;

using ASTRO.RadioFeatures.Consts;
using SharedUtility;
namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("DataProfiles", ConstraintLevel.General_External)]
    public static class General_External
    {
        /// <summary>
        /// The three Bluetooth DUN address fields apply only while Bluetooth is enabled radio-wide,
        /// as read from the first RadioWide record.
        /// </summary>
        [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddress_A41127")]
        [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
        [HostNode("Applicable", "DataProfilesGeneralBTDUNSUIPAddress_A41126")]
        [ReferSet("RadioWide")]
        [ReferSet("Radios")]
        public static bool ConDataProBTDUNPeerIPAddressesIsApplicable_External(INode self)
        {
            IRecord wideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // The as-cast gives null when the field is not a bool field, and Value is read without
            // a check, so this field must exist as a bool field.
            IBoolField bluetoothRadioWide = wideRec.GetField(RadioFeatures.Consts.RadWideBluetoothBluetoothEnable_A37028.NAME) as IBoolField;
            return bluetoothRadioWide.Value;
        }

        /// <summary>
        /// Validates the subscriber air interface IP of a data profile for the version tagged
        /// "-12.00.00". It differs from the _7145 variant only in that it checks the conventional
        /// profile type alone.
        /// </summary>
        [HostNode("Valid", "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220")]
        [ReferSet("RadioWide")]
        [ReferSet("Radios")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "-12.00.00")]
        public static bool ConEnsureSubscriberAirInterfaceIPAddressDifferentIpAddress(INode self)
        {
            IRecord wideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // The current radio record supplies the data-wide subscriber and peer IP #1 values,
            // while GetSibling reads the other fields from the same record as self.
            IRecord curRadioRec = self.Document.CurRadio as IRecord;
            bool bluetoothRadioWide = (wideRec.GetField(RadioFeatures.Consts.RadWideBluetoothBluetoothEnable_A37028.NAME) as IBoolField).Value;
            // Every GetSibling result is dereferenced later without a null check, so self must sit
            // in a record that also holds the auto-generate, NAT, packet data mode, Bluetooth DUN
            // and ARS fields.
            IBoolField autoGenIPAddress = self.GetSibling(RadioFeatures.Consts.DataProfGeneralAutoGenerateIPAddress_A19320.NAME) as IBoolField;
            IListField datProType = self.GetSibling(RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320.NAME) as IListField;
            IBoolField radWideNATEnable = self.GetSibling(RadioFeatures.Consts.DataWideGeneralNATEnable_A38866.NAME) as IBoolField;
            IListField radProPacketDataMode = self.GetSibling(RadioFeatures.Consts.DataProfGeneralPacketDataMode_A8689.NAME) as IListField;
            IListField radPortBluetoothDUNPeerIPAssignmentType = self.GetSibling(RadioFeatures.Consts.DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128.NAME) as IListField;
            IStrField radProSubsNetIpaddrField = self.GetSibling(RadioFeatures.Consts.DataProfGeneralSubscriberAirInterfaceIPAddress_A9220.NAME) as IStrField;
            IStrField radPortBTDUNPeerIPField = self.GetSibling(RadioFeatures.Consts.DataProfilesGeneralBTDUNPeerIPAddress_A41127.NAME) as IStrField;
            IStrField radPortBTDUNSubsIPField = self.GetSibling(RadioFeatures.Consts.DataProfilesGeneralBTDUNSUIPAddress_A41126.NAME) as IStrField;
            IStrField radProsSubsIPField = self.GetSibling(RadioFeatures.Consts.DataProfGeneralSubscriberIPAddress_A21157.NAME) as IStrField;
            IStrField radProMobileComputerIP = self.GetSibling(RadioFeatures.Consts.DataProfGeneralMobileComputerIPAddress_A8523.NAME) as IStrField;
            IStrField SubscriberIPAddress1 = curRadioRec.GetField(RadioFeatures.Consts.DataWideGeneralSubscriberIPAddress1_A9222.NAME) as IStrField;
            IStrField PeerIPAddress1 = curRadioRec.GetField(RadioFeatures.Consts.DataWideGeneralPeerIPAddress1_A8524.NAME) as IStrField;
            IListField radProAstroSystemARSMode = self.GetSibling(RadioFeatures.Consts.DataProfFeaturesARSMode_A7465.NAME) as IListField;
            IStrField curDataProARSAddress = self.GetSibling(RadioFeatures.Consts.DataProfFeaturesAutomaticRegistrationServerAddress_A7524.NAME) as IStrField;
            // Starts as None. Each validator that runs writes it through its out parameter, so
            // after a failure it holds the code from the validator that failed.
            Pritatro.Common.CustomException.CommonErrorCode error = Pritatro.Common.CustomException.CommonErrorCode.None;

            // List keys become the shared enum types that the SharedUtility validators expect. See
            // the helpers below for how unknown keys fall back.
            Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType currentAssignmentType = ConverttoSharedType_A41128(radPortBluetoothDUNPeerIPAssignmentType.Value);
            Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode dataProfileARSMode = ConverttoSharedType_A7465(radProAstroSystemARSMode.Value);
            // The address is checked only when it is entered by hand (auto-generate off), the
            // profile is conventional, and NAT is not combined with FNE packet data mode. The four
            // checks then run in order: Bluetooth DUN addresses, serial link 1 profile addresses,
            // IP format, then data-wide addresses with ARS. The || chain stops at the first
            // failure. Example: if the Bluetooth check fails, the other three never run and error
            // keeps the Bluetooth code.
            if (!autoGenIPAddress.Value &&
                datProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key &&
                !(radWideNATEnable.Value && radProPacketDataMode.Value == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key) &&
                    (!SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileAirInterfaceIP_BT(bluetoothRadioWide, currentAssignmentType, radProSubsNetIpaddrField.Value, radPortBTDUNPeerIPField.Value, radPortBTDUNSubsIPField.Value, out error) ||
                    !SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileAirInterfaceIP_DataPrf_SerialLink1(radProSubsNetIpaddrField.Value, radProsSubsIPField.Value, radProMobileComputerIP.Value, out error) ||
                    !SharedUtility.Utility.ValidateIPFormat(radProSubsNetIpaddrField.Value, out error) ||
                    !SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileAirInterfaceIP_DataWide_SerialLink1(radProSubsNetIpaddrField.Value, SubscriberIPAddress1.Value, PeerIPAddress1.Value, curDataProARSAddress.Value, dataProfileARSMode, out error)))
            {
                // Reports the error on self before returning false, because the caller gets only
                // the bool.
                General_External.ConverttoCPSErrorCode_ConEnsureSubscriberAirInterfaceIPAddressDifferentIpAddress(self, error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as the method above, tagged "12.00.00", except that conventional broadband
        /// profiles are checked too.
        /// </summary>
        [HostNode("Valid", "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220")]
        [ReferSet("RadioWide")]
        [ReferSet("Radios")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "12.00.00")]
        public static bool ConEnsureSubscriberAirInterfaceIPAddressDifferentIpAddress_7145(INode self)
        {
            IRecord wideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            IRecord curRadioRec = self.Document.CurRadio as IRecord;
            bool bluetoothRadioWide = (wideRec.GetField(RadioFeatures.Consts.RadWideBluetoothBluetoothEnable_A37028.NAME) as IBoolField).Value;
            IBoolField autoGenIPAddress = self.GetSibling(RadioFeatures.Consts.DataProfGeneralAutoGenerateIPAddress_A19320.NAME) as IBoolField;
            IListField datProType = self.GetSibling(RadioFeatures.Consts.DataProfGeneralDataProfileType_A21320.NAME) as IListField;
            IBoolField radWideNATEnable = self.GetSibling(RadioFeatures.Consts.DataWideGeneralNATEnable_A38866.NAME) as IBoolField;
            IListField radProPacketDataMode = self.GetSibling(RadioFeatures.Consts.DataProfGeneralPacketDataMode_A8689.NAME) as IListField;
            IListField radPortBluetoothDUNPeerIPAssignmentType = self.GetSibling(RadioFeatures.Consts.DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128.NAME) as IListField;
            IStrField radProSubsNetIpaddrField = self.GetSibling(RadioFeatures.Consts.DataProfGeneralSubscriberAirInterfaceIPAddress_A9220.NAME) as IStrField;
            IStrField radPortBTDUNPeerIPField = self.GetSibling(RadioFeatures.Consts.DataProfilesGeneralBTDUNPeerIPAddress_A41127.NAME) as IStrField;
            IStrField radPortBTDUNSubsIPField = self.GetSibling(RadioFeatures.Consts.DataProfilesGeneralBTDUNSUIPAddress_A41126.NAME) as IStrField;
            IStrField radProsSubsIPField = self.GetSibling(RadioFeatures.Consts.DataProfGeneralSubscriberIPAddress_A21157.NAME) as IStrField;
            IStrField radProMobileComputerIP = self.GetSibling(RadioFeatures.Consts.DataProfGeneralMobileComputerIPAddress_A8523.NAME) as IStrField;
            IStrField SubscriberIPAddress1 = curRadioRec.GetField(RadioFeatures.Consts.DataWideGeneralSubscriberIPAddress1_A9222.NAME) as IStrField;
            IStrField PeerIPAddress1 = curRadioRec.GetField(RadioFeatures.Consts.DataWideGeneralPeerIPAddress1_A8524.NAME) as IStrField;
            IListField radProAstroSystemARSMode = self.GetSibling(RadioFeatures.Consts.DataProfFeaturesARSMode_A7465.NAME) as IListField;
            IStrField curDataProARSAddress = self.GetSibling(RadioFeatures.Consts.DataProfFeaturesAutomaticRegistrationServerAddress_A7524.NAME) as IStrField;
            Pritatro.Common.CustomException.CommonErrorCode error = Pritatro.Common.CustomException.CommonErrorCode.None;

            Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType currentAssignmentType = ConverttoSharedType_A41128(radPortBluetoothDUNPeerIPAssignmentType.Value);
            Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode dataProfileARSMode = ConverttoSharedType_A7465(radProAstroSystemARSMode.Value);
            // The gating and check order match the earlier variant, with ID_CONVENTIONALBROADBAND
            // added to the profile types that are validated.
            if (!autoGenIPAddress.Value &&
                (datProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                datProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key) &&
                !(radWideNATEnable.Value && radProPacketDataMode.Value == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key) &&
                    (!SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileAirInterfaceIP_BT(bluetoothRadioWide, currentAssignmentType, radProSubsNetIpaddrField.Value, radPortBTDUNPeerIPField.Value, radPortBTDUNSubsIPField.Value, out error) ||
                     !SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileAirInterfaceIP_DataPrf_SerialLink1(radProSubsNetIpaddrField.Value, radProsSubsIPField.Value, radProMobileComputerIP.Value, out error) ||
                    !SharedUtility.Utility.ValidateIPFormat(radProSubsNetIpaddrField.Value, out error) ||
                    !SharedUtility.SharedConstrains.SharedCon_ValidateDataProfileAirInterfaceIP_DataWide_SerialLink1(radProSubsNetIpaddrField.Value, SubscriberIPAddress1.Value, PeerIPAddress1.Value, curDataProARSAddress.Value, dataProfileARSMode, out error)))
            {
                General_External.ConverttoCPSErrorCode_ConEnsureSubscriberAirInterfaceIPAddressDifferentIpAddress(self, error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the BT DUN peer IP assignment type list key to the shared enum. A key that matches
        /// neither DYNAMIC nor STATIC, null included, falls back to STATIC.
        /// </summary>
        internal static Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType ConverttoSharedType_A41128(string listAssignmentType)
        {
            if (listAssignmentType == Consts.DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128_Lov.ID_DYNAMIC.Key)
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType.DYNAMIC;
            }
            else if (listAssignmentType == Consts.DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128_Lov.ID_STATIC.Key)
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType.STATIC;
            }
            else
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType.STATIC;
            }
        }

        /// <summary>
        /// Maps the ARS mode list key to the shared enum by comparing it with four known keys. Any
        /// other key falls through to DISABLED.
        /// </summary>
        internal static Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode ConverttoSharedType_A7465(string listAstroSystemARSMode)
        {
            if (listAstroSystemARSMode == Consts.DataProfFeaturesARSMode_A7465_Lov.ID_SERVER.Key)
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode.SERVER;
            }
            else if (listAstroSystemARSMode == Consts.DataProfFeaturesARSMode_A7465_Lov.ID_NONSERVER.Key)
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode.NONSERVER;
            }
            else if (listAstroSystemARSMode == Consts.DataProfFeaturesARSMode_A7465_Lov.ID_DISABLED.Key)
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode.DISABLED;
            }
            else if (listAstroSystemARSMode == Consts.DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
            {
                return Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode.ENHANCEDSERVER;
            }

            return Pritatro.CommonCPS.Server.CommonDBConstants.AstroSystemARSMode.DISABLED;
        }

        /// <summary>
        /// Reduces the shared validator error to one of two CPS errors. The seven address-collision
        /// codes listed below become DataProfGeneralSubscriberAirInteSameAsDataPro. Every other
        /// code, None included, becomes DataProfGeneralSubscriberAirInteSameAsBlueADial.
        /// </summary>
        internal static void ConverttoCPSErrorCode_ConEnsureSubscriberAirInterfaceIPAddressDifferentIpAddress(INode self, Pritatro.Common.CustomException.CommonErrorCode error)
        {
            if (error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressNotUnique ||
                error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressSameAsEIPAddress ||
                error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressSameAsPortPeerIPAddress ||
                error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressSameAsPortSubscriberIPAddress ||
                error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressSameAsPeerIPAddress ||
                error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressSameAsSubscriberIPAddress ||
                error == Pritatro.Common.CustomException.CommonErrorCode.IPAddressSameAsMobileComputerIPAddress)
            {
                self.SendInvalidError(CPSErrorCodes.DataProfGeneralSubscriberAirInteSameAsDataPro);
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.DataProfGeneralSubscriberAirInteSameAsBlueADial);
            }
        }

        /// <summary>
        /// Runs on a data profile record when a watched field changes. self is cast directly to
        /// IRecord, so it must be the record itself and not one of its fields.
        /// </summary>
        [HostNode("ActiveValueSetter", "Record")]
        [ReferSet("DataWide", Optional = true)]
        public static void conSetDataPrfPeerIpSubIpPeerIpAssignTypeValue(INode self, INode trigger)
        {
            IRecord dataProfile = (IRecord)self;
            string dataProfileType = ((IListField)dataProfile.GetField(DataProfGeneralDataProfileType_A21320.NAME)).Value;
            IListField peerIPAssignmentTypeField = (IListField)dataProfile.GetField(DataWideGeneralPeerIPAddressAssignmentType_A22263.NAME);
            IListField BTDUNPeerIPAssignmentTypeField = (IListField)dataProfile.GetField(DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128.NAME);
            IRecSet wideSet = self.GetRecSetOfTopLevel("DataWide");
            // DataWide is optional, so a missing or empty set leaves wideRec null and the method
            // returns without writing anything.
            IRecord wideRec = wideSet != null && wideSet.TotalNum > 0 ? wideSet[0] : null;
            if (wideRec == null)
            {
                return;
            }
            // Both wide values come from the first DataWide record and are read before the trigger
            // is examined.
            string wideIPAssignmentTypeField = ((IListField)wideRec.GetField(DataWideGeneralPeerIPAddressAssignmentType1_A22376.NAME)).Value;
            string wideBTDUNPeerIPAssignmentTypeField = ((IListField)wideRec.GetField(DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124.NAME)).Value;
            // With no trigger nothing is written. Each trigger name below is tested in its own if.
            if (trigger != null)
            {
                //trigger: "DataProfGeneralDataProfileType_A21320"
                if (trigger.Name == Consts.DataProfGeneralDataProfileType_A21320.NAME)
                {
                    // When the profile type changes to trunking or trunking broadband, both wide
                    // assignment types are copied into the profile. Any other type resets both
                    // fields to DefaultOriginal, so switching from trunking to conventional drops
                    // the copied wide values.
                    if (dataProfileType == Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                        dataProfileType == Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                    {
                        peerIPAssignmentTypeField.Value = wideIPAssignmentTypeField;
                        BTDUNPeerIPAssignmentTypeField.Value = wideBTDUNPeerIPAssignmentTypeField;
                    }
                    else
                    {
                        peerIPAssignmentTypeField.Value = peerIPAssignmentTypeField.DefaultOriginal;
                        BTDUNPeerIPAssignmentTypeField.Value = BTDUNPeerIPAssignmentTypeField.DefaultOriginal;
                    }
                }
                //trigger: "DataWideGeneralPeerIPAddressAssignmentType1_A22376"
                if (trigger.Name == Consts.DataWideGeneralPeerIPAddressAssignmentType1_A22376.NAME)
                {
                    // A change of the wide peer IP assignment type reaches only trunking and
                    // trunking broadband profiles. Other profiles keep their own value.
                    if (dataProfileType == Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                        dataProfileType == Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                    {
                        peerIPAssignmentTypeField.Value = wideIPAssignmentTypeField;
                    }
                }
                if (trigger.Name == Consts.DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124.NAME)
                {
                    // A change of the wide BT DUN assignment type works the same way, updating
                    // only BTDUNPeerIPAssignmentTypeField for trunking-type profiles.
                    if (dataProfileType == Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                        dataProfileType == Consts.DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                    {
                        BTDUNPeerIPAssignmentTypeField.Value = wideBTDUNPeerIPAssignmentTypeField;
                    }
                }
            }
        }
    }
}

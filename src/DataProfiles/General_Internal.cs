/*
 * Rule predicates for the data profile settings of a radio configuration. Each public static
 * method is bound by HostNode attributes to one or more named fields and a rule kind (Visible,
 * Applicable, Editable, Valid_ItemValue or PassiveValueSetter), and it decides that rule from the
 * current values of sibling fields read through self.GetSibling. Most rules come in pairs with
 * different ProductCPVersion attributes, and the _7145 member of each pair also accepts the
 * broadband profile types next to plain conventional or trunking. The Bluetooth and peer-IP rules
 * turn raw list keys into shared enum values with two private converters and pass the decision to
 * SharedUtility.SharedConstrains. The class has no fields, and its only write is the NAT Enable
 * setter, whose value several other rules here read back.
 */
#region PolicyCheckClass

using System;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using ASTRO.RadioFeatures.Consts;


namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    /// <summary>
    /// The attribute registers every method below under the DataProfiles settings at the Internal
    /// constraint level, so the host finds these rules by attribute and not by direct calls.
    /// </summary>
    [ConstraintSettingClass("DataProfiles", ConstraintLevel.Internal)]
    public static class General_Internal
    {
        #region [DataProfList]
        #region [DataProfile/General]
        #region applicable
        /// <summary>
        /// One predicate drives the Visible rule of five fields at once, so changing its logic
        /// changes all five; the paired _7145 rule below lists NAT Enable under none of its
        /// attributes.
        /// </summary>
        [HostNode("Visible", "DataProfGeneralDataScanPreambleLength_A7798")]
        [HostNode("Visible", "DataProfGeneralPacketDataMode_A8689")]
        [HostNode("Visible", "DataWideGeneralNATEnable_A38866")]
        [HostNode("Visible", "DataProfGeneralAutoGenerateIPAddress_A19320")]
        [HostNode("Visible", "DataProfGeneralAutoGenerateTargetIPAddress_A41697")]

        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConDataProfileTypeIsConventional(INode self)
        {
            // Casting through IField and then IListField yields the same list field; if the
            // sibling is missing or of another type, the as casts give null and reading Value
            // throws NullReferenceException.
            return ((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IField) as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key;
        }
        /// <summary>
        /// Same host fields as the rule above except NAT Enable, but conventional broadband
        /// profiles now count as conventional too.
        /// </summary>
        [HostNode("Visible", "DataProfGeneralDataScanPreambleLength_A7798")]
        [HostNode("Visible", "DataProfGeneralPacketDataMode_A8689")]
        [HostNode("Visible", "DataProfGeneralAutoGenerateIPAddress_A19320")]
        [HostNode("Visible", "DataProfGeneralAutoGenerateTargetIPAddress_A41697")]

        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDataProfileTypeIsConventional_7145(INode self)
        {
            IField Type = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IField;
            // True for profile type conventional or conventional broadband; trunking, trunking
            // broadband and broadband only give false.
            return ((Type as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                (Type as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key);
        }

        /// <summary>
        /// This predicate serves as both the Visible and the Applicable rule of the RX voice
        /// interrupts data field, so both states follow the profile type together.
        /// </summary>
        [HostNode("Visible", "TrkSysLabtoolRxVoiceInterruptsData_A9043")]
        [HostNode("Visible", "DataConigurationDataProfilePacketDataRegistrationVersion_A36210")]
        [HostNode("Visible", "DataConfigDataProfContextActivationHoldoffTime_A36551")]
        [HostNode("Visible", "DataConfigDataProfRandomHoldOffTime_A36552")]
        [HostNode("Applicable", "TrkSysLabtoolRxVoiceInterruptsData_A9043")]
        [HostNode("Visible", "DataConfigDataProfIPHeaderCompressionEnable_A36190")]

        [ProductCPVersion(Version = "-12.00.00")]
        public static bool conTrkSysTypeIsTrunking(INode self)
        {
            // Only the plain trunking key counts here; the _7145 rule below widens it to trunking
            // broadband.
            return ((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key);
        }
        /// <summary>
        /// Extends the rule set above with the priority scan interrupts and intersystem data fields
        /// and accepts both trunking keys.
        /// </summary>
        [HostNode("Visible", "TrkSysLabtoolRxVoiceInterruptsData_A9043")]
        [HostNode("Visible", "PriorityScanRxVoiceInterruptsData_A42590")]
        [HostNode("Visible", "DataConigurationDataProfilePacketDataRegistrationVersion_A36210")]
        [HostNode("Visible", "DataConfigDataProfContextActivationHoldoffTime_A36551")]
        [HostNode("Visible", "DataConfigDataProfRandomHoldOffTime_A36552")]
        [HostNode("Applicable", "TrkSysLabtoolRxVoiceInterruptsData_A9043")]
        [HostNode("Visible", "DataConfigDataProfIPHeaderCompressionEnable_A36190")]
        [HostNode("Visible", "DataConfigDataProfIntersystemData_A42381")]

        [ProductCPVersion(Version = "12.00.00")]
        public static bool conTrkSysTypeIsTrunking_7145(INode self)
        {
            IListField Type = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            // Example: trunking broadband gives true here but false in the rule above, so the
            // choice of rule by version decides whether these fields show.
            return ((Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) ||
                (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key));
        }

        /// <summary>
        /// The priority scan interrupts field is applicable only when RX voice interrupts data is
        /// on and the profile is trunking or trunking broadband; this rule carries no
        /// ProductCPVersion attribute.
        /// </summary>
        [HostNode("Applicable", "PriorityScanRxVoiceInterruptsData_A42590")]
        public static bool conDataProfileTypeTrunkingAndRID(INode self)
        {
            IListField Type = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            // The && short-circuits, so the boolean sibling is read first and the type test is
            // skipped when it is false; a missing boolean sibling throws before the type is
            // checked.
            return (((self.GetSibling("TrkSysLabtoolRxVoiceInterruptsData_A9043") as IBoolField).Value) &&
                ((Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)||
                (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)));
        }

        /// <summary>
        /// IP header compression is applicable only when the profile is plain trunking and the
        /// packet data registration version is SNDCP v3.
        /// </summary>
        [HostNode("Applicable", "DataConfigDataProfIPHeaderCompressionEnable_A36190")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool conDataProfTypeIsTrkAndDataRegVerIsSNDCPv3(INode self)
        {
            IListField dataPacketDataRegVer = (self.GetSibling("DataConigurationDataProfilePacketDataRegistrationVersion_A36210") as IListField);
            // Both conditions must hold; for example trunking with SNDCP v1 gives false.
            return ((((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value)
                == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
                && (dataPacketDataRegVer.Value) == DataConigurationDataProfilePacketDataRegistrationVersion_A36210_Lov.ID_SNDCPV3.Key);
        }

        /// <summary>
        /// Same rule, but trunking broadband profiles also qualify when the registration version is
        /// SNDCP v3.
        /// </summary>
        [HostNode("Applicable", "DataConfigDataProfIPHeaderCompressionEnable_A36190")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool conDataProfTypeIsTrkAndDataRegVerIsSNDCPv3_7145(INode self)
        {
            IListField packDataRegVer = self.GetSibling("DataConigurationDataProfilePacketDataRegistrationVersion_A36210") as IListField;
            IListField Type = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;

            return (((Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) ||
                    (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key))
                && (packDataRegVer.Value == DataConigurationDataProfilePacketDataRegistrationVersion_A36210_Lov.ID_SNDCPV3.Key));
        }

        /// <summary>
        /// NAT Enable is applicable only for a conventional profile whose packet data mode is FNE;
        /// Repeated or Direct modes make it not applicable.
        /// </summary>
        [HostNode("Applicable", "DataWideGeneralNATEnable_A38866")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConNATEableAvaliable(INode self)
        {
            IListField PacketDataMode = (self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField);
            // The if with return true and return false amounts to returning the combined
            // condition.
            if (((((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value)
                == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key)
                && (PacketDataMode.Value == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wider version of the NAT Enable applicability: conventional or conventional broadband
        /// with FNE mode, or any broadband only profile.
        /// </summary>
        [HostNode("Applicable", "DataWideGeneralNATEnable_A38866")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConNATEableAvaliable_7145(INode self)
        {
            IListField PacketDataMode = self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField;
            IListField Type = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            // The broadband-only test sits outside the FNE condition, so broadband only is
            // applicable whatever the packet data mode, while for example conventional broadband
            // with Direct mode gives false.
            if (((Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                    Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key) &&
                (PacketDataMode.Value == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key))
                || (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key))
            {
                return true;
            }
            return false;
        }
        #endregion
        #region strictvalidity
        /// <summary>
        /// Item validity check: it runs for a proposed value of the registration version list and
        /// returns false to reject that value.
        /// </summary>
        [HostNode("Valid_ItemValue", "DataConigurationDataProfilePacketDataRegistrationVersion_A36210")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool conPackDataRegVerValid(INode self, String value)
        {
            // Only SNDCP v1 is ever tested; every other proposed version is accepted at once.
            if (value == DataConigurationDataProfilePacketDataRegistrationVersion_A36210_Lov.ID_SNDCPV1.Key)
            {
                IListField type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
                IRefField refField = self.GetSibling("DatProFeaturesPortListSelection_A42011") as IRefField;
                // SNDCP v1 is rejected only when the profile is trunking and the port list
                // reference does not hold its prepend value; any non-trunking profile accepts it.
                bool bRet = (type.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) ||
                    refField.IsCurValuePrependValue;
                // On rejection the node is cast to INodeInteraction to raise the critical error
                // code; an explicit cast throws InvalidCastException if the node does not
                // implement that interface.
                if (!bRet)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.ERR_CRITICAL_PACKDATA_REG_VER_UNSUPPORTED);
                }
                return bRet;
            }
            return true;
        }

        /// <summary>
        /// Same SNDCP v1 check, extended to trunking broadband profiles.
        /// </summary>
        [HostNode("Valid_ItemValue", "DataConigurationDataProfilePacketDataRegistrationVersion_A36210")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool conPackDataRegVerValid_7145(INode self, String value)
        {
            if (value == DataConigurationDataProfilePacketDataRegistrationVersion_A36210_Lov.ID_SNDCPV1.Key)
            {
                IListField Type = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
                IRefField refField = self.GetSibling("DatProFeaturesPortListSelection_A42011") as IRefField;
                // Because && binds tighter than ||, this reads (neither trunking nor trunking
                // broadband) or prepend value. Example: trunking broadband without the prepend
                // value gives false and raises the error; conventional gives true.
                bool bRet = (Type.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) &&
                    (Type.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) ||
                    refField.IsCurValuePrependValue;
                if (!bRet)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.ERR_CRITICAL_PACKDATA_REG_VER_UNSUPPORTED);
                }
                return bRet;
            }
            return true;
        }

        /// <summary>
        /// Rejects Repeated and Direct as packet data modes for conventional broadband profiles;
        /// FNE is still accepted, and every other profile type accepts any mode.
        /// </summary>
        [HostNode("Valid_ItemValue", "DataProfGeneralPacketDataMode_A8689")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConPacketDataModeValid(INode self, String value)
        {
            //data profile type is conventional broadband, Packet Data Mode is “Repeated” or “Direct”, invalid error displayed and save the value not allowed.
            if ((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
            {
                if (value == DataProfGeneralPacketDataMode_A8689_Lov.ID_REPEATED.Key || value == DataProfGeneralPacketDataMode_A8689_Lov.ID_DIRECT.Key)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.ERR_CRITICAL_PACKET_DATA_MODE_INVALID_FOR_PROFILE_TYPE);
                    // The error is sent before returning false, so the host both shows the message
                    // and refuses the value.
                    return false;
                }
            }
            return true;
        }
        #endregion
        #region visible
        /// <summary>
        /// NAT Enable is visible for conventional, conventional broadband and broadband only
        /// profiles, that is for every type except the two trunking ones.
        /// </summary>
        [HostNode("Visible", "DataWideGeneralNATEnable_A38866")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDataProfileNATEnabledVisible(INode self)
        {
            IListField dataProfileType = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            return ((dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key)
                || (dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
                || (dataProfileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key));
        }
        #endregion
        #endregion
        #region [WideData/General]
        #region visible
        /// <summary>
        /// These two fields are visible for the four land mobile radio profile types, so only a
        /// broadband only profile hides them.
        /// </summary>
        [HostNode("Visible", "DataProfGeneralLimitedBroadcast_A8431")]
        [HostNode("Visible", "DataProfGeneralQueueDwellTimersec_A8806")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool conDataProfileTypeIsLMR(INode self)
        {
            // The chain lists every known type except broadband only; a key outside the list also
            // gives false.
            IListField Type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            return ((Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key) ||
                (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key) ||
                (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key) ||
                (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key));
        }
        #endregion
        #region applicable
        /// <summary>
        /// One predicate decides the applicability of the air interface IP address plus the
        /// visibility and editability of both peer IP assignment type fields.
        /// </summary>
        [HostNode("Applicable", "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220")]
        [HostNode("Visible", "DataWideGeneralPeerIPAddressAssignmentType_A22263")]
        [HostNode("Editable", "DataWideGeneralPeerIPAddressAssignmentType_A22263")]
        [HostNode("Visible", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
        [HostNode("Editable", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool conDataProfileTypeIsConventionalAndAutoGenIpAddrDisabled(INode self)
        {
            // True only when auto-generate IP address is off and the profile is plain
            // conventional.
            IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
            IListField Type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            return ((!autoGenEnable.Value)
                && (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key));
        }

        /// <summary>
        /// Same set of host rules as above, with conventional broadband also accepted.
        /// </summary>
        [HostNode("Applicable", "DataProfGeneralSubscriberAirInterfaceIPAddress_A9220")]
        [HostNode("Visible", "DataWideGeneralPeerIPAddressAssignmentType_A22263")]
        [HostNode("Editable", "DataWideGeneralPeerIPAddressAssignmentType_A22263")]
        [HostNode("Visible", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
        [HostNode("Editable", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool conDataProfileTypeIsConventionalAndAutoGenIpAddrDisabled_7145(INode self)
        {
            IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
            IListField type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            // Example: auto-generate off with conventional broadband gives true; auto-generate on
            // gives false for any type.
            return ((!autoGenEnable.Value)
                && ((type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key) ||
                   (type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)));
        }

        /// <summary>
        /// Maps the profile type list key to the shared system type enum through one test per known
        /// key.
        /// </summary>
        private static SharedUtility.SharedSystemType_A21320 ConvertToSharedSystemType(string strtype)
        {
            if (strtype == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key)
            {
                return SharedUtility.SharedSystemType_A21320.CONVENTIONAL;
            }
            if (strtype == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
            {
                return SharedUtility.SharedSystemType_A21320.TRUNKING;
            }
            if (strtype == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
            {
                return SharedUtility.SharedSystemType_A21320.BROADBANDONLY;
            }
            if (strtype == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
            {
                return SharedUtility.SharedSystemType_A21320.CONVENTIONALBROADBAND;
            }
            if (strtype == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                return SharedUtility.SharedSystemType_A21320.TRUNKINGBROADBAND;
            }
            // A key that matches none of the five types falls back to TRUNKING instead of
            // throwing, so the shared rules treat an unknown type as trunking.
            return SharedUtility.SharedSystemType_A21320.TRUNKING;
        }

        /// <summary>
        /// Applicability of the mobile computer IP, subscriber IP and peer assignment type fields,
        /// decided by the same shared rule as the Bluetooth subscriber IP address.
        /// </summary>
        [HostNode("Applicable", "DataProfGeneralMobileComputerIPAddress_A8523")]
        [HostNode("Applicable", "DataProfGeneralSubscriberIPAddress_A21157")]
        [HostNode("Applicable", "DataWideGeneralPeerIPAddressAssignmentType_A22263")]
        public static bool ConDataProfileTypeIsCnvPacketDataModeIsFNEAndAutoGenIpAddrDisabledNATEnableDisabled(INode self)
        {
            IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
            IListField Type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            IListField PacketDataMode = (self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField);
            IBoolField NATEnable = (self.GetSibling("DataWideGeneralNATEnable_A38866") as IBoolField);

            // Both list keys are converted first, because the shared rule takes enum values and
            // not raw keys.
            SharedUtility.SharedSystemType_A21320 sharedSystemTypeA21320 = ConvertToSharedSystemType(Type.Value);
            // The target is nullable, but ConvertToPacketDataMode always returns a value, so null
            // never reaches the shared rule from here.
            Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode? sharedPacketDataMode = ConvertToPacketDataMode(PacketDataMode.Value);

            // Argument order matters: auto-generate, system type, NAT Enable, packet data mode.
            return SharedUtility.SharedConstrains.ConApplicable_DataProfilesGeneralBTDUNSUIPAddress_A41126(autoGenEnable.Value, sharedSystemTypeA21320, NATEnable.Value, sharedPacketDataMode);
        }
        #endregion
        #region peerIPAddressSettings
        /// <summary>
        /// Passive setter bound to NAT Enable itself, so self is cast to the boolean field it
        /// writes; Enforced is false on this binding.
        /// </summary>
        [HostNode("PassiveValueSetter", "DataWideGeneralNATEnable_A38866", Enforced = false)]
        public static void conSetDataPrfPeerIpSubIpPeerIpAssignTypeValue_A38866(INode self)
        {
            IListField Type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            // Broadband only and conventional broadband profiles get NAT Enable forced on; other
            // types leave it unchanged.
            if (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key ||
                Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
            {
                IBoolField bNat = (self as IBoolField);
                // The value is written only when it is not already true, so a field that is
                // already on is not set again.
                if (true != bNat.Value)
                    bNat.Value = true;
            }
        }
        #endregion
        #endregion
        #endregion

        #region DataBcastPrgrmCfg/DataBcastPrgrmLst/DataBcastPrgrm/General
        #region applicable
        /// <summary>
        /// Auto-generating the target IP address is applicable only while auto-generate IP address
        /// is on; this is the whole rule.
        /// </summary>
        [HostNode("Applicable", "DataProfGeneralAutoGenerateTargetIPAddress_A41697")]
        public static bool conAutoGenerateTargetIPAddressIsApplicable(INode self)
        {
            IBoolField am = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
            return am.Value;
        }
        #endregion
        #endregion

        #region Bluetooth
        #region Applicable
            #region PeerIPAddressSettings
                #region CPS 6.1.0
                #region PacketDataMode is FNE

                /// <summary>
                /// Maps the packet data mode key to the shared enum; Direct and Repeated map to
                /// their own values and any other key, FNE included, gives FIELDNETWORKELEMENTFNE.
                /// </summary>
                private static Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode ConvertToPacketDataMode(string strValue)
                {
                if (strValue == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key)
                {
                    return Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode.FIELDNETWORKELEMENTFNE;
                }
                if (strValue == DataProfGeneralPacketDataMode_A8689_Lov.ID_DIRECT.Key)
                {
                    return Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode.DIRECT;
                }
                if (strValue == DataProfGeneralPacketDataMode_A8689_Lov.ID_REPEATED.Key)
                {
                    return Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode.REPEATED;
                }
                // The fallback makes an unrecognized mode count as FNE in every shared rule that
                // uses it.
                return Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode.FIELDNETWORKELEMENTFNE;
            }
                    /// <summary>
                    /// Applicability of the Bluetooth DUN peer assignment type and subscriber IP,
                    /// passed to the same shared rule and in the same argument order as the
                    /// conventional peer IP rule above.
                    /// </summary>
                    [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
                    [HostNode("Applicable", "DataProfilesGeneralBTDUNSUIPAddress_A41126")]
                    [ProductCPVersion(Version = "-12.00.00")]
                    public static bool ConBluetoothEnableIsEnabledDataProfileTypeIsConventionalAndAutoGenIpAddrDisabledAndDataModeIsFNEAndNATEnableDisabled_Internal(INode self)
                    {
                        IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
                        IBoolField NATEnable = (self.GetSibling("DataWideGeneralNATEnable_A38866") as IBoolField);
                        IListField PacketDataMode = (self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField);
                        // The profile type key is read and converted inline, so an unknown key
                        // reaches the shared rule as TRUNKING.
                        SharedUtility.SharedSystemType_A21320 sharedSystemTypeA21320 = ConvertToSharedSystemType((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value);
                        Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode sharedPacketDataMode = ConvertToPacketDataMode(PacketDataMode.Value);
                        return SharedUtility.SharedConstrains.ConApplicable_DataProfilesGeneralBTDUNSUIPAddress_A41126(autoGenEnable.Value, sharedSystemTypeA21320, NATEnable.Value, sharedPacketDataMode);
                    }
                #endregion
                #region contrains for conventional profile
                    /// <summary>
                    /// Applicability of the Bluetooth DUN peer IP address, decided by a shared rule
                    /// that also takes a peer assignment type.
                    /// </summary>
                    [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddress_A41127")]
                    [ProductCPVersion(Version = "-12.00.00")]
                    public static bool ConDataProBTDUNPeerIPAddressesIsApplicable_Internal(INode self)
                    {
                    IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
                    IBoolField NATEnable = (self.GetSibling("DataWideGeneralNATEnable_A38866") as IBoolField);
                    IListField PacketDataMode = (self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField);
                    // The assignment type sibling is looked up here, but the result is not stored.
                    self.GetSibling("DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128");
                    SharedUtility.SharedSystemType_A21320 sharedSystemTypeA21320 = ConvertToSharedSystemType((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value);
                    // The assignment type passed to the shared rule is DYNAMIC in every call,
                    // whatever the field holds.
                    Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType sharedBluetoothDunPeerIpAssignmentType = Pritatro.CommonCPS.Server.CommonDBConstants.BluetoothDunPeerIpAssignmentType.DYNAMIC;

                    Pritatro.CommonCPS.Server.CommonDBConstants.PacketDataMode sharedPacketDataMode = ConvertToPacketDataMode(PacketDataMode.Value);
                    // This shared rule takes the system type first, unlike the subscriber IP rule,
                    // which takes auto-generate first.
                    return SharedUtility.SharedConstrains.ConDataProBTDUNPeerIPAddressesIsApplicable_Internal_A41127(sharedSystemTypeA21320, autoGenEnable.Value, sharedBluetoothDunPeerIpAssignmentType, NATEnable.Value, sharedPacketDataMode);
                }

                    /// <summary>
                    /// Decided locally instead of by the shared rule, and reads the real peer
                    /// assignment type field.
                    /// </summary>
                    [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddress_A41127")]
                    [ProductCPVersion(Version = "12.00.00")]
                    public static bool ConDataProBTDUNPeerIPAddressesIsApplicable_Internal_7145(INode self)
                    {
                        IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
                        IBoolField NATEnable = (self.GetSibling("DataWideGeneralNATEnable_A38866") as IBoolField);
                        IListField PacketDataMode = (self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField);
                        IListField peerIPAddressType = (self.GetSibling("DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128") as IListField);

                        IListField Type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
                        if (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                            Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
                        {
                            // Needs auto-generate off, assignment type Dynamic, and NAT off or
                            // mode other than FNE. Example: conventional with auto-generate off,
                            // Dynamic, NAT on and mode Direct gives true; the same with mode FNE
                            // gives false.
                            if ((!autoGenEnable.Value) && (peerIPAddressType.Value == DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128_Lov.ID_DYNAMIC.Key)
                            && ((!NATEnable.Value) || (PacketDataMode.Value != DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key)))
                                return true;

                        }
                        // Trunking, trunking broadband and broadband only profiles never make the
                        // peer address applicable.
                        return false;
                    }
                #endregion
                #endregion
            #endregion
        #region CPS 6.1.0
        #region profileType is conven and autoGenDisat && packdataMode==FNE  && NATEable==disable; pearpAssignType=dyn

        /// <summary>
        /// Same two host fields as the older Bluetooth rule, but decided here from the sibling
        /// values and not by the shared rule.
        /// </summary>
        [HostNode("Applicable", "DataProfilesGeneralBTDUNPeerIPAddressAssignmentType_A41128")]
        [HostNode("Applicable", "DataProfilesGeneralBTDUNSUIPAddress_A41126")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConBluetoothEnableIsEnabledDataProfileTypeIsConventionalAndAutoGenIpAddrDisabledAndDataModeIsFNEAndNATEnableDisabled_Internal_7145(INode self)
        {
            // Unlike the rule above, the peer assignment type is not read, so Static and Dynamic
            // give the same result.
            IBoolField autoGenEnable = (self.GetSibling("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField);
            IBoolField NATEnable = (self.GetSibling("DataWideGeneralNATEnable_A38866") as IBoolField);
            IListField PacketDataMode = (self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField);
            IListField Type = (self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField);
            if (Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key ||
                Type.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
            {
                // The nested ifs mean all conditions must hold: conventional or conventional
                // broadband type, auto-generate off, and NAT off or a mode other than FNE.
                if (!autoGenEnable.Value)
                {
                    // Example: NAT on with mode FNE gives false; NAT on with mode Repeated gives
                    // true.
                    if ((!NATEnable.Value) || (PacketDataMode.Value != DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key))
                        return true;
                }
            }

            // Any other combination, including every trunking or broadband only profile, makes
            // both fields not applicable.
            return false;

        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}

#endregion

/*
 * Holds internal constraints for a data profile record, and nearly all of them read sibling fields
 * of the same record. The profile type and packet data mode decide whether the non-server ARS mode
 * is allowed. The ARS mode decides whether the server address applies. The PAD mode decides which
 * PAD fields apply and how the start, stop and escape sequences and the destination port are
 * validated. Rules tagged with paired ProductCPVersion values are two variants bound to the same
 * host node, and in each pair the 12.00.00 or 15.00.00 variant accepts more list values.
 */
using System;
using Pritatro.CommonCPS.Server.EntityModel;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("DataProfiles", ConstraintLevel.Internal)]
    public static class DataProfilesFeature_Internal
    {
        #region Internal Constraint
        /// <summary>
        /// The check runs on the candidate item passed in value, not on the field's stored Value.
        /// Non-server ARS is rejected for trunking profiles and for conventional profiles whose
        /// packet mode is FNE, and every other combination passes.
        /// </summary>
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Valid_ItemValue", "DataProfFeaturesARSMode_A7465")]
        public static bool ConDataProfileIsNotTrunkingOrNotNonServer(INode self, string value)
        {
            IListField profileType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField packetMode = self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField;
            if ((profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
                || (profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key
                && packetMode.Value == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key))
            {
                if (value == DataProfFeaturesARSMode_A7465_Lov.ID_NONSERVER.Key)
                {
                    self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.ERR_DATAPROF_ARSMODE_INVALID);
                    return false;
                }
            }
            return true;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "DataProfFeaturesARSMode_A7465")]
        public static bool ConDataProfileIsNotTrunkingOrNotNonServer_7145(INode self, string value)
        {
            IListField profileType = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField packetMode = self.GetSibling("DataProfGeneralPacketDataMode_A8689") as IListField;
            // This variant widens the rule to five profile types. Trunking, trunking-broadband and
            // broadband-only profiles always reject non-server, while conventional and
            // conventional-broadband profiles reject it only with FNE packet mode. For example,
            // conventional-broadband with FNE fails for non-server but passes with another packet
            // mode.
            if ((profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
                || (profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                || (profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key)
                || ((profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key
                || profileType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
                && packetMode.Value == DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key))
            {
                if (value == DataProfFeaturesARSMode_A7465_Lov.ID_NONSERVER.Key)
                {
                    self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.ERR_DATAPROF_ARSMODE_INVALID);
                    return false;
                }
            }
            return true;
        }

        [ProductCPVersion(Version = "-15.00.00")]
        [HostNode("Applicable", "DataProfFeaturesAutomaticRegistrationServerAddress_A7524")]
        public static bool conARSModeIsServer(INode self)
        {
            IListField ARSMode = self.GetSibling("DataProfFeaturesARSMode_A7465") as IListField;

            // Only the server ARS mode makes the registration server address applicable in this
            // variant.
            return ARSMode.Value == DataProfFeaturesARSMode_A7465_Lov.ID_SERVER.Key;
        }

        [ProductCPVersion(Version = "15.00.00")]
        [HostNode("Applicable", "DataProfFeaturesAutomaticRegistrationServerAddress_A7524")]
        public static bool conARSModeIsServer_717(INode self)
        {
            IListField ARSMode = self.GetSibling("DataProfFeaturesARSMode_A7465") as IListField;

            // Enhanced server mode also makes the server address applicable here, alongside plain
            // server mode.
            return ARSMode.Value == DataProfFeaturesARSMode_A7465_Lov.ID_SERVER.Key || ARSMode.Value == DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key;
        }


        [HostNode("Applicable", "DatProFeaturesStartSequence_A20537")]
        [HostNode("Applicable", "DatProFeaturesStopSequence_A20538")]
        [HostNode("Applicable", "DatProFeaturesEscapeSequence_A20539")]
        public static bool ConPadModIsSentence(INode self)
        {
            IListField PADMode = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            // The start, stop and escape sequences apply only in sentence PAD mode.
            return PADMode.Value == DatProFeaturesPADMode_A20536_Lov.ID_SENTENCE.Key;
        }

        [HostNode("Valid", "DatProFeaturesStartSequence_A20537")]
        public static bool ConStartSequenceIsValid(INode self)
        {
            // This reads the field itself by name through GetSibling, whereas the stop sequence
            // rule casts self directly.
            IStrField sendorValue = self.GetSibling("DatProFeaturesStartSequence_A20537") as IStrField;

            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            if (PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_SENTENCE.Key)
            {
                // The null test comes first so that Length is never read on null. In sentence mode
                // the value must not be "0" and must have an even length of at least 2: "ABCD"
                // passes, while "ABC" and "A" fail. In any other PAD mode, every value passes.
                if ((sendorValue.Value == null) || (sendorValue.Value == "0")
                    || (sendorValue.Value.Length < 2) || sendorValue.Value.Length % 2 != 0)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_STARTSEQUENCE_INVALID);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Valid", "DatProFeaturesStopSequence_A20538")]
        public static bool ConStopSequenceIsValid(INode self)
        {
            IStrField sendorValue = self as IStrField;

            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            if (PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_SENTENCE.Key)
            {
                // The stop sequence follows the same rule as the start sequence: it is required in
                // sentence mode, must not be "0", and must have an even length of 2 or more.
                if (sendorValue.Value == null || sendorValue.Value == "0"
                    || sendorValue.Value.Length < 2 || sendorValue.Value.Length % 2 != 0)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_STOPSEQUENCE_INVALID);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Valid", "DatProFeaturesEscapeSequence_A20539")]
        public static bool ConEscapeSequenceIsValid(INode self)
        {
            IStrField sendorValue = self.GetSibling("DatProFeaturesEscapeSequence_A20539") as IStrField;

            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            if (PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_SENTENCE.Key)
            {
                // Unlike start and stop, a null or empty escape sequence is accepted, so the
                // escape sequence is optional even in sentence mode.
                if (string.IsNullOrEmpty(sendorValue.Value))
                {
                    return true;
                }
                else if (sendorValue.Value == "0" || sendorValue.Value.Length < 2 || sendorValue.Value.Length % 2 != 0)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_ESCAPESEQUENCE_INVALID);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Applicable", "DatProFeaturesReceiveIdleTimeOut_A20540")]
        public static bool ConReceiveIdleTimeOutApplicable(INode self)
        {
            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            // The receive idle timeout applies in sentence or continuous PAD mode.
            return (PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_SENTENCE.Key 
                || PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_CONTINUOUS.Key);
        }

        [HostNode("Applicable", "DatProFeaturesTransmissionInhibitValue_A20541")]
        [HostNode("Applicable", "DatProFeaturesDestinationAddress_A20543")]
        [HostNode("Applicable", "DatProFeaturesDestinationPort_A20544")]
        public static bool ConTransmissionInhibitValueApplicable(INode self)
        {
            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            // Any PAD mode other than disabled makes the inhibit value, destination address and
            // destination port applicable.
            return (PADModeField.Value != DatProFeaturesPADMode_A20536_Lov.ID_DISABLED.Key);
        }

        [HostNode("Valid", "DatProFeaturesDestinationPort_A20544")]
        public static bool ConDestinationPortValid(INode self)
        {
            IIntegerField port = self as IIntegerField;
            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            // Ports 1 to 65535 pass whatever the PAD mode is.
            if (port.Value > 0 && port.Value <= 65535)
            {
                return true;
            }
            else if (port.Value == 0 && PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_DISABLED.Key)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_DESTINATIONPORT_INVALID);
            return false;
        }

        [HostNode("Applicable", "DatProFeaturesMaximumBufferThreshold_A20542")]
        public static bool ConMaximumBufferThresholdApplicable(INode self)
        {
            IListField PADModeField = self.GetSibling("DatProFeaturesPADMode_A20536") as IListField;
            // This rule uses the same condition as the receive idle timeout: sentence or
            // continuous mode.
            return (PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_SENTENCE.Key
                || PADModeField.Value == DatProFeaturesPADMode_A20536_Lov.ID_CONTINUOUS.Key);
        }

        /// <summary>
        /// This method describes if Ip Address is applicable for Location Server Ip.
        /// </summary>
        [HostNode("Applicable", "DataProfFeaturesLocServerIPAddr_A42333")]
        public static bool conDirectLocationRegIsAppAndEnabled(INode self)
        {
            IBoolField dirLocReg = self.GetSibling("DataProfFeaturesDirLocReg_A42332") as IBoolField;

            // The location server address is applicable exactly when the direct location
            // registration sibling is on.
            return dirLocReg.Value;
        }
        #endregion
    }
}

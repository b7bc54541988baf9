/*
 * Static rule methods attached to SecureKMFProfile fields through HostNode attributes, covering
 * the Applicable, Valid, Valid_ItemValue, Default, PassiveValueSetter and MaxNum hooks. Most of
 * the rules read the first record of the SecureWide top-level set. They decide from its
 * secure-operation list key, its OTAR and ASTRO OTAR enable flags and, in some rules, its AES
 * flag. ConvertToSecureOperation turns the list key into the SecureOperation enum before the OTAR
 * rules hand it to SharedConstrains. A validity rule that fails calls SendInvalidError on the node
 * first, then returns false.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using SharedUtility;
using System;

namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    /// <summary>
    /// Registered for SecureKMFProfile at the EXTERNAL level, while SecureKMFProfile_Internal holds
    /// the INTERNAL rules for the same fields.
    /// </summary>
    [ConstraintSettingClass("SecureKMFProfile", ConstraintLevel.EXTERNAL)]
    public static class SecureKMFProfile_External
    {
        /// <summary>
        /// The independent key list field applies only when the secure-operation key equals the
        /// hardware key. Software, disabled or an unrecognised key all give false.
        /// </summary>
        [HostNode("Applicable", "SecKmfProfGenIndependentKeyList_43597")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConSecureOperationIsHardware(INode self)
        {
            // Index 0 assumes the SecureWide set holds at least one record, and every SecureWide
            // read in this class uses that first record.
            IRecSet recSetOfTopLevel = self.GetRecSetOfTopLevel("SecureWide");
            // The == here is a string comparison, so a null list value simply yields false.
            return (((IRecord)recSetOfTopLevel[0]).GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value
                == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }

        /// <summary>
        /// Hosted on the erase-previous-keysets field with no ProductCPVersion tag. The decision is
        /// handed whole to SharedConstrains.OtarIDEditable.
        /// </summary>
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationErasePreviousKeysetonOTARChangeover_A7978")]
        [ReferSet("SecureWide")]
        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware(INode self)
        {
            IRecSet secureRecSet = self.GetRecSetOfTopLevel("SecureWide");

            IBoolField otarEnable = ((IRecord)secureRecSet[0]).GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtarEnable = ((IRecord)secureRecSet[0]).GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IListField secureOperation = ((IRecord)secureRecSet[0]).GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            bool? isOTAREnabled = otarEnable.Value;
            bool? isAstroOTAREnabled = astroOtarEnable.Value;
            // An unknown secure-operation key becomes null rather than failing, so OtarIDEditable
            // may receive a null operation beside the two nullable flags.
            SecureOperation? currentSecurityType = ConvertToSecureOperation(secureOperation.Value);

            return SharedConstrains.OtarIDEditable(isOTAREnabled, isAstroOTAREnabled, currentSecurityType);
        }

        /// <summary>
        /// This rule and the next one host the same twelve fields and differ in their
        /// ProductCPVersion tag. This one passes three inputs to OtarIDEditable, and the next adds
        /// the AES flag and calls OtarIDEditable_7175.
        /// </summary>
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationIndividualASTROOTARRadioID_A8285")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationRekeyRequestStatusAlertTone_A8928")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationResponseKind_A8947")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationUserSelectableRekeyRequest_A9608")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationOTARInactivityTimerhr_A8673")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationNumberofAttempts_A8576")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationTimeBetweenAttemptssec_A9375")]
        [HostNode("Applicable", "SecKmfProfDataTransportKMFUDPPort_A8384")]
        [HostNode("Applicable", "SecKmfProfDataTransportSubscriberOTARPort_A9226")]
        [HostNode("Applicable", "SecKmfProfDataTransportKMFIPAddress_A8375")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware_2(INode self)
        {
            IRecSet secureRecSet = self.GetRecSetOfTopLevel("SecureWide");

            IBoolField otarEnable = ((IRecord)secureRecSet[0]).GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtarEnable = ((IRecord)secureRecSet[0]).GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IListField secureOperation = ((IRecord)secureRecSet[0]).GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            bool? isOTAREnabled = otarEnable.Value;
            bool? isAstroOTAREnabled = astroOtarEnable.Value;
            SecureOperation? currentSecurityType = ConvertToSecureOperation(secureOperation.Value);

            return SharedConstrains.OtarIDEditable(isOTAREnabled, isAstroOTAREnabled, currentSecurityType);
        }

        [HostNode("Applicable", "SecKmfProfASTROOTARInformationIndividualASTROOTARRadioID_A8285")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationRekeyRequestStatusAlertTone_A8928")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationResponseKind_A8947")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationUserSelectableRekeyRequest_A9608")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationOTARInactivityTimerhr_A8673")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationNumberofAttempts_A8576")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationTimeBetweenAttemptssec_A9375")]
        [HostNode("Applicable", "SecKmfProfDataTransportKMFUDPPort_A8384")]
        [HostNode("Applicable", "SecKmfProfDataTransportSubscriberOTARPort_A9226")]
        [HostNode("Applicable", "SecKmfProfDataTransportKMFIPAddress_A8375")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware_7175(INode self)
        {
            IRecSet secureRecSet = self.GetRecSetOfTopLevel("SecureWide");

            IBoolField otarEnable = ((IRecord)secureRecSet[0]).GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtarEnable = ((IRecord)secureRecSet[0]).GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IListField secureOperation = ((IRecord)secureRecSet[0]).GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            // Unlike the two rules above, this one also reads the AES enable flag and forwards it
            // as a nullable bool without interpreting it.
            IBoolField isAesEnabled = ((IRecord)secureRecSet[0])
                .GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            bool? isOTAREnabled = otarEnable.Value;
            bool? isAstroOTAREnabled = astroOtarEnable.Value;
            SecureOperation? currentSecurityType = ConvertToSecureOperation(secureOperation.Value);
            bool? aesAlgorithmEnabled = isAesEnabled.Value;

            return SharedConstrains.OtarIDEditable_7175(isOTAREnabled, isAstroOTAREnabled, currentSecurityType, aesAlgorithmEnabled);
        }


        /// <summary>
        /// Rejects only the Enhanced Rx level combined with software secure operation. For example,
        /// software with Enhanced sends the Enhanced error code and returns false, while hardware
        /// with Enhanced, or software with any other level, returns true.
        /// </summary>
        [HostNode("Valid_ItemValue", "SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConOTARRxSecurityLevelValid(INode self, string value)
        {
            IRecSet secureRecSet = self.GetRecSetOfTopLevel("SecureWide");
            string secureOperationValue = (((IRecord)secureRecSet[0])
                .GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value;
            // value is the candidate list key being checked, compared as a plain string against
            // the Enhanced key.
            if (secureOperationValue == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key &&
                value == SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674_Lov.ID_ENHANCED.Key)
            {
                // The specific error is raised on the node before the false result, so the
                // rejection carries its own code.
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.SecKmfProfASTROOTARInformationOTARRxSecurityLevel_A8674Enhanced);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tx counterpart of the Rx rule above, with the same logic and its own Enhanced key and
        /// error code.
        /// </summary>
        [HostNode("Valid_ItemValue", "SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConOTARTxSecurityLevelValid(INode self, string value)
        {
            IRecSet secureRecSet = self.GetRecSetOfTopLevel("SecureWide");
            string secureOperationValue = (((IRecord)secureRecSet[0])
                .GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value;
            if (secureOperationValue == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key &&
                value == SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677_Lov.ID_ENHANCED.Key)
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.SecKmfProfASTROOTARInformationOTARTxSecurityLevel_A8677Enhanced);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the list key to SecureOperation by exact string match. A null or unlisted key
        /// returns null instead of throwing, which lets the OTAR rules pass an unknown state on to
        /// SharedConstrains.
        /// </summary>
        private static SecureOperation? ConvertToSecureOperation(string strtype)
        {
            if (strtype == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
            {
                return SecureOperation.HARDWARE;
            }
            else if (strtype == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key)
            {
                return SecureOperation.SOFTWARE;
            }
            else if (strtype == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                return SecureOperation.DISABLED;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The conflict test itself is in ConstraintUtility.CheckIPConflictionWithZoneCloneFeature,
        /// and a false result is reported with IPConflictedWithZoneCloning. Address format is
        /// checked separately by the INTERNAL Valid rule on the same field.
        /// </summary>
        [HostNode("Valid", "SecKmfProfDataTransportKMFIPAddress_A8375")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConKMFIPAddressValidity_ZoneClone(INode self)
        {
            if (!ASTRO.RadioFeatures.Constraints.Utility.ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self))
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.IPConflictedWithZoneCloning);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Overwrites this node's value with the ASTRO OTAR radio ID from the Radios identity
        /// record. The Default rule below reads the same source field, so the default and the set
        /// value agree.
        /// </summary>
        [HostNode("PassiveValueSetter", "SecKmfProfASTROOTARInformationIndividualASTROOTARRadioID_A8285")]
        [ReferSet("Radios")]
        public static void ChangedEventForSecWideIndividualID(INode self)
        {
            // The cast of self to IIntegerField assumes the hosted node is the integer ID field
            // itself.
            IIntegerField field = ((IRecord)self.GetRadioIdentityModelOptionRecord("Radios"))
                .GetField("SecWideASTROOTARIndividualASTROOTARRadioID_A8284") as IIntegerField;
            (self as IIntegerField).Value = field.Value;
        }

        [HostNode("Default", "SecKmfProfASTROOTARInformationIndividualASTROOTARRadioID_A8285")]
        [ReferSet("Radios")]
        public static int CopyIndividualAstroOtarId(INode self)
        {
            IIntegerField field = ((IRecord)self.GetRadioIdentityModelOptionRecord("Radios"))
                .GetField("SecWideASTROOTARIndividualASTROOTARRadioID_A8284") as IIntegerField;
            return field.Value;
        }

        /// <summary>
        /// Result for the MaxNum hook on RecSet: 1 only when secure operation is software and the
        /// AES, OTAR and ASTRO OTAR flags are all true, otherwise 5. For example, software with
        /// OTAR off gives 5, and hardware with every flag on also gives 5.
        /// </summary>
        [HostNode("MaxNum", "RecSet")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("SecureWide")]
        public static int ConIsValidKMFProfile(INode self)
        {
            IRecSet secureWideRecords = self.GetRecSetOfTopLevel("SecureWide");
            IListField secOperation = ((IRecord)secureWideRecords[0]).GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField generalOtaEnable = ((IRecord)secureWideRecords[0]).GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtarEnable = ((IRecord)secureWideRecords[0]).GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField _aesAlgorithmEnable = ((IRecord)secureWideRecords[0])
                .GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
            
            const int ValidCount = 5;
            const int CurrentValidIndex = 1;

            // Comparing each bool? with == true treats a null flag as off.
            return (secOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key
                && _aesAlgorithmEnable.Value == true && generalOtaEnable.Value == true && astroOtarEnable.Value == true)
                ? CurrentValidIndex : ValidCount; 
        }
    }
}

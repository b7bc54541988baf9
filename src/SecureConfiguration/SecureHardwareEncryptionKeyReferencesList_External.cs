namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    using BL.Core.Interface;
    using ASTRO.RadioFeatures.Consts;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Pritatro.CommonCPS.Server.TypeLibrary;
    /// <summary>
    /// Represents constraints related to SecureHardwareEncryption Key reference list 
    /// </summary>
    [ConstraintSettingClass("SecureHardwareEncryptionKeyReferencesList", ConstraintLevel.External)]
    public class SecureHardwareEncryptionKeyReferencesList_External
    {
        /// <summary>
        /// Constraint to Check if the Hardware Key is referenced by only one Software Key
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <param name="refRecord">instance of IRecord</param>
        /// <returns>True if hardware key is not having duplicates ,otherwise throws invalid data error</returns>
        [HostNode(TypeOperation.Valid_Record, "SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194"),
            ReferSet("SecureWide"), ReferSet("EncryptionKeyList")]
        public static bool conHwKeyReferencedNotDuplicated(INode self, IRecord refRecord)
        {
            // Reads the single SecureWide record at index 0 of its top-level set.
            IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
            IListField secOperationList = secureWideRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField generalOtarEnableBoolean = secureWideRecord.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField astroOtarAstroEnableBoolean = secureWideRecord.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;

            // Duplicates are rejected only while secure operation is not disabled and both OTAR
            // flags are on; otherwise any hardware key may be referenced more than once.
            if (secOperationList.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key
                && generalOtarEnableBoolean.Value && astroOtarAstroEnableBoolean.Value)
            {
                foreach (IRecord encLstRecord in self.RecSet)
                {
                    // Check self is not encLstRecord
                    if (self.Parent != encLstRecord)
                    {
                        IRefField hwKeyRef = encLstRecord.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
                        // Compares by record reference, so two rows fail when they point at the
                        // same key-list record.
                        if (hwKeyRef.SelRecord == refRecord)
                        {
                            self.SendInvalidError(CPSErrorCodes.ERR_INVALID_HW_KEYS);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Constraint to set CKR Number field value to  CKR Number of HardwareKeyReference
        /// </summary>
        /// <param name="self">INode instance</param>
        [HostNode(TypeOperation.PassiveValueSetter, "SecKmfProfSecureHardwareEncryptionKeyReferencesListCKRNumber_A7667"), ReferSet("EncryptionKeyList")]
        public static void conHwKeyReferencedNotDuplicated_CKRNumber(INode self)
        {
            // When no hardware key is selected the CKR number keeps its previous value.
            IRecord recHwKeyRef = ((self.GetSibling("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")) as IRefField).SelRecord;
            if (null != recHwKeyRef)
            {
                (self as IIntegerField).Value = (recHwKeyRef.GetField("SecWideMultikeyListCKR_A7665") as IIntegerField).Value;
            }
        }

        /// <summary>
        /// Constraint to control the applicability of the HardwareKeyReference Field
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if the HardwareKeyReference field is applicable</returns>
        [HostNode(TypeOperation.Applicable, "SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194"), 
            ReferSet("VirtualRadioOptions")]
        public static bool ConIsHardwareKeyRefApp_VirtualRadioOptions(INode self)
        {
            // Applicability depends only on the lab-tool option flag and not on the secure
            // configuration.
            IRecord radioOptionRecord = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField radInfoLabtoolQ806IMBEField = radioOptionRecord.GetField("RadInfoLabtoolQ806IMBE_A8191") as IBoolField;
            return (radInfoLabtoolQ806IMBEField.Value);
        }

        /// <summary>
        /// Constraint to control the applicability of the HardwareKeyReference Field
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if the HardwareKeyReference field is applicable</returns>
        [HostNode(TypeOperation.Applicable, "SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194"), 
            ReferSet("SecureWide"),ProductCPVersion (Version="-16.00.00")]
        public static bool ConIsHardwareKeyRefApp_SecureWide(INode self)
        {
            // For versions below 16.00.00 only hardware operation qualifies; the 16.00.00 variant
            // also accepts software operation when AES is enabled.
            IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField generalOTAREnableBoolean = secureWideRecord.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField otarASTROOTAREnableBoolean = secureWideRecord.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IListField secOperationList = secureWideRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            return (generalOTAREnableBoolean.Value && otarASTROOTAREnableBoolean.Value
                    && secOperationList.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
        }

        /// <summary>
        /// Constraint to control the applicability of the HardwareKeyReference Field
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if the HardwareKeyReference field is applicable</returns>
        [HostNode(TypeOperation.Applicable, "SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194"), 
            ReferSet("SecureWide"),ProductCPVersion (Version="16.00.00")]
        public static bool ConIsHardwareKeyRefApp_SecureWide_7175(INode self)
        {
            IRecord secureWideRecord = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField generalOTAREnableBoolean = secureWideRecord.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IBoolField otarASTROOTAREnableBoolean = secureWideRecord.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IListField secOperationList = secureWideRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField aESAlgorithmEnableBoolean = secureWideRecord.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            // Both OTAR flags are required in every case; AES matters only for software operation.
            return (generalOTAREnableBoolean.Value && otarASTROOTAREnableBoolean.Value &&
                    (secOperationList.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                    (secOperationList.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aESAlgorithmEnableBoolean.Value)));
        }
    }
}

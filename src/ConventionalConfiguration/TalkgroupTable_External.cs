/*
 * Rules for the ASTRO talkgroup list. The secure-strapping and key-select fields apply only when
 * secure operation is not disabled. The key-select reference is validated against the hardware key
 * references of the talkgroup's KMF profile. The record count of the list can be replaced when the
 * radio-wide zone-clone feature is on. Three variants of the key-select check carry different
 * ProductCPVersion ranges. Each later variant widens the set of secure modes that trigger the
 * lookup, and the newest adds an independent-key shortcut.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("TalkgroupTable", ConstraintLevel.External)]
    public static class TalkgroupTable_External
    {
        /// <summary>
        /// Hardware capable for Conventional Talkgroup Secure type node enable.
        /// </summary>

        [HostNode("Applicable", new string[] { "AstTlkgrpLstTalkgroupListVoiceSecureClearStrapping_A9654",
            "AstTlkgrpLstTalkgroupListKeySelectReference_A8366" })]
        [ReferSet("SecureWide")]
        public static bool ConHwCryptoCapable(INode self)
        {
            // Only the first SecureWide record is read.
            IRecord secWideRecord = (self.GetRecSetOfTopLevel("SecureWide"))[0];
            // Any secure operation mode other than disabled, hardware or software, makes both
            // fields applicable.
            return (secWideRecord.GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// Valid_Record expression for AstTlkgrpLstTalkgroupListKeySelectReference_A8366 ref field.
        /// </summary>
        [ProductCPVersion(Version = "-16.00.00")]
        [HostNode("Valid_Record", "AstTlkgrpLstTalkgroupListKeySelectReference_A8366")]
        [ReferSet("ASTROTalkgroupList", "SecureKMFProfile", "SecureWide", "SecureHardwareEncryptionKeyReferencesList")]
        public static bool ConKeySelect8366IsValid(INode self, IRecord record)
        {
            // Without a KMF profile on the talkgroup, there is no key reference list to match, so
            // every key record is accepted.
            var koRef = (self.GetIntraTopSetRecord("ASTROTalkgroupList").GetField("AstTlkgrpLstGeneralKMFProfileIndex_A8380") as IRefField);
            if (koRef.SelRecord == null)
            {
                return true;
            }
            IRecord secureWideRec = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField secWideASTROOTARASTROOTAREnable = secureWideRec.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField secWideGeneralOTAREnable = secureWideRec.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IListField secWideGeneralSecureOperation = secureWideRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            // The lookup runs only for hardware secure operation with both OTAR flags set. For
            // example, software mode, or hardware with either OTAR flag off, accepts the record
            // without checking.
            if (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || !secWideASTROOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
            {
                return true;
            }

            // The candidate list is the hardware key reference set beneath the talkgroup's
            // selected KMF profile record.
            var recSet = ((koRef.SelRecord).GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList"));
            foreach (var item in recSet)
            {
                var hwReference = (item.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField);
                // This compares by reference: the key record passes when some entry of the
                // profile's list points to that same record object.
                if (hwReference.SelRecord == record)
                {
                    return true;
                }
            }
            // The record is rejected only after the whole list has been scanned without a match;
            // an empty list therefore always fails here.
            self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.SecInternalErr);
            return false;
        }

        [HostNode("Valid_Record", "AstTlkgrpLstTalkgroupListKeySelectReference_A8366")]
        [ReferSet("ASTROTalkgroupList", "SecureKMFProfile", "SecureWide", "SecureHardwareEncryptionKeyReferencesList")]
        [ProductCPVersion(Version = "16.00.00-20.00.00")]
        public static bool ConKeySelect8366IsValid_7175(INode self, IRecord record)
        {
            var koRef = (self.GetIntraTopSetRecord("ASTROTalkgroupList").GetField("AstTlkgrpLstGeneralKMFProfileIndex_A8380") as IRefField);
            if (koRef.SelRecord == null)
            {
                return true;
            }
            IRecord secureWideRec = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField secWideASTROOTARASTROOTAREnable = secureWideRec.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField secWideGeneralOTAREnable = secureWideRec.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IListField secWideGeneralSecureOperation = secureWideRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField secWideAESAlgorithmEnable = secureWideRec.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            // Since && binds tighter than ||, this reads: skip when the mode is neither hardware
            // nor software with AES, or when either OTAR flag is off. For example, software with
            // AES on and both OTAR flags set reaches the lookup, while software with AES off
            // returns true.
            if (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
               (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key || !secWideAESAlgorithmEnable.Value) ||
                !secWideASTROOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
            {
                return true;
            }

            // From here on the lookup matches the earlier variant, except that software mode with
            // AES can also reach it.
            var recSet = ((koRef.SelRecord).GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList"));
            foreach (var item in recSet)
            {
                var hwReference = (item.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField);
                if (hwReference.SelRecord == record)
                {
                    return true;
                }
            }
            self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.SecInternalErr);
            return false;
        }

        [HostNode("Valid_Record", "AstTlkgrpLstTalkgroupListKeySelectReference_A8366")]
        [ReferSet("ASTROTalkgroupList", "SecureKMFProfile", "SecureWide", "SecureHardwareEncryptionKeyReferencesList")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConKeySelect8366IsValid_20192(INode self, IRecord record)
        {
            var koRef = (self.GetIntraTopSetRecord("ASTROTalkgroupList").GetField("AstTlkgrpLstGeneralKMFProfileIndex_A8380") as IRefField);
            if (koRef.SelRecord == null)
            {
                return true;
            }
            IRecord secureWideRec = self.GetRecSetOfTopLevel("SecureWide")[0];
            IBoolField secWideASTROOTARASTROOTAREnable = secureWideRec.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            IBoolField secWideGeneralOTAREnable = secureWideRec.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            IListField secWideGeneralSecureOperation = secureWideRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField secWideAESAlgorithmEnable = secureWideRec.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            if (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key &&
               (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key || !secWideAESAlgorithmEnable.Value) ||
                !secWideASTROOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
            {
                return true;
            }
            // The independent-key shortcut is considered only when the profile reference is not a
            // prepended value.
            if (!koRef.IsValuePrepend)
            {
                var indepKeyEnable = koRef.SelRecord.GetChild("SecKmfProfGenIndependentKeyList_43597") as IBoolField;
                // A profile whose independent key list flag is both set and applicable accepts any
                // key record, skipping the hardware reference scan.
                if (indepKeyEnable.Value && indepKeyEnable.Applicable)
                {
                    return true;
                }
            }

            var recSet = ((koRef.SelRecord).GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList"));
            foreach (var item in recSet)
            {
                var hwReference = (item.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField);
                if (hwReference.SelRecord == record)
                {
                    return true;
                }
            }
            self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.SecInternalErr);
            return false;
        }

        /// <summary>
        /// ASTROTalkgroupList recSet MaxNum
        /// </summary>

        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("MaxNum", "RecSet")]
        [ReferSet("ASTROTalkgroupList", "RadioWide")]
        public static int ASTROTalkgroupList_MAXNUM(INode self)
        {
            // The record owning this set is checked against the first record of its own set. Only
            // that record's list can have its count replaced.
            IRecSet recSet = self as IRecSet;
            IRecord rec = (recSet.Parent as IRecord);
            if (rec.RecSet[0] == rec)
            {
                IRecord recRadWide = (rec.GetRecSetOfTopLevel("RadioWide")[0]);
                IBoolField toozillaFeatureEnabled = recRadWide.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
                // A missing zone-clone field, or one that is off, leaves the stored maximum in
                // place.
                if (toozillaFeatureEnabled != null && toozillaFeatureEnabled.Value)
                {
                    // Together with the MinNum rule below, this pins that list to exactly 240
                    // records while zone clone is enabled.
                    return 240;
                }
            }
            // MaxNumOriginal is returned for every other record, and for every case where the flag
            // is off.
            return recSet.MaxNumOriginal;
        }

        /// <summary>
        /// ASTROTalkgroupList recSet Min
        /// </summary>

        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("MinNum", "RecSet")]
        [ReferSet("ASTROTalkgroupList", "RadioWide")]
        public static int ASTROTalkgroupList_MINNUM(INode self)
        {
            IRecSet recSet = self as IRecSet;
            IRecord rec = (recSet.Parent as IRecord);
            // This uses the same first-record test as MaxNum, so both limits switch together.
            if (rec.RecSet[0] == rec)
            {
                IRecord recRadWide = (rec.GetRecSetOfTopLevel("RadioWide")[0]);
                IBoolField toozillaFeatureEnabled = recRadWide.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
                if (toozillaFeatureEnabled != null && toozillaFeatureEnabled.Value)
                {
                    return 240;
                }
            }
            // MinNumOriginal is returned otherwise, leaving the configured minimum unchanged.
            return recSet.MinNumOriginal;
        }
    }
}

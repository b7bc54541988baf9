namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    using System;
    using BL.Core.Interface;
    using ASTRO.RadioFeatures.Consts;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Pritatro.CommonCPS.Server.TypeLibrary;

    /// <summary>
    /// Represents constraints associated with general secure configuration feature
    /// </summary>
    [ConstraintSettingClass("EncryptionKeyList", ConstraintLevel.Internal)]
    public static class EncryptionKeyList_Internal
    {
        /// <summary>
        /// constraint to control the CKR number editable
        /// </summary>
        /// <param name="self">INode instance</param>
        /// <returns>True if the secure operation is hardware</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListCKR_A7665"), ReferSet("SecureWide"), ProductCPVersion(Version="-16.00.00")]
        public static bool ConSecOperationIsHardware(INode self)
        {
            // Applies to versions below 16.00.00; from 16.00.00 the _7175 variant also allows
            // software operation with a KVL key source.
            return SecureUtility.SecureOperationIsHardWare(self);
        }
        
        /// <summary>
        /// constraint to control the CKR number editable
        /// </summary>
        /// <param name="self">INode instance</param>
        /// <returns>True if the secure operation is hardware, or software with KVL key source</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListCKR_A7665"), ReferSet("SecureWide"), ProductCPVersion(Version="16.00.00")]
        public static bool ConSecOperationIsHardware_7175(INode self)
        {
            IRecord secureWideRec = self.GetIntraTopSetRecord("SecureWide");
            IListField secWideGeneralSecureOperation_A9067 = secureWideRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IListField secureWideKeyloadingSource_43204 = secureWideRec.GetField("SecureWideKeyloadingSource_43204") as IListField;

            // Software operation alone is not enough; the key loading source must also be KVL for
            // the CKR to be editable.
            return secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (secWideGeneralSecureOperation_A9067.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && secureWideKeyloadingSource_43204.Value == SecureWideKeyloadingSource_43204_Lov.ID_KVL.Key);
        }

        /// <summary>
        /// Constraint to check the CKR number should not be blank nor duplicated
        /// </summary>
        /// <param name="self">instance of INode</param>
        /// <returns>true if CKR number is valid</returns>
        [HostNode(TypeOperation.Valid, "SecWideMultikeyListCKR_A7665"), ReferSet("SecureWide")]
        public static bool ConValueNotBlankNorDuplicated(INode self)
        {
            bool isHWSelected = SecureUtility.SecureOperationIsHardWare(self);
            bool isSWSeleted = SecureUtility.SecureOperationIsSoftware(self);
            IListField source = ((IRecord)self.GetIntraTopSetRecord("SecureWide")).GetField("SecureWideKeyloadingSource_43204") as IListField;
            IIntegerField ckrField = self as IIntegerField;
            var encryptionRecords = self.RecSet;
            
            // A zero CKR is rejected only when the CKR is in use (hardware, or software loaded
            // from KVL); in other modes zero passes this check and only the duplicate scan below
            // applies.
            if (isHWSelected ||
                (isSWSeleted && source.Value == SecureWideKeyloadingSource_43204_Lov.ID_KVL.Key))
            {
                // The null check guards only this test; the duplicate loop below dereferences
                // ckrField without one.
                if (null != ckrField && ckrField.Value == 0)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_INVALID_DATA);
                    return false;
                }
            }

            // Compares against every other record in the list; the record that owns this field is
            // skipped by record number, so a value is never a duplicate of itself.
            foreach (IRecord rec in encryptionRecords)
            {
                IIntegerField ckrNumber = rec.GetField("SecWideMultikeyListCKR_A7665") as IIntegerField;
                if (rec.RecNum != (self.Parent as IRecord).RecNum)
                {
                    if (ckrField.Value == ckrNumber.Value)
                    {
                        // A duplicate fails without sending an error code, unlike the zero case
                        // above.
                        return false;
                    }
                }
            }
        
            return true;
        }

        /// <summary>
        /// Constraint to check if secure operation is hardware and PID Key Management for ASN Mode is enabled and record number is less than 8
        /// </summary>
        /// <param name="self">instance of INode</param>
        /// <returns>true if given conditions are satisfied otherwise false</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListIndexed_A8282"), ReferSet("SecureWide")]
        public static bool ConSecOperIsHwAndPidKeyMngmtIsEnAndRecordNumLt9(INode self)
        {
            bool isHWSelected = SecureUtility.SecureOperationIsHardWare(self);
            IRecord secureWideRec = self.GetIntraTopSetRecord("SecureWide");
            IBoolField pidKeyManagementField = secureWideRec.GetField("SecWideMultikeyPIDKeyManagementforASNMode_A8704") as IBoolField;
            
            // The PID key management flag is read twice below; the second read is of the same
            // field, so the result reduces to this flag and recordNum < 8.
            if (isHWSelected && pidKeyManagementField.Value)
            {
                int recordNum = (self.Parent as IRecord).RecNum;
                IBoolField slotAFiled = secureWideRec.GetField("SecWideMultikeyPIDKeyManagementforASNMode_A8704") as IBoolField;
                // Records 0 to 7 qualify, so at most eight records can be marked for PID index
                // generation.
                return slotAFiled.Value && recordNum < 8;
            }
            return false;
        }

        /// <summary>
        /// Constraint to control the editing of ADP Keystream and KeyID fields of SecWideMultikeyListSelectableADPKeyData and SecWideMultikeyListSelectableADPKeyID fields for versions &lt; V16.00.00
        /// </summary>
        /// <param name="self">instance of INode</param>
        /// <returns>true if secure operation field contains Software "value" otherwise false</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListSelectableADPKeyData_A9106"),
            HostNode(TypeOperation.Applicable, "SecWideMultikeyListSelectableADPKeyID_A9107"), ReferSet("SecureWide"), ProductCPVersion(Version="-16.00.00")]
        public static bool ConSecOperationIsADP(INode self)
        {
            IListField secureOperation = SecureUtility.GetSecureOperation(self);
            return secureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key;
        }

        /// <summary>
        /// Constraint to control the editing of ADP Keystream and KeyID fields of SecWideMultikeyListSelectableADPKeyData and SecWideMultikeyListSelectableADPKeyID fields
        /// </summary>
        /// <param name="self">instance of INode</param>
        /// <returns>True if secure operation field contains Software "value" and key source is set to the encryption key list</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListSelectableADPKeyData_A9106"),
            HostNode(TypeOperation.Applicable, "SecWideMultikeyListSelectableADPKeyID_A9107"), ReferSet("SecureWide"), ProductCPVersion(Version="16.00.00")]
        public static bool ConSecOperationIsADP_7175(INode self)
        {
            IListField secureOperation = SecureUtility.GetSecureOperation(self);
            IListField keySource = self.GetIntraTopSetRecord("SecureWide").GetField("SecureWideKeyloadingSource_43204") as IListField;
            return secureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && keySource.Value == SecureWideKeyloadingSource_43204_Lov.ID_ENCRYPTIONKEYLIST.Key;
        }

        /// <summary>
        /// Constraint to set the SecWideMultikeyListSlotA and SecWideMultikeyListSlotB fields in the SecWideMultikeyList
        /// </summary>
        /// <param name="self">instance of INode</param>
        /// <param name="trigger">instance of INode</param>
        [HostNode(TypeOperation.ActiveValueSetter, "RecSet")]
        public static void conSetSecPIDIndexMapAndSlotAAndSlotBValues(INode self, INode trigger)
        {
            // SlotA is numbered before SlotB; each call restarts its own counter at -1, so the
            // order does not change the numbers produced.
            conSetSecPIDIndexMapAndSlotAAndSlotBValues(self as IRecSet, "SecWideMultikeyListSlotA_A9155");
            conSetSecPIDIndexMapAndSlotAAndSlotBValues(self as IRecSet, "SecWideMultikeyListSlotB_A9158");
        }

        /// <summary>
        /// Constraint to check if secure operation is not disabled
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if secure operation is not disabled otherwise false</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListKeyName_A8362"), ReferSet("SecureWide")]
        public static bool ConSecureOperationIsNotDisabled(INode self)
        {
            IListField secureOperation = SecureUtility.GetSecureOperation(self);
            return secureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// Constraint to check Invalid if Leading Spaces And Periods exist
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if the key name does not start with a space or period, otherwise sends invalid error</returns>
        [HostNode(TypeOperation.Valid, "SecWideMultikeyListKeyName_A8362")]
        public static bool ConInvalidIfLeadingSpacesAndPeriodsExist(INode self)
        {
            string keyNameValue = (self as IStrField).Value;

            // Ordinal comparison of a space or a period; case-insensitivity has no effect on these
            // characters.
            if (keyNameValue.StartsWith(" ", StringComparison.OrdinalIgnoreCase) || keyNameValue.StartsWith(".", StringComparison.OrdinalIgnoreCase))
            {
                self.SendInvalidError(CPSErrorCodes.ERR_INVALID_KEY_NAME_START);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Constraint to check if SlotA is applicable
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if SlotA is applicable ,otherwise false</returns>
        [HostNode(TypeOperation.Applicable, "SecWideMultikeyListSlotA_A9155")]
        public static bool ConSlotAIsApplicable(INode self)
        {
            if (!SecureUtility.SecureOperationIsHardWare(self))
            {
                return false;
            }

            IRecord secureWideRec = self.GetIntraTopSetRecord("SecureWide");
            IBoolField pidKeyManagementField = secureWideRec.GetField("SecWideMultikeyPIDKeyManagementforASNMode_A8704") as IBoolField;

            if (!pidKeyManagementField.Value)
            {
                return false;
            }

            // Counts every record in the list with PID generation set, including this one.
            int generatedPIDRecordCount = 0;
            foreach (IRecord encryptionKeyListRecord in self.RecSet)
            {
                IBoolField generatePID = ((INodeSet)encryptionKeyListRecord)["SecWideMultikeyListIndexed_A8282"] as IBoolField;
                if (generatePID.Value == true)
                {
                    generatedPIDRecordCount++;
                }
            }

            // Nine or more generated records make SlotA unavailable for all records.
            if (generatedPIDRecordCount >= 9)
            {
                return false;
            }

            int recordNum = (self.Parent as IRecord).RecNum;
            // Each generated record takes two slots, so this limits the total to the 16 slots
            // numbered 0 to 15. For example, 4 generated records allow record numbers 0 to 11.
            if (generatedPIDRecordCount + recordNum >= 16)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Constraint to check whether ADP Keystream IDs are valid
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>true if ADP Keystream IDs are valid, otherwise false</returns>
        [HostNode(TypeOperation.Valid, "SecWideMultikeyListSelectableADPKeyID_A9107")]
        public static bool ConCheckForDuplicateADPKeyIDs(INode self)
        {
            // Only the length is checked here; the value is not compared with other records
            // despite the method name.
            if((self as IStrField).Value.Length > 4)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_INVALID_KEYSTREAM_ID);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Constraint to check whether ADP Keystreams are valid
        /// </summary>
        /// <param name="self">instance of Inode</param>
        /// <returns>True if ADP Keystreams are valid, otherwise false</returns>
        [HostNode(TypeOperation.Valid, "SecWideMultikeyListSelectableADPKeyData_A9106")]
        public static bool ConIsADPKeyDataValid(INode self)
        {
            IStrField strField = self as IStrField;
            long longValue = 0;
            // Any hex value that fits in a long is accepted, and so is any value holding the
            // ten-asterisk placeholder. An empty string fails the parse and is rejected.
            if(long.TryParse(strField.Value,System.Globalization.NumberStyles.HexNumber,null,out longValue) || strField.Value.Contains("**********"))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_INVALID_KEYSTREAM_DATA);
                return false;
            }
        }
        
        /// <summary>
        /// Constraint to set a default value
        /// </summary>
        /// <param name="self">INode instance</param>
        /// <param name="value">value</param>
        /// <returns>formattedValue Value</returns>
        [HostNode(TypeOperation.ValueConverterToSetValue, "SecWideMultikeyListSelectableADPKeyData_A9106")]
        public static string ConFormatADPKeystreamsAndKeyIDsForSelAdpKeystream(INode self, string value)
        {
            string formattedValue = value;
            int encrLen = 0;
            
            if(null != value)
            {
                encrLen = value.Length;
            }
            // encrLen is 0 when value is null, so null is padded as the empty string is.
            string compStr = "**********".Substring(0,Math.Min(encrLen, 10));
            
            // Values of ten characters or more are returned unchanged. Shorter values are padded
            // to ten: all asterisks pad with '*' (for example "***" becomes ten asterisks), and
            // anything else pads with '0' (for example "1A" becomes "000000001A").
            if(encrLen < 10)
            {
                if (encrLen == 0)
                {
                    formattedValue = (value ?? string.Empty).PadLeft(10, '*');
                }
                else
                {
                    if (value.Equals(compStr))
                    {
                        formattedValue = value.PadLeft(10, '*');
                    }
                    else
                    {
                        formattedValue = value.PadLeft(10, '0');
                    }
                }
            }

            return formattedValue;
        }

        /// <summary>
        /// Constraint to set a default value
        /// </summary>
        /// <param name="self">INode instance</param>
        /// <param name="value">value</param>
        /// <returns>formattedValue Value</returns>
        [HostNode(TypeOperation.ValueConverterToSetValue, "SecWideMultikeyListSelectableADPKeyID_A9107")]
        public static string ConFormatADPKeystreamsAndKeyIDsForSelAdpKeyID(INode self, string value)
        {
            string formattedValue = value;
            
            // Left-pads short IDs with zeros to four characters, for example "7" becomes "0007".
            // Longer values are left as they are, for the Valid check to reject.
            if(value.Length < 4)
            {
                formattedValue = value.PadLeft(4, '0');    
            }
            return formattedValue;
        }

        /// <summary>
        /// Constraint to set the slotA and slotB values in the SecWideMultikeyListSlotA and SecWideMultikeyListSlotB field in the SecWideMultikeyList
        /// <param name="encryptionKeyList">instance of INode containing IRecSet</param>
        /// <param name="fieldName">string field name</param>
        /// </summary>
        private static void conSetSecPIDIndexMapAndSlotAAndSlotBValues(IRecSet encryptionKeyList, string fieldName)
        {
            // Starts at -1 so the first slot number given out is 0.
            int currentSlotNumber = -1;
            foreach (IRecord rec in encryptionKeyList)
            {
                IBoolField generateField = ((INodeSet)rec)["SecWideMultikeyListIndexed_A8282"] as IBoolField;
                IIntegerField slotField = ((INodeSet)rec)[fieldName] as IIntegerField;
         
                // Once the counter passes 14, every later record gets slot 1 instead of a running
                // number.
                if (currentSlotNumber < 15)
                {
                    // A generated record takes two consecutive numbers: SlotA gets the first (n)
                    // and SlotB the second (n+1). Starting from -1, SlotA is 0 and SlotB is 1.
                    if (generateField.Value)
                    {
                        if (fieldName == "SecWideMultikeyListSlotA_A9155")
                        {
                            slotField.Value = ++currentSlotNumber;
                            currentSlotNumber = currentSlotNumber + 1;
                        }
                        else
                        {
                            currentSlotNumber = currentSlotNumber + 1;
                            slotField.Value = ++currentSlotNumber;
                        }
                    }
                    else
                    {
                        // A non-generated record takes one number, and its SlotA and SlotB both
                        // hold that same value.
                        currentSlotNumber = currentSlotNumber + 1;
                        slotField.Value = currentSlotNumber;
                    }
                }
                else
                {
                    slotField.Value = 1;
                }
            }
        }
    }
}    

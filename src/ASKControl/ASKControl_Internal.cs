/*
 * Decides whether ASK-protected fields may be edited and whether a proposed value for them is
 * accepted, using each field's map attributes and the key checks in SystemKeyHelper. The host
 * calls ConASK_IsPermissionGranted for the "Editable" hook and ConASK_IsASKPreValueCheckField
 * before a value is set. Both skip the key checks when the document carries a codeplug version
 * older than the field's ProtectedOriginalVersion; otherwise they route to IsPermissionGranted or
 * to one of three value checkers, chosen by field name or type. A value checker that rejects posts
 * a volatile error on the node. EvaluateFieldValues walks a record's ASK-protected fields against
 * an FNE record and resets each field that loses permission or whose integer value is out of
 * range.
 */
using BL.Core;
using BL.Core.Interface;
using CommonASK;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using ASK.Interface;
using BL.RFHooksInterfaces;

namespace ASTRO.RadioFeatures.Constraints.ASKControl
{
    [ConstraintSettingClassAttribute("IsASKProtected")]
    public static class ASKControl_Internal
    {
        [HostNode("Editable", "Field")]
        [ConsException(Source = ConsExceptionType.InGradeService)]
        public static bool ConASK_IsPermissionGranted(INode checkField)
        {
            // The field map supplies ProtectedOriginalVersion for the version shortcut below, and
            // the field map is resolved through the main dependency injection container.
            var attr = ASKConstraintsHelper.GetFieldMap(checkField, DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>());
            string curVersion = string.Empty;
            // A version is read only when IsCurConfiguationWiMVO is set. Otherwise curVersion
            // stays empty, the shortcut below is skipped and the full permission check always
            // runs.
            curVersion = (checkField.Document.IsCurConfiguationWiMVO) ? checkField.Document.CodeplugVersion : string.Empty;
            // If the codeplug version compares lower than the field's ProtectedOriginalVersion,
            // the field is editable with no key check at all.
            if ((!string.IsNullOrEmpty(curVersion)) && new BLVersion(curVersion) < new BLVersion(attr.ProtectedOriginalVersion))
            {
                return true;
            }
            // The field is at or above the protected version, or there is no version, so the
            // editable state comes from the key rules.
            return IsPermissionGranted(checkField);
        }

        [HostNode("PreCheck4SetValue", "Field")]
        [ConsException(Source = ConsExceptionType.InGradeService)]
        public static bool ConASK_IsASKPreValueCheckField(INode checkField, object newVal)
        {
            string curVersion = string.Empty;
            curVersion = (checkField.Document.IsCurConfiguationWiMVO) ? checkField.Document.CodeplugVersion : string.Empty;
            var attr = ASKConstraintsHelper.GetFieldMap(checkField, DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>());
            // This is the inverse of the editable shortcut. Values are checked only when there is
            // no version or the version is at least ProtectedOriginalVersion; older codeplugs
            // accept any value.
            if ((string.IsNullOrEmpty(curVersion)) || new BLVersion(curVersion) >= new BLVersion(attr.ProtectedOriginalVersion))
            {
                // The checker is chosen by field. Radio inhibit is unboxed as bool and coverage
                // type is compared as its string key. Any other integer field is unboxed as int,
                // so newVal must already be the field's own value type.
                if (checkField.Name == "TrkSysFeaturesRadioInhibit_A8833")
                {
                    return IsValuePermitted4BoolField(checkField, (bool)newVal);
                }
                else if (checkField.Name == "TrkSysGeneralCoverageType_A7782")
                {
                    return IsValuePermitted4CoverageType(checkField, newVal.ToString());
                }
                else if (checkField is IIntegerField)
                {
                    return IsValuePermitted(checkField, (int)newVal);
                }
            }

            // Reached for older codeplugs and for field types that none of the branches handle, so
            // these values are always accepted.
            return true;
            
        }

        /// <summary>
        /// Checks run in a fixed order. The radio inhibit field and "KeyField" maps are always
        /// editable, and "ACKProtectedField" maps follow CheckIfIsACK. Other fields need an FNE
        /// record and basic ASK field information, and without either they are locked. Only then do
        /// the system ID and field map pick which key test applies.
        /// </summary>
        public static bool IsPermissionGranted(INode self)
        {
            bool isEditable = true;

            //For BL WiMO FNE Systems Model section item
            if (self.Name == "TrkSysFeaturesRadioInhibit_A8833")
            {
                return true;
            }
            var attr = ASKConstraintsHelper.GetFieldMap(self, DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>());
            if (attr.FieldMapType == "ACKProtectedField")
            {
                // An ACK-protected field is decided here alone; it never reaches the FNE record or
                // system ID tests.
                isEditable = SystemKeyHelper.CheckIfIsACK();
            }
            else if (attr.FieldMapType == "KeyField")
            {
                return true;
            }
            else if (ASKConstraintsHelper.GetFNERecordFromUnknownNode(self) != null)
            {
                bool isASKField = false;
                int sysID = 0;
                KeyType keyTypeStatic = KeyType.KeyTypeUnknown;
                if (ASKConstraintsHelper.GetBasicASKFieldInformation(self, out isASKField, out keyTypeStatic, out sysID))
                {
                    bool hasMVO = false;
                    bool isMVM75M = false;
                    bool isBC = false;
                    // isMVOnly combines the result of HasMVOInformation with the ASK-field and MVO
                    // flags, and it feeds only the default branch below.
                    bool isMVOnly = SystemKeyHelper.CaculatebASKOnly(ASKConstraintsHelper.HasMVOInformation(self, out hasMVO, out isMVM75M, out isBC), isASKField, hasMVO, isMVM75M);

                    // System ID 1 is editable whatever the field map type, so it takes precedence
                    // over the ReferencedField and specific-ID tests.
                    if (sysID == 1)
                    {
                        //Normal Nest 
                        isEditable = true;
                    }
                    else if (attr.FieldMapType == "ReferencedField")
                    {
                        isEditable = SystemKeyHelper.IsSystemKeyLoaded(sysID, keyTypeStatic, isASKField);
                    }
                    else if (attr.ID == AccessElementIDType.FID_4228_72FEA33F_0930_4fda_A178_E1305EEADA43)
                    {
                        // This single field ID is tested against the unlimited ASK key, with false
                        // passed for the ASK-field flag.
                        isEditable = SystemKeyHelper.IsUnLimitedASKLoaded(sysID, keyTypeStatic, false);
                    }
                    else
                    {
                        isEditable = SystemKeyHelper.IsFieldEditable(attr.ID, keyTypeStatic, sysID, isMVOnly);
                    }
                }
                else
                {
                    // When basic ASK field information cannot be read, the field is locked rather
                    // than left editable.
                    isEditable = false;
                }
            }
            else
            {
                isEditable = false;
            }

            return isEditable;
        }

        /// <summary>
        /// Fields that IsASKPreValueCheckField does not flag accept any value. The customer ID
        /// field is checked against the ACK. For other fields, "KeyField" maps use WACN or system
        /// key rules, and all remaining maps use IsRangeValueValid. If basic field information
        /// cannot be read, isValid stays true.
        /// </summary>
        private static bool IsValuePermitted(INode self, int value)
        {
            //Validate the field is a check field or not.
            if (!ASKConstraintsHelper.IsASKPreValueCheckField(self, DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>()))
            {
                return true;
            }
            bool isValid = true;
            bool isASKField = false;
            int sysID = 0;
            KeyType keyTypeStatic = KeyType.KeyTypeUnknown;

            if (self.Name == "CnvWideConventionalCustomerID_41558")
            {
                isValid = SystemKeyHelper.CheckIfCustomerIDIsInACK(value);
                if (!isValid)
                {
                    // The customer ID failure posts its own error code and returns early, so it
                    // skips the generic range error below.
                    self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.CustomerIDNotLoadedInAK);
                }
            }
            else
            {
                if (ASKConstraintsHelper.GetBasicASKFieldInformation(self, out isASKField, out keyTypeStatic, out sysID))
                {
                    bool hasMVO = false;
                    bool isMVM75M = false;
                    bool isBC = false;
                    bool isMVOnly = SystemKeyHelper.CaculatebASKOnly(ASKConstraintsHelper.HasMVOInformation(self, out hasMVO, out isMVM75M, out isBC), isASKField, hasMVO, isMVM75M);

                    var attr = ASKConstraintsHelper.GetFieldMap(self, DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>());
                    if (attr.FieldMapType == "KeyField")
                    {
                        if (self.Name == "TrkSysGeneralHomeWACNID_A8205")
                        {
                            // Home WACN ID passes in two cases. With an unlimited ASK key, the
                            // WACN key for the new value must be loaded. With any other key type,
                            // the system key for sysID must be loaded and the value must be in
                            // range.
                            isValid = (SystemKeyHelper.IsWACNKeyLoaded(value) && keyTypeStatic == KeyType.KeyTypeUnlimitedASK) ||
                                      (keyTypeStatic != KeyType.KeyTypeUnlimitedASK && SystemKeyHelper.IsSystemKeyLoaded(sysID, KeyType.KeyTypeSystem, isMVOnly) && SystemKeyHelper.IsRangeValueValid(attr.ID, keyTypeStatic, sysID, value, isMVOnly));
                        }
                        else if(value == 1)
                        {
                            // A proposed value of 1 on a key field is always accepted, which
                            // matches the way IsPermissionGranted treats system ID 1 as editable.
                            isValid = true;
                        }
                        else
                        {
                            // The proposed value goes into the slot where other calls pass sysID.
                            // As a fallback, a non-system key type also passes when the WACN key
                            // for the field's sysID is loaded.
                            isValid = SystemKeyHelper.IsFieldEditable(attr.ID, keyTypeStatic, value, isMVOnly) || (keyTypeStatic != KeyType.KeyTypeSystem && SystemKeyHelper.IsWACNKeyLoaded(sysID));
                        }
                    }
                    else
                    {
                        isValid = SystemKeyHelper.IsRangeValueValid(attr.ID, keyTypeStatic, sysID, value, isMVOnly);
                    }
                }

                if (!isValid)
                {
                    self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.ProtectedDataRangeError);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Radio inhibit is judged by ValidateRadioInhibit from the MVO flags, system ID and key
        /// type. If basic field information is missing, the value is accepted and no message is
        /// posted.
        /// </summary>
        private static bool IsValuePermitted4BoolField(INode self, bool value)
        {
            bool isValid = true;
            bool isASKField = false;
            int sysID = 0;
            KeyType keyTypeStatic = KeyType.KeyTypeUnknown;

            if (ASKConstraintsHelper.GetBasicASKFieldInformation(self, out isASKField, out keyTypeStatic, out sysID))
            {
                bool hasMVO = false;
                bool isMVM75M = false;
                bool isBC = false;
                ASKConstraintsHelper.HasMVOInformation(self, out hasMVO, out isMVM75M, out isBC);

                isValid = SystemKeyHelper.ValidateRadioInhibit(value, isMVM75M, isBC, hasMVO, sysID, keyTypeStatic);
            }

            if (!isValid)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.ProtectedDataRangeError);
            }
            
            return isValid;
        }

        /// <summary>
        /// Intra-WACN roaming passes only when the record does not allow the legacy software key
        /// and the WACN key for the record's home WACN ID is loaded. Every other coverage type
        /// needs the system key for the record's own system ID. If either ID field is absent, the
        /// value is accepted.
        /// </summary>
        private static bool IsValuePermitted4CoverageType(INode self, string value)
        {
            bool isValid = true;
            //WACN vs System ID check
            var record = ASKConstraintsHelper.GetFNERecordFromUnknownNode(self);
            var wacnIDField = record.GetField("TrkSysGeneralHomeWACNID_A8205");
            if (wacnIDField == null)
            {
                return true;
            }
            int wacnId = (int)(wacnIDField as IIntegerField).Value;
            bool error = false;
            if (value == Consts.TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
            {
                isValid = !(record.GetField("FNE_AllowLegacySoftwareKey_RMOnlyField") as IBoolField).Value && SystemKeyHelper.IsWACNKeyLoaded(wacnId);
            }
            else
            {
                var sysIDField = record.GetField("TrkSysGeneralSystemID_A9239");
                if (sysIDField == null)
                {
                    return true;
                }
                int sysId = (int)(sysIDField as IIntegerField).Value;
                bool isASKField = false;
                // The system ID returned by GetBasicASKFieldInformation is not used. The key check
                // takes sysId from the record's TrkSysGeneralSystemID_A9239 field.
                int _sysID = 0;
                KeyType keyTypeStatic = KeyType.KeyTypeUnknown;

                if (ASKConstraintsHelper.GetBasicASKFieldInformation(self, out isASKField, out keyTypeStatic, out _sysID))
                {
                    bool hasMVO = false;
                    bool isMVM75M = false;
                    bool isBC = false;
                    bool isMVOnly = SystemKeyHelper.CaculatebASKOnly(ASKConstraintsHelper.HasMVOInformation(self, out hasMVO, out isMVM75M, out isBC), isASKField, hasMVO, isMVM75M);
                    isValid = SystemKeyHelper.IsSystemKeyLoaded(sysId, KeyType.KeyTypeSystem, isMVOnly);
                    // The flag is set only on this path, so a system ID failure and a roaming
                    // failure post different error codes.
                    if (!isValid) error = true;
                }
            }
            if (error)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.SystemIDNotLoadedInAK);
            }
            else if (!isValid)
            {
                self.PostVolatileMessage(MessageLevel.Error, CPSErrorCodes.SelectedCoverageTypeIsNotLoadedInAK);
            }
            return isValid;
        }

        /// <summary>
        /// Returns false when basic ASK field information cannot be read. Otherwise it reports
        /// whether the system key for the field's own system ID and key type is loaded.
        /// </summary>
        public static bool IsSystemKeyPresent(INode self)
        {
            bool isSysKeyPresent = false;

            bool isASKField = false;
            int sysID = 0;
            KeyType keyTypeStatic = KeyType.KeyTypeUnknown;
            if (ASKConstraintsHelper.GetBasicASKFieldInformation(self, out isASKField, out keyTypeStatic, out sysID))
            {
                isSysKeyPresent = SystemKeyHelper.IsSystemKeyLoaded(sysID, keyTypeStatic, isASKField);
            }

            return isSysKeyPresent;
        }

        /// <summary>
        /// The method does nothing if either record is null. Children that are not ASK-protected
        /// fields are skipped. A child without permission is reset and not range-checked. An
        /// integer child is reset when its value is outside the range of the key chosen by the FNE
        /// record's coverage type.
        /// </summary>
        public static void EvaluateFieldValues(IRecord fneSet, IRecord targetRecord, bool isAstro25 = true)
        {
            if (fneSet == null || targetRecord == null)
            {
                return;
            }
            string coverageTypeFieldName = isAstro25 ? "TrkSysGeneralCoverageType_A7782" : "TrkSysGeneralCoverageType_A7782";
            string sysIDFieldName = isAstro25 ? "TrkSysGeneralSystemID_A9239" : "TrkSysGeneralSystemID_A9239";
            string wacnIDFieldName = "TrkSysGeneralHomeWACNID_A8205";
            string legacyKeyFieldName = isAstro25 ? "FNE_AllowLegacySoftwareKey_RMOnlyField" : "FNE_AllowLegacySoftwareKey_RMOnlyField";
            foreach (var node in targetRecord.Children)
            {
                if (node == null || !(node is IField) || !(node as IField).IsAskProtected)
                {
                    continue;
                }
                if (!IsPermissionGranted(node))
                {
                    (node as IBLField).Reset();
                    continue;
                }
                if (node is IIntegerField)
                {
                    var attr = ASKConstraintsHelper.GetFieldMap(node, DependencyInjectionMainContainer.MainDependencyInjectionContainer.GetInstance<IRFHandlerFactory>());
                    var keyType = KeyType.KeyTypeUnknown;
                    var coverageTypeField = fneSet.GetChild(coverageTypeFieldName) as IListField;
                    int rangeMatchingValue = 0;
                    // The key is chosen from the coverage type. With isAstro25 true and a coverage
                    // type of intra-WACN roaming, home WACN ID 5 gives KeyTypeUnlimitedASK with 5
                    // as the match value. Any other case, including every call with isAstro25
                    // false, uses KeyTypeSystem with the system ID.
                    if (isAstro25 && coverageTypeField.Value == Consts.TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
                    {
                        keyType = KeyType.KeyTypeUnlimitedASK;
                        rangeMatchingValue = (int)(fneSet.GetChild(wacnIDFieldName) as IIntegerField).Value;
                    }
                    else
                    {
                        keyType = KeyType.KeyTypeSystem;
                        rangeMatchingValue = (int)(fneSet.GetChild(sysIDFieldName) as IIntegerField).Value;
                    }
                    // The stored flag is inverted, so a record that allows the legacy key passes
                    // false as the last argument of the range check.
                    bool isFeatureLegacyKeyAllow = !(fneSet.GetChild(legacyKeyFieldName) as IBoolField).Value;
                    if (!SystemKeyHelper.IsRangeValueValid(attr.ID, keyType, rangeMatchingValue, (node as IIntegerField).Value, isFeatureLegacyKeyAllow)) //system type loaded for both A25 and Legacy WiMO
                    {
                        (node as IBLField).Reset();
                    }
                }
            }
        }
    }
}

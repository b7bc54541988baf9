/*
 * Holds constraints for trunking personality talkgroup entries. Two versioned validators check
 * that a talkgroup's selected key appears in the hardware key reference list of the KMF profile
 * named by the trunking system. They apply only when multikey OTAR, secure operation, data
 * profile, ASTRO OTAR and rekey settings call for it, and the 16.00.00 version also admits
 * software operation with AES enabled. A set-level validator rejects two entries that resolve to
 * the same group id. A setter triggered by a change of trunking system re-points each entry to the
 * new system's FNE talkgroup with that group id, or clears it.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
using System.Collections.Generic;
using System.Linq;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25TrunkingTalkgroup", ConstraintLevel.Application)]
    public class ASTRO25TrunkingTalkgroup_External
    {
        #region Key Select

        /// <summary>
        /// Paired with ConKeySelect8365IsValid_7175, which has the same host node and set
        /// references and differs only in the secure operation gate.
        /// </summary>
        [ProductCPVersion(Version = "-16.00.00")]
        [HostNode("Valid_Record", "TrkPerTalkgroup_42163")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNETalkgroup")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("EncryptionKeyList")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        public static bool ConKeySelect8365IsValid(INode self, IRecord record)
        {
            #region Check if "MultKeyOTAR" in "SecureMultiKeyRequest"
            // The trunking system comes from the personality record this talkgroup belongs to.
            // Without a system, or with multikey OTAR off, no key check applies and the record is
            // valid.
            IRecord recTrkSystem = (self.GetIntraTopSetRecord(ASTRO25TrunkingPersonality.SetName).GetField(TrkPerGeneralSystem_A9237.Name) as IRefField).SelRecord;
            if (recTrkSystem == null || !(recTrkSystem.GetField(TrkSysSecureMultikeyASTROOTAR_A7494.Name) as IBoolField).Value)
            {
                return true;
            }

            // Only tested for a selected record in the gate below; the selected data profile
            // itself is not read further.
            var refField = recTrkSystem.GetField(TrkSysGeneralDataProfileSelection_A19449.Name) as IRefField;
            #endregion Check if "MultKeyOTAR" in "SecureMultiKeyRequest"

            #region Check if "HardwareSecure" and "REKey Enable" in SecureWide
            // Takes the first SecureWide record, on the expectation that this set holds a single
            // system-wide record.
            IRecord recSecureWide = self.GetRecSetOfTopLevel(SecureWide.SetName)[0];
            IListField recSecOperation = recSecureWide.GetChild(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTARField = recSecureWide.GetChild(SecWideASTROOTARASTROOTAREnable_A7496.Name) as IBoolField;
            IBoolField REKeyField = recSecureWide.GetChild(SecWideGeneralOTAREnable_A7966.Name) as IBoolField;

            // Any one of these makes the record valid without a key check: secure operation is not
            // hardware, no data profile is selected, ASTRO OTAR is disabled, or rekey is disabled.
            if (recSecOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || refField.SelRecord == null
                || !astroOTARField.Value
                || !REKeyField.Value)
            {
                return true;
            }
            #endregion Check if "HardwareSecure" and "REKey Enable" in SecureWide

            #region Check "TrkPerTalkgroup_42163"
            // ApplicableOfKeySelect decides whether this talkgroup is strapped to secure under a
            // hardware or software secure mode.
            IRefField keySelectField = record.GetField(TrkPerTalkgroupKeySelect_A8365.Name) as IRefField;
            if (ApplicableOfKeySelect(keySelectField))
            {
                #region Check the encryption of "LineBasedKey"
                // The KMF profile comes from the trunking system, not from the talkgroup. With no
                // profile or no key reference list, the key cannot be checked and the record
                // passes.
                IRecord recKmfProfile = (recTrkSystem.GetField(TrkSysSecureMultikeyKMFProfileIndex_A8382.Name) as IRefField).SelRecord;
                if (recKmfProfile != null)
                {
                    IRecSet keyRefList = recKmfProfile.GetChild(SecureHardwareEncryptionKeyReferencesList.SetName) as IRecSet;
                    if ((keyRefList != null))
                    {
                        var recEncryption = (record.GetField(TrkPerTalkgroupKeySelect_A8365.Name) as IRefField).SelRecord;
                        // Passes when no key is selected, or when some reference entry's hardware
                        // key reference points at the very same key record. Otherwise, error code
                        // 100900601 is sent and the record fails.
                        if ((recEncryption != null)
                         && (!keyRefList.ToList().Exists(rec =>
                                (rec.GetField(SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194.Name) as IRefField).SelRecord == recEncryption
                            )))
                        {
                            self.SendInvalidError((CPSErrorCodes)100900601);
                            return false;
                        }
                    }
                }
                #endregion Check the encryption of "LineBasedKey"
            }
            #endregion Check "TrkPerTalkgroup_42163"

            return true;
        }

        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("Valid_Record", "TrkPerTalkgroup_42163")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNETalkgroup")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("EncryptionKeyList")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        public static bool ConKeySelect8365IsValid_7175(INode self, IRecord record)
        {
            #region Check if "MultKeyOTAR" in "SecureMultiKeyRequest"
            IRecord recTrkSystem = (self.GetIntraTopSetRecord(ASTRO25TrunkingPersonality.SetName).GetField(TrkPerGeneralSystem_A9237.Name) as IRefField).SelRecord;
            if (recTrkSystem == null || !(recTrkSystem.GetField(TrkSysSecureMultikeyASTROOTAR_A7494.Name) as IBoolField).Value)
            {
                return true;
            }

            var refField = recTrkSystem.GetField(TrkSysGeneralDataProfileSelection_A19449.Name) as IRefField;
            #endregion Check if "MultKeyOTAR" in "SecureMultiKeyRequest"

            #region Check if "HardwareSecure" and "REKey Enable" in SecureWide
            IRecord recSecureWide = self.GetRecSetOfTopLevel(SecureWide.SetName)[0];
            IListField recSecOperation = recSecureWide.GetChild(SecWideGeneralSecureOperation_A9067.Name) as IListField;
            IBoolField astroOTARField = recSecureWide.GetChild(SecWideASTROOTARASTROOTAREnable_A7496.Name) as IBoolField;
            IBoolField REKeyField = recSecureWide.GetChild(SecWideGeneralOTAREnable_A7966.Name) as IBoolField;
            IBoolField SecureWideAESAlgorithmEnableField = recSecureWide.GetField(SecureWideAESAlgorithmEnable_43201.Name) as IBoolField;

            // Because && binds tighter than ||, the key check is reached only for hardware mode,
            // or for software mode with AES on, and only with a data profile, ASTRO OTAR and rekey
            // all set. Example: software mode with AES off makes the first group true, so the
            // method returns true. Software mode with AES on makes that group false, and the
            // remaining settings decide.
            if ((recSecOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
                && ((recSecOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key
                ) || (SecureWideAESAlgorithmEnableField.Value == false))
                || (refField.SelRecord == null
                || !astroOTARField.Value
                || !REKeyField.Value))
            {
                return true;
            }
            #endregion Check if "HardwareSecure" and "REKey Enable" in SecureWide

            #region Check "TrkPerTalkgroup_42163"
            IRefField keySelectField = record.GetField(TrkPerTalkgroupKeySelect_A8365.Name) as IRefField;
            // From here the key reference check is the same as in ConKeySelect8365IsValid.
            if (ApplicableOfKeySelect(keySelectField))
            {
                #region Check the encryption of "LineBasedKey"
                IRecord recKmfProfile = (recTrkSystem.GetField(TrkSysSecureMultikeyKMFProfileIndex_A8382.Name) as IRefField).SelRecord;
                if (recKmfProfile != null)
                {
                    IRecSet keyRefList = recKmfProfile.GetChild(SecureHardwareEncryptionKeyReferencesList.SetName) as IRecSet;
                    if ((keyRefList != null))
                    {
                        var recEncryption = (record.GetField(TrkPerTalkgroupKeySelect_A8365.Name) as IRefField).SelRecord;
                        if ((recEncryption != null)
                         && (!keyRefList.ToList().Exists(rec =>
                                (rec.GetField(SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194.Name) as IRefField).SelRecord == recEncryption
                            )))
                        {
                            self.SendInvalidError((CPSErrorCodes)100900601);
                            return false;
                        }
                    }
                }
                #endregion Check the encryption of "LineBasedKey"
            }
            #endregion Check "TrkPerTalkgroup_42163"

            return true;
        }

        /// <summary>
        /// True when there is no key select field at all. Otherwise it is true only when
        /// system-wide secure operation is hardware or software and the talkgroup's secure/clear
        /// strapping is not clear.
        /// </summary>
        private static bool ApplicableOfKeySelect(IRefField keySelectField)
        {
            if (keySelectField == null)
            {
                return true;
            }

            IListField clearStrap = keySelectField.GetSibling(TrkPerTalkgroupSecureClearStrapping_A9095.Name) as IListField;

            // Read from the first SecureWide record, the same record the validators inspect.
            IListField sysSecMode = (keySelectField.GetRecSetOfTopLevel(SecureWide.SetName)[0].GetField(SecWideGeneralSecureOperation_A9067.Name) as IListField);

            return (sysSecMode.Value ==
                    SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                    || sysSecMode.Value ==
                    SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key)
                    && clearStrap.Value != TrkPerTalkgroupSecureClearStrapping_A9095_Lov.ID_CLEAR.Key;
        }
        #endregion Key Select

        #region Duplicated Group ID

        /// <summary>
        /// Runs once over the whole set. Each entry with a selected talkgroup contributes that
        /// talkgroup's group id, and the first repeat sends DUPLICATED_VALUE and stops. Entries
        /// with no selection are skipped, so several unselected rows still pass. Example: group ids
        /// 1, 2, 1 fail at the third entry.
        /// </summary>
        [ProductCPVersion(Product = ProductFamily.ASTRO25)]
        [HostNode("Valid", "RecSet")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FNETalkgroup")]
        public static bool conTrkPerTalkgroupValidity(INode self)
        {
            var rootSelf = self as IRecSet;
            HashSet<string> talkgroupSet = new HashSet<string>();
            foreach (var rec in rootSelf)
            {
                IRefField talkgroup = rec.GetField(TrkPerTalkgroup_42163.Name) as IRefField;
                if (talkgroup.SelRecord != null)
                {
                    string groupid = (talkgroup.SelRecord.GetField(TrkSysGeneralKeyofTrunkingTalkgroup_A20742.Name) as IStrField).Value;
                    if (talkgroupSet.Contains(groupid))
                    {
                        self.SendInvalidError(CPSErrorCodes.DUPLICATED_VALUE);
                        return false;
                    }
                    talkgroupSet.Add(groupid);
                }
            }

            return true;
        }

        /// <summary>
        /// Fires when the personality's trunking system reference changes; the trigger node is that
        /// reference field, which GetTalkgroupMap follows.
        /// </summary>
        [TriggerAttribute(SetName = ASTRO25TrunkingPersonality.SetName, FieldName = TrkPerGeneralSystem_A9237.Name)]
        [HostNode("ActiveValueSetter", "RecSet")]
        [ReferSet(ASTRO25TrunkingPersonality.SetName)]
        [ReferSet(ASTRO25TrunkingSystem.SetName)]
        [ReferSet(ASTRO25FixedNetworkEquipment.SetName)]
        [ReferSet(ASTRO25FNETalkgroup.SetName)]
        public static void UpateTrkperTalkgroupReference(INode self, INode trigger)
        {
            var rootSelf = self as IRecSet;
            Dictionary<string, IRecord> fneTalkgroupMap = null;
            Dictionary<int, IRecord> fneTalkgroupIndexMap = null;

            // With no trigger, no entry is changed.
            if (trigger != null)
            {
                for (int i = 0; i < rootSelf.TotalNum; i++)
                {
                    IRecord TrkPerTalkgroupRecord = rootSelf[i];

                    // Built once, while handling the first record, then reused. If the new system
                    // yields no FNE talkgroups it stays null, so the lookup runs again for each
                    // later record and every reference is cleared.
                    if (fneTalkgroupMap == null) //initialize the talkgroup map, only if the trunking system changed
                    {
                        fneTalkgroupMap = GetTalkgroupMap(trigger, out fneTalkgroupIndexMap);
                    }

                    IRecord recTrkPerTalkgroup = (TrkPerTalkgroupRecord.GetChild(TrkPerTalkgroup_42163.Name) as IRefField).SelRecord;
                    // An entry with no talkgroup looks up an empty group id.
                    string sTrkPerTalkgroup = "";
                    if (recTrkPerTalkgroup != null)
                    {
                        sTrkPerTalkgroup = (recTrkPerTalkgroup.GetField(TrkSysGeneralKeyofTrunkingTalkgroup_A20742.Name) as IStrField).Value;
                    }

                    // A matching group id re-points the reference, by UUID, to the new system's
                    // FNE talkgroup record, and no match clears it. Example: an entry on group id
                    // 100 is moved to the new FNE's talkgroup 100 if one exists; otherwise it
                    // becomes empty.
                    if (fneTalkgroupMap != null && fneTalkgroupMap.ContainsKey(sTrkPerTalkgroup))
                    {
                        (TrkPerTalkgroupRecord.GetChild(TrkPerTalkgroup_42163.Name) as IRefField).Value = fneTalkgroupMap[sTrkPerTalkgroup].UUID; //if a match found between trunking talkgroup group id and ASTRO25FNETalkgroup group id, set it the reference UUID
                    }
                    else
                    {
                        (TrkPerTalkgroupRecord.GetChild(TrkPerTalkgroup_42163.Name) as IRefField).Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Follows trigger, then selected trunking system, then its FNE reference, then that FNE's
        /// talkgroup set. Returns null at any missing link or when the set has no records, and
        /// leaves the out map null in those cases too.
        /// </summary>
        private static Dictionary<string, IRecord> GetTalkgroupMap(INode trigger, out Dictionary<int, IRecord> talkgroupIndexMap)
        {
            Dictionary<string, IRecord> talkgroupMap = null;
            IRefField refFieldTrunkingSystem = trigger as IRefField;
            talkgroupIndexMap = null;
            if (refFieldTrunkingSystem != null)
            {
                IRecord recTrkSys = refFieldTrunkingSystem.SelRecord;
                if (recTrkSys != null)
                {
                    IRefField refField = recTrkSys.GetField(TrkSysFixedNetworkEquipment_42165.Name) as IRefField;
                    if (refField != null)
                    {
                        IRecord recFne = refField.SelRecord;
                        if (recFne != null)
                        {
                            IRecSet fneTalkgroupSet = recFne.GetRecSetFromSelf(ASTRO25FNETalkgroup.SetName);
                            if (fneTalkgroupSet != null)
                            {

                                for (int index = 0; index < fneTalkgroupSet.TotalNum; index++)
                                {
                                    IRecord fneTalkgroupRec = fneTalkgroupSet[index];
                                    string groupid = (fneTalkgroupRec.GetField(TrkSysGeneralKeyofTrunkingTalkgroup_A20742.Name) as IStrField).Value;
                                    if (talkgroupMap == null)
                                    {
                                        talkgroupMap = new Dictionary<string, IRecord>();
                                    }

                                    // When group ids repeat, the first FNE talkgroup in set order
                                    // is kept.
                                    if (!talkgroupMap.ContainsKey(groupid))
                                    {
                                        talkgroupMap.Add(groupid, fneTalkgroupRec);
                                    }

                                    // Also records each talkgroup by its position in the set,
                                    // returned through the out parameter alongside the group id
                                    // map.
                                    if (talkgroupIndexMap == null)
                                    {
                                        talkgroupIndexMap = new Dictionary<int, IRecord>();
                                    }

                                    if (!talkgroupIndexMap.ContainsKey(index))
                                    {
                                        talkgroupIndexMap.Add(index, fneTalkgroupRec);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            return talkgroupMap;
        }
        #endregion Duplicated Group ID
    }
}

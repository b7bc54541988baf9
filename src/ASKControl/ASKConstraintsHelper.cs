/*
 * Finds which top record set a node sits under and walks reference fields from it to a fixed
 * network equipment (FNE) record. GetTopSetName reads the set name from the node's parent chain,
 * and GetTopSetType maps that name to a TopSetType. GetFNERecordFromUnknownNode uses the type to
 * pick a path: the FNE record directly, one hop from a trunking system, or two hops from a
 * trunking personality through its system. GetBasicASKFieldInformation then reads the key type,
 * system ID and legacy-key flag from that record. The other methods look up a node's
 * protected-field map and read the radio's virtual options flags.
 */
using ASK.Interface;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using BL.RFHooksInterfaces;
using CommonASK;
using Pritatro.CommonCPS.Server.CommonDBConstants;

namespace ASTRO.RadioFeatures.Constraints.ASKControl
{
    /// <summary>
    /// ASK I&D constraint callback for ASK protected field
    /// </summary>
    public static class ASKConstraintsHelper
    {
        #region DeletionConstraint
        /// <summary>
        /// ASK pre-value check
        /// </summary>
        public static bool IsASKPreValueCheckField(INode self, IRFHandlerFactory rfHandlerFactory)
        {
            bool isASKPreValueCheckField = false;
            // The map is looked up by the node's top set name and its own name (see GetFieldMap).
            FieldMap eachFieldMap = GetFieldMap(self, rfHandlerFactory);
            // Any one of three tests marks the field: a KeyField map type, an ID that
            // SystemKeyHelper reports as a range field, or this one node name matched exactly.
            if (eachFieldMap.FieldMapType == "KeyField" || SystemKeyHelper.IsRangeField(eachFieldMap.ID)
                || self.Name == "CnvWideConventionalCustomerID_41558")
            {
                isASKPreValueCheckField = true;
            }

            return isASKPreValueCheckField;
        }

        /// <summary>
        /// Get FieldMap object
        /// </summary>
        public static FieldMap GetFieldMap(INode self, IRFHandlerFactory rfHandlerFactory)
        {
            // The accessor is always asked with the default PACType value, not with one taken from
            // the node.
            PACType eachPacType = default(PACType);
            // A missing accessor gives a null map. Instance is called again below rather than
            // stored.
            if (ASTROASKProtectedFieldsAccessor.Instance(eachPacType, rfHandlerFactory) == null)
            {
                return null;
            }

            // The lookup pair is the top set name and the node's Name, e.g. set name
            // ASTRO25TrunkingSystem for a field on a trunking system record.
            return ASTROASKProtectedFieldsAccessor.Instance(eachPacType, rfHandlerFactory).GetFieldMap(GetTopSetName(self), self.Name);
        }

        /// <summary>
        /// Virtual RO check
        /// </summary>
        public static bool HasMVOInformation(INode self, out bool ASKRequired_A37152, out bool QA01648ASKEnable_A37150, out bool QA01749LegacySWEnable_A37151)
        {
            IRecord curRadio = self.Document.CurRadio;
            // The ASK-required flag comes from the current radio record, while the two lab tool
            // enables come from the VirtualRadioOptions model option record.
            IRecord curMVORadioOptions = (self as INodePath).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            // The three flags are read and true is returned only when both records are present.
            if (null != curRadio && null != curMVORadioOptions)
            {
                ASKRequired_A37152 = (curRadio.GetField("RadWideGeneralASKRequired_A37152") as IBoolField).Value;
                QA01648ASKEnable_A37150 = (curMVORadioOptions.GetField("RadInfoLabtoolQA01648ASKEnable_A37150") as IBoolField).Value;
                QA01749LegacySWEnable_A37151 = (curMVORadioOptions.GetField("RadInfoLabtoolQA01749LegacySWEnable_A37151") as IBoolField).Value;

                return true;
            }

            // Every out parameter is set to false, so callers can still read them after a false
            // return.
            ASKRequired_A37152 = false;
            QA01648ASKEnable_A37150 = false;
            QA01749LegacySWEnable_A37151 = false;
            return false;
        }

        /// <summary>
        /// Get SetName
        /// </summary>
        public static string GetTopSetName(INode self)
        {
            // Stays empty when the parent chain matches none of the three shapes below.
            string topSetName = string.Empty;
            // Case 1: the parent is itself a top record set.
            if (self.Parent is IRecSet && (self.Parent as IRecSet).RecSetType == SetType.Top)
            {
                topSetName = (self.Parent as IRecSet).Name;
            }
            else if (self.Parent.RecSet.RecSetType == SetType.Top)
            {
                // Case 2: the parent is a record in a top set, the usual shape for a field on a
                // top-set record.
                topSetName = self.Parent.RecSet.Name;
            }
            else if (self.Parent.RecSet.RecSetType == SetType.Intra)
            {
                // Case 3: the parent lies in an intra set, so the name is taken one level higher,
                // from the grandparent's record set.
                topSetName = self.Parent.Parent.RecSet.Name;
            }

            return topSetName;
        }

        /// <summary>
        /// Get FNE record from TRKSYS or TRKPER field
        /// </summary>
        public static IRecord GetFNERecordFromUnknownNode(INode self)
        {
            IRecord fneRecord = null;
            // The top set type picks the path to the FNE record. UNKNOWN, or a parent shape that
            // no branch handles, leaves the result null.
            TopSetType topSetType = GetTopSetType(self);
            if (TopSetType.ASTRO25FNE == topSetType || TopSetType.CommonTypeIIFNE == topSetType)
            {
                // A node on an FNE record in the top set takes its parent as the FNE record.
                if (self.Parent.RecSet.RecSetType == SetType.Top)
                {
                    fneRecord = self.Parent as IRecord;
                }
                else if (self.Parent.RecSet.RecSetType == SetType.Intra)
                {
                    // Inside an intra set, the enclosing top-set record is fetched by the name
                    // that GetTopSetName returns.
                    fneRecord = (self as INodePath).GetIntraTopSetRecord(GetTopSetName(self));
                }
            }
            else if (TopSetType.ASTRO25TRKSYS == topSetType || TopSetType.CommonTypeIITRKSYS == topSetType)
            {
                // TRKSYS nodes reach FNE through one reference field on the trunking system
                // record.
                fneRecord = GetFNERecordFromTrkSys(self);
            }
            else if (TopSetType.ASTRO25TRKPER == topSetType || TopSetType.CommonTypeIITRKPER == topSetType)
            {
                // TRKPER nodes need two hops: from the personality to the trunking system, then
                // from the system to FNE.
                fneRecord = GetFNERecordFromTrkPer(self);
            }

            return fneRecord;
        }

        /// <summary>
        /// Get key type, system ID and legacy software key setting
        /// </summary>
        public static bool GetBasicASKFieldInformation(INode self, out bool allowLegacySoftwareKey, out KeyType keyType, out int systemId)
        {
            // The type decides which fields of the FNE record are read below.
            TopSetType topSetType = ASKConstraintsHelper.GetTopSetType(self);
            IRecord fneRecord = ASKConstraintsHelper.GetFNERecordFromUnknownNode(self);

            // Defaults are assigned before any early return, so every out parameter is set on
            // every path.
            allowLegacySoftwareKey = false;
            systemId = 0;
            keyType = KeyType.InvalidValue;

            // No FNE record, or an unrecognised top set, returns false with the defaults above.
            if (null == fneRecord || topSetType == TopSetType.UNKNOWN)
            {
                return false;
            }

            if (TopSetType.ASTRO25TRKSYS == topSetType || TopSetType.ASTRO25FNE == topSetType || TopSetType.ASTRO25TRKPER == topSetType)
            {
                // If the ASTRO25 coverage type is anything but intra-WACN roaming, the system ID
                // and legacy flag are used with ASTRO keys. For intra-WACN roaming, the home WACN
                // ID becomes the system ID, legacy keys are forced off and P25 keys are selected.
                if (TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key != (fneRecord.GetField("TrkSysGeneralCoverageType_A7782") as IListField).Value)
                {
                    systemId = (fneRecord.GetField("TrkSysGeneralSystemID_A9239") as IIntegerField).Value;
                    allowLegacySoftwareKey = (fneRecord.GetField("FNE_AllowLegacySoftwareKey_RMOnlyField") as IBoolField).Value;
                    keyType = KeyType.ASTRO;
                }
                else
                {
                    systemId = (fneRecord.GetField("TrkSysGeneralHomeWACNID_A8205") as IIntegerField).Value;
                    allowLegacySoftwareKey = false;
                    keyType = KeyType.P25;
                }
            }

            // CommonTypeII sets ignore coverage type and always read the system ID and legacy flag
            // as ASTRO keys. The two blocks cover disjoint types.
            if (TopSetType.CommonTypeIITRKSYS == topSetType || TopSetType.CommonTypeIIFNE == topSetType || TopSetType.CommonTypeIITRKPER == topSetType)
            {
                allowLegacySoftwareKey = (fneRecord.GetField("FNE_AllowLegacySoftwareKey_RMOnlyField") as IBoolField).Value;
                systemId = (fneRecord.GetField("TrkSysGeneralSystemID_A9239") as IIntegerField).Value;
                keyType = KeyType.ASTRO;
            }

            // Each of the six known types falls in exactly one block above, so reaching here means
            // the outs were read from the FNE record.
            return true;
        }

        /// <summary>
        /// Get TopSetType
        /// </summary>
        internal static TopSetType GetTopSetType(INode self)
        {
            // Exact, case-sensitive comparisons map the six known set names to types. Any other
            // name returns UNKNOWN.
            string topSetName = ASKConstraintsHelper.GetTopSetName(self);
            if (topSetName == "ASTRO25FixedNetworkEquipment")
            {
                return TopSetType.ASTRO25FNE;
            }
            else if (topSetName == "ASTRO25TrunkingSystem")
            {
                return TopSetType.ASTRO25TRKSYS;
            }
            else if (topSetName == "ASTRO25TrunkingPersonality")
            {
                return TopSetType.ASTRO25TRKPER;
            }
            else if (topSetName == "CommonTypeIIFixedNetworkEquipment")
            {
                return TopSetType.CommonTypeIIFNE;
            }
            else if (topSetName == "CommonTypeIITrunkingSystem")
            {
                return TopSetType.CommonTypeIITRKSYS;
            }
            else if (topSetName == "CommonTypeIITrunkingPersonality")
            {
                return TopSetType.CommonTypeIITRKPER;
            }

            return TopSetType.UNKNOWN;
        }

        /// <summary>
        /// Get FNE record from TRKSYS field
        /// </summary>
        internal static IRecord GetFNERecordFromTrkSys(INode trksysField)
        {
            // Finds the trunking system record that holds the node, then follows its FNE
            // reference.
            IRecord trksysRecord = null;
            TopSetType topSetType = ASKConstraintsHelper.GetTopSetType(trksysField);
            // The node may be the record itself, a field on a top-set record, or a field inside an
            // intra set. The intra case fetches the record by the set name that matches the type.
            if (trksysField is IRecord)
            {
                trksysRecord = trksysField as IRecord;
            }
            else if (trksysField.Parent.RecSet.RecSetType == SetType.Top)
            {
                trksysRecord = trksysField.Parent as IRecord;
            }
            else if (trksysField.Parent.RecSet.RecSetType == SetType.Intra)
            {
                if (TopSetType.ASTRO25TRKSYS == topSetType)
                {
                    trksysRecord = (trksysField as INodePath).GetIntraTopSetRecord("ASTRO25TrunkingSystem");
                }

                if (TopSetType.CommonTypeIITRKSYS == topSetType)
                {
                    trksysRecord = (trksysField as INodePath).GetIntraTopSetRecord("CommonTypeIITrunkingSystem");
                }
            }

            // Null here ends the walk, e.g. for an intra-set node whose type is not a TRKSYS type.
            if (null == trksysRecord)
            {
                return null;
            }

            // Both TRKSYS types read the same reference field name. For any other type it stays
            // null and the method returns null.
            IRefField trksysFieldFNE = null;
            if (TopSetType.ASTRO25TRKSYS == topSetType)
            {
                trksysFieldFNE = trksysRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            }

            if (TopSetType.CommonTypeIITRKSYS == topSetType)
            {
                trksysFieldFNE = trksysRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            }

            if (null == trksysFieldFNE)
            {
                return null;
            }

            // Returns the record chosen in the FNE reference field.
            return trksysFieldFNE.SelRecord;
        }

        /// <summary>
        /// Get FNE Record from TRKPER field
        /// </summary>
        internal static IRecord GetFNERecordFromTrkPer(INode trkPerField)
        {
            // Finds the personality record the same way GetFNERecordFromTrkSys finds a system
            // record.
            IRecord trkperRecord = null;
            TopSetType topSetType = ASKConstraintsHelper.GetTopSetType(trkPerField);
            if (trkPerField is IRecord)
            {
                trkperRecord = trkPerField as IRecord;
            }
            else if (trkPerField.Parent.RecSet.RecSetType == SetType.Top)
            {
                trkperRecord = trkPerField.Parent as IRecord;
            }
            else if (trkPerField.Parent.RecSet.RecSetType == SetType.Intra)
            {
                if (TopSetType.ASTRO25TRKPER == topSetType)
                {
                    trkperRecord = (trkPerField as INodePath).GetIntraTopSetRecord("ASTRO25TrunkingPersonality");
                }

                if (TopSetType.CommonTypeIITRKPER == topSetType)
                {
                    trkperRecord = (trkPerField as INodePath).GetIntraTopSetRecord("CommonTypeIITrunkingPersonality");
                }
            }

            if (null == trkperRecord)
            {
                return null;
            }

            // First hop: the personality's system reference, read under the same field name for
            // either TRKPER type.
            IRefField trkperFieldTrkSys = null;
            if (TopSetType.ASTRO25TRKPER == topSetType)
            {
                trkperFieldTrkSys = trkperRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField;
            }

            if (TopSetType.CommonTypeIITRKPER == topSetType)
            {
                trkperFieldTrkSys = trkperRecord.GetField("TrkPerGeneralSystem_A9237") as IRefField;
            }

            if (null == trkperFieldTrkSys)
            {
                return null;
            }

            // A personality with no selected system ends the walk with null.
            IRecord trksysRecord = trkperFieldTrkSys.SelRecord;
            if (null == trksysRecord)
            {
                return null;
            }

            // Second hop: the system record's FNE reference, the same field that
            // GetFNERecordFromTrkSys reads.
            IRefField trkperFieldFNE = null;
            if (TopSetType.ASTRO25TRKPER == topSetType)
            {
                trkperFieldFNE = trksysRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            }

            if (TopSetType.CommonTypeIITRKPER == topSetType)
            {
                trkperFieldFNE = trksysRecord.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField;
            }

            if (null == trkperFieldFNE)
            {
                return null;
            }

            return trkperFieldFNE.SelRecord;
        }
        #endregion
    }
}

/*
 * Holds the constraint rules for the directional light bar feature and index fields; attributes
 * bind each static method to a host node and rule kind, and the framework passes in the node being
 * checked. The editable and applicable checks for the feature reuse the shared standalone-radio
 * check. The item-value and record rules read the first RadioWide row and, for the record rule,
 * the top and bottom programmable button tables beside this one. Each failing path calls
 * SendInvalidError with a rule-specific code before returning false, so the caller gets both the
 * result and the error.
 */
using System;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("O9DirectionalButtons", ConstraintLevel.Feature)]
    public static class O9DirectionalButtons_External
    {
        #region Editable & Applicable

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Editable", "RadErgCtrlHeadO9DirLightBarFeature_A36597")]
        [HostNode("Editable", "RadErgCtrlHeadO9DirLightBarIndex_A36601")]
        [ReferSet("RadioWide")]
        public static bool ConStandaloneRadioSystemEnableEditable(INode self)
        {
            // Makes both the feature and the index editable under exactly the same condition as
            // the shared standalone-radio check.
            return RadioErgoBase.ConStandaloneRadioSystemEnable(self);
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadErgCtrlHeadO9DirLightBarFeature_A36597")]
        [ReferSet("RadioWide")]
        public static bool ConDirectionalLightBarFeatureisApplicableWhenUniversalRelayControllerEquipped(INode self)
        {

            return RadioErgoBase.ConStandaloneRadioSystemEnable(self);

        }
        #endregion Editable & Applicable
        #region Valid_ItemValue
        [HostNode("Valid_ItemValue", "RadErgCtrlHeadO9DirLightBarFeature_A36597")]
        [ReferSet("RadioWide")]
        public static bool ConDirectionalLightBarFeatureisValid(INode self, string value)
        {
            // Climbs three levels from the field to the owning record; if the node is placed
            // elsewhere the cast gives null and the value is rejected instead of throwing.
            IRecord row = self.Parent.Parent.Parent as IRecord;
            if (row == null)
            {
                self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.O9DIRBTN_DIRLIGHTBARFEATURE_INVALID);
                return false;
            }
            IRecSet radioWideRecSet = row.GetRecSetOfTopLevel("RadioWide");
            if (radioWideRecSet == null)
            {
                self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.O9DIRBTN_DIRLIGHTBARFEATURE_INVALID);
                return false;
            }
            // Only the first RadioWide row is read, as the radio-wide settings live in row zero.
            IBoolField UniversalRelayController_A37191_Field = radioWideRecSet[0].GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;
            // Only the relay-pattern choice depends on the controller flag: relay pattern with the
            // flag false gives false, while any other value gives true whatever the flag.
            bool Flag = (value != RadErgCtrlHeadO9DirLightBarFeature_A36597_Lov.ID_RELAYPATTERN.Key
                            || UniversalRelayController_A37191_Field.Value);
            // appiled only when UniversalRelayController_A37191 ==  true
            if (!Flag)
            {
                self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.O9DIRBTN_UNIVERSALRELAYCTRLNOTENABLE_INVALID);
            }
            return Flag;
        }
        #endregion Valid_ItemValue

        #region Valid_Record
        /// <summary>
        /// Record rule for the index field: refRecord is the record the index would point to, and
        /// it is checked for reuse with the relay-pattern feature across three tables.
        /// </summary>
        [HostNode("Valid_Record", "RadErgCtrlHeadO9DirLightBarIndex_A36601")]
        [ReferSet("RadioWide")]
        [ReferSet("ActionConsolidation")]
        [ReferSet("RelayPattern")]
        public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL(INode self, IRecord refRecord)
        {

            bool Flag = true;

            string strFeatureReference = string.Empty;

            // self is a field, so its parent is this row and the grandparent is the light bar
            // table, whose sibling tables are looked up next.
            IRecSet recSet = self.Parent.Parent as IRecSet;

            IRecSet BottomActionConsolidationRecSet = ((INode)recSet).GetSibling("O9BottomFunctionProgrammableButton") as IRecSet;
            IRecSet TopActionConsolidationRecSet = ((INode)recSet).GetSibling("O9TopFunctionProgrammableButton") as IRecSet;
        
            IRecord RadWideRecord = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            IBoolField UniversalRelayControllerEquippedField = ((INodePath)RadWideRecord).GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;
            IListField DirectionalLightField = self.GetSibling("RadErgCtrlHeadO9DirLightBarFeature_A36597") as IListField;
     
            // Only a relay-pattern feature is checked; any other choice leaves the reference empty
            // and returns true before refRecord is looked at.
            if (DirectionalLightField.Value == RadErgCtrlHeadO9DirLightBarFeature_A36597_Lov.ID_RELAYPATTERN.Key)
            {
                strFeatureReference = DirectionalLightField.Value;
            }

            if (strFeatureReference == string.Empty)
            {
                return true;
            }

            // With relay pattern chosen, a missing index target is rejected.
            if (refRecord == null)
            {
                self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.RFCNSTR_REFRECORD_NOTVALID);
                return false;
            }


            // Rows are skipped when they are this field's own row.
            foreach (IRecord record in TopActionConsolidationRecSet)
            {
                if (self.Parent == record)
                {
                    continue;
                }

                IListField featureListField = ((INodePath)record).GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
                IRefField indexRefField = ((INodePath)record).GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;

                // A clash needs both the same feature key and the very same referenced record, so
                // a top button using relay pattern with a different index passes.
                if (featureListField.Value == strFeatureReference && indexRefField.SelRecord == refRecord)
                {
                    self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.RFCNSTR_ACFUNCTION_NOTUNIQUE);
                    return false;
                }
            }

            foreach (IRecord record in BottomActionConsolidationRecSet)
            {
                if (self.Parent == record)
                {
                    continue;
                }

                IListField featureListField = ((INodePath)record).GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField;
                IRefField indexRefField = ((INodePath)record).GetField("CHO9BottomFunctionButtonIndex_A36665") as IRefField;

                // Same test as the top table but with the bottom table's field names and its own
                // error code.
                if (featureListField.Value == strFeatureReference && indexRefField.SelRecord == refRecord)
                {
                    self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.RFCNSTR_BOTTOMACFUNCTION_NOTUNIQUE);
                    return false;
                }
            }

            // Duplicates inside the light bar table itself are only looked for when the universal
            // relay controller is equipped.
            if (UniversalRelayControllerEquippedField.Value == true)
            {
                foreach (IRecord record in recSet)
                {
                    if (self.Parent == record)
                    {
                        continue;
                    }

                    IListField featureListField = ((INodePath)record).GetField("RadErgCtrlHeadO9DirLightBarFeature_A36597") as IListField;
                    IRefField indexRefField = ((INodePath)record).GetField("RadErgCtrlHeadO9DirLightBarIndex_A36601") as IRefField;

                    if (featureListField.Value == strFeatureReference && indexRefField.SelRecord == refRecord)
                    {
                        self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.RFO9DIR_RELAYPATTERN_NOTUNIQUE);
                        return false;
                    }
                }
            }

            if (!Flag)
            {
                self.SendInvalidError(RadioErgonomicsConfiguration_Constraints_ErrorCode.RFO9DIR_RELAYPATTERN_NOTUNIQUE);
            }

            return Flag;
        }
        #endregion Valid_Record

        #region Applicable_Refer_Value
        [HostNode("Applicable", "RadErgCtrlHeadO9DirLightBarIndex_A36601")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDirectionalLightBarIndexisApplicableWhenUniversalRelayControllerEquipped(INode self)
        {
            // The index applies only when all three hold: standalone radio selection, relay
            // controller equipped, and relay pattern chosen for the feature; any one false hides
            // it.
            IRecord Radiowide1_rec = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
            IListField DualRadioSelection_A42236_Field = ((INodePath)Radiowide1_rec).GetField("RadWideDualRadioSelection_A42236") as IListField;
            IBoolField UniversalRelayControllerEquipped_A37191_Field = ((INodePath)Radiowide1_rec).GetField("RadWideUniversalRelayControllerEquipped_A37191") as IBoolField;
            IListField DirLightBarFeature_A36597_Field = self.GetSibling("RadErgCtrlHeadO9DirLightBarFeature_A36597") as IListField;

            return DualRadioSelection_A42236_Field.Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key
                && UniversalRelayControllerEquipped_A37191_Field.Value == true
                && DirLightBarFeature_A36597_Field.Value == RadErgCtrlHeadO9DirLightBarFeature_A36597_Lov.ID_RELAYPATTERN.Key;


        }
        #endregion
    }
}

/*
 * Supplies the rules for the RadioVIP records beneath the MobileControl record, registered through
 * HostNode attributes against their input and output fields. Every rule reads the
 * DEKNumberofDEKBoxes_A8579 list field of MobileControl. When that count is zero, the related
 * fields are editable and applicable, and passive setters give record positions 0 to 4 fixed input
 * and output features. When the count is non-zero, the setters clear those features instead. Two
 * item validators also keep a Tx inhibit choice to a single record, sending an error when a second
 * one is picked.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Linq;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("RadioVIP", ConstraintLevel.Internal)]
    public static class RadioVIP_Internal
    {
        /// <summary>
        /// One predicate serves as the Editable check for RadVipInputFeature_A21329 and as the
        /// Applicable check for the input BCO, key, output BCO and both feature fields. A non-zero
        /// DEK box count therefore locks all of them together.
        /// </summary>
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0, AssetGUIValidate.EventTypes.Editable, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipInputFeature_A21329")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0, AssetGUIValidate.EventTypes.Applicable, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipInputBCO_A21328")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0, AssetGUIValidate.EventTypes.Applicable, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipInputFeature_A21329")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0, AssetGUIValidate.EventTypes.Applicable, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipKey_A22500")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0, AssetGUIValidate.EventTypes.Applicable, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipOutputBCO_A20946")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0, AssetGUIValidate.EventTypes.Applicable, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipOutputFeature_A20947")]
        public static bool ConNumOfDekBoxesIs0_ConNumOfDekBoxesIs0Editbl(INode self)
        {
            return IsNumberOfDekBoxesZero(self);
        }

        /// <summary>
        /// Compares the list field's stored Value with the key of the ID_0 entry. Any other key,
        /// meaning any non-zero count, yields false.
        /// </summary>
        internal static bool IsNumberOfDekBoxesZero(INode self)
        {
            
            // The node is cast to INodePath because the MobileControl lookup is made through its
            // path.
            INodePath nodePath = (INodePath)self;
            IRecord mobileConRecord = nodePath.GetIntraTopSetRecord("MobileControl");
            IListField numOfDek = mobileConRecord.GetField("DEKNumberofDEKBoxes_A8579") as IListField;
            if (numOfDek.Value == Consts.DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key)

            {
                return true;
            }
            return false;
        }

        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConValueSetOfDEKBoxNum_InputFeature, AssetGUIValidate.EventTypes.PassiveValueSetter, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output fromBCO", "RadVipInputFeature_A21329")]
        public static void ConValueSetOfDEKBoxNum_InputFeature(INode self)
        {
            INodePath nodePath = (INodePath)self;
            IRecord mobileConRecord = nodePath.GetIntraTopSetRecord("MobileControl");
            // The RecNum of the record that owns this field selects the default. Only positions 0
            // to 4 have one, and higher positions are left as they are.
            int recordID = (self.Parent as IRecord).RecNum;
            IListField numOfDek = mobileConRecord.GetField("DEKNumberofDEKBoxes_A8579") as IListField;
            // With DEK boxes present, any non-blank input is cleared to blank. The inequality test
            // means a write only happens when the value would change, and the return skips the
            // per-record defaults below.
            if (numOfDek.Value != Consts.DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key && (self as IListField).Value != Consts.RadVipInputFeature_A21329_Lov.ID_BLANK.Key)
            {
                (self as IListField).Value = Consts.RadVipInputFeature_A21329_Lov.ID_BLANK.Key;
                return;
            }
            if (numOfDek.Value == Consts.DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key)
            {
                // Example with zero DEK boxes: record 0 becomes HORNRING, records 1, 2 and 3
                // become BLANK, and record 4 becomes MONITOR. A record already holding its default
                // is not written.
                if (recordID == 0 && (self as IListField).Value != Consts.RadVipInputFeature_A21329_Lov.ID_HORNRING.Key)
                {
                  (self as IListField).Value = Consts.RadVipInputFeature_A21329_Lov.ID_HORNRING.Key;
                  return;
                }
                else if ((recordID >= 1 && recordID <= 3) && (self as IListField).Value != Consts.RadVipInputFeature_A21329_Lov.ID_BLANK.Key)
                {
                  (self as IListField).Value = Consts.RadVipInputFeature_A21329_Lov.ID_BLANK.Key;
                  return;
                }
                else if (recordID == 4 && (self as IListField).Value != Consts.RadVipInputFeature_A21329_Lov.ID_MONITOR.Key)
                {
                  (self as IListField).Value = Consts.RadVipInputFeature_A21329_Lov.ID_MONITOR.Key;
                }

            }
        }
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConValueSetOfDEKBoxNum_OutputFeature, AssetGUIValidate.EventTypes.PassiveValueSetter, "RadVipOutputFeature_A20947", "RadioVIP", "BC - Output from BCO", "RadVipOutputFeature_A20947")]
        public static void ConValueSetOfDEKBoxNum_OutputFeature(INode self)
        {
            INodePath nodePath = (INodePath)self;
            IRecord mobileConRecord = nodePath.GetIntraTopSetRecord("MobileControl");
            // As with the input feature, the owning record's position picks the output default.
            int recordID = (self.Parent as IRecord).RecNum;
            IListField numOfDek = mobileConRecord.GetField("DEKNumberofDEKBoxes_A8579") as IListField;
            // With DEK boxes present, the output is reset to the NULL entry whenever it holds
            // anything else.
            if (numOfDek.Value != Consts.DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key && (self as IListField).Value != Consts.RadVipOutputFeature_A20947_Lov.ID_NULL.Key)
            {
                (self as IListField).Value = Consts.RadVipOutputFeature_A20947_Lov.ID_NULL.Key;
                return;
            }
            if (numOfDek.Value == Consts.DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key)
            {
                // Example with zero DEK boxes: positions 0 to 3 map to HORN, LIGHTS, HORNRINGTRNS
                // and CHANNELACTIVITY, and position 4 maps to NULL. Each assignment happens only
                // when the current value differs.
                if (recordID == 0 && (self as IListField).Value != Consts.RadVipOutputFeature_A20947_Lov.ID_HORN.Key)
                {
                    (self as IListField).Value = Consts.RadVipOutputFeature_A20947_Lov.ID_HORN.Key;
                    return;
                }
                else if (recordID == 1 && (self as IListField).Value != Consts.RadVipOutputFeature_A20947_Lov.ID_LIGHTS.Key)
                {
                    (self as IListField).Value = Consts.RadVipOutputFeature_A20947_Lov.ID_LIGHTS.Key;
                    return;
                }
                else if (recordID == 2 && (self as IListField).Value != Consts.RadVipOutputFeature_A20947_Lov.ID_HORNRINGTRNS.Key)
                {
                    (self as IListField).Value = Consts.RadVipOutputFeature_A20947_Lov.ID_HORNRINGTRNS.Key;
                    return;
                }
                else if (recordID == 3 && (self as IListField).Value != Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key)
                {
                    (self as IListField).Value = Consts.RadVipOutputFeature_A20947_Lov.ID_CHANNELACTIVITY.Key;
                    return;
                }
                else if (recordID == 4 && (self as IListField).Value != Consts.RadVipOutputFeature_A20947_Lov.ID_NULL.Key)
                {
                    (self as IListField).Value = Consts.RadVipOutputFeature_A20947_Lov.ID_NULL.Key;
                }
                
            }
        }
        [ProductCPVersion(Version = "13.01.00")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_conRadioVIPInputSelectionIsValid_Intl, AssetGUIValidate.EventTypes.Valid_ItemValue, "RadVipInputFeature_A21329", "RadioVIP", "BC - Output from BCO", "RadVipInputFeature_A21329")]
        public static bool conRadioVIPInputSelectionIsValid_Internal(INode self, string value)
        {
            // Only the TXINHIBIT choice is checked; every other input value is accepted as is.
            if (value == Consts.RadVipInputFeature_A21329_Lov.ID_TXINHIBIT.Key)
            {
                // The RadioErgoBase check is inverted, so a true result from it rejects the value.
                // The RADIO_VIP_SINGLE_TX_INHIBIT_INPUT error is sent before false is returned.
                bool isInputValid = !RadioErgoBase.IsMoreThanOneTxInhibitForInput(self);
                if (!isInputValid)
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.RADIO_VIP_SINGLE_TX_INHIBIT_INPUT);
                return isInputValid;
            }
            return true;
        }

        [ProductCPVersion(Version = "13.01.00")]
        [HostNode(AssetGUIValidate.eAssetGUIValidator.RadioErgonomicsConfiguration_ConRadioVIPOutputFeaturesSelect_Intl, AssetGUIValidate.EventTypes.Valid_ItemValue, "RadVipOutputFeature_A20947", "RadioVIP", "BC - Output from BCO", "RadVipOutputFeature_A20947")]

        public static bool ConRadioVIPOutputFeaturesSelect_Internal(INode self, string value)
        {
            // Only TXINHIBITSTATUS is restricted; any other output value passes.
            if (value == Consts.RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key)
            {
                // A match on another record rejects the candidate and reports
                // RADIO_VIP_MORE_THAN_ONE_TX_INHIBIT_OUTPUT.
                if (IsMoreThanOneTxInhibitStatus(self))
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.RADIO_VIP_MORE_THAN_ONE_TX_INHIBIT_OUTPUT);
                    return false;
               }
            }
            return true;

        }

        /// <summary>
        /// Despite the name, this returns true as soon as any one other RadioVIP record already
        /// holds TXINHIBITSTATUS as its output feature. Example: if record 3 holds it and record 1
        /// is being set to it, the result is true. Re-selecting it on record 3 itself finds no
        /// other holder and returns false.
        /// </summary>
        public static bool IsMoreThanOneTxInhibitStatus(INode self)
        {
            var mobileConRecord = self.GetIntraTopSetRecord("MobileControl");
            // The parent of the field node is the record being edited, which the loop must
            // exclude.
            var selfNode = self.Parent;
            foreach (IRecord record in mobileConRecord.GetChild("RadioVIP") as IRecSet)
            {
                // The record is skipped by reference comparison with the owning record, so a
                // record's own current value never counts as a duplicate.
                if (record != selfNode && ((record.GetField("RadVipOutputFeature_A20947") as IListField).Value ==
                    Consts.RadVipOutputFeature_A20947_Lov.ID_TXINHIBITSTATUS.Key))
                {
                    return true;
                }
            }
            return false;
        }

    }
}

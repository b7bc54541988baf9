/*
 * Constraint handlers for O9 top function programmable buttons, each bound by a HostNode attribute
 * to a field and a role: applicable, valid, editable, passive value setter or reference set type
 * list. Nearly all of them read the Cnv feature field O9CHCnvTopFunctionButtonFeature_A36629,
 * which decides whether the zone, channel, index and status/message index fields apply, can be
 * edited or are reset. The Trk fields mirror their Cnv counterparts through passive setters.
 * Status/message index validation calls CheckDEKButtons and then CheckTopFunctionProgrammableBtns,
 * which reject an index already used with the same feature by a DEK button or by another top
 * button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using BL.Utility;
using ASTRO.Utility;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("O9TopFunctionProgrammableButton", ConstraintLevel.Unknown)]
    internal class O9TopFunctionProgrammableButton_Internal
    {
        [HostNode("Applicable", "TopFunctionBtnCnvZone_A36942")]
        [HostNode("Applicable", "TopFunctionBtnCnvChannel_A36943")]
        public static Boolean ConTopFunctionButtonCnvZoneApplicable(INode self)
        {
            // Both the zone and channel fields use this one test, so they apply only when the
            // feature is ID_MODE.
            return (self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField).Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MODE.Key;
        }

        [HostNode("Valid", "CHO9CnvTopFunctionButtonLabelLine1_A36626")]
        public static Boolean ConTopFunctionButtonLabel1Valid(INode self)
        {
            Boolean result = true;
            // A null label is valid, and a label containing "^" is rejected, so "AB^C" fails with
            // this line-1 error code.
            if ((self as IStrField).Value != null && (self as IStrField).Value.Contains("^"))
            {
                result = false;
                self.SendInvalidError(116100301);
            }
            return result;
        }

        [HostNode("PassiveValueSetter", "CHO9TrkTopFunctionButtonLabelLine1_A36650")]
        public static void ConSyncTrkTopButtonLabel1WithCnvTopButtonLabel1inO9(INode self)
        {
          // Copies the conventional label line 1 into the trunking field, truncated to its first 6
          // characters, so "ABCDEFGH" becomes "ABCDEF". A null conventional label is copied as
          // null.
          IStrField paraA=self.GetSibling("CHO9CnvTopFunctionButtonLabelLine1_A36626")  as IStrField;
          if (paraA.Value != null && paraA.Value.Length > 6)
          {
              (self as IStrField).Value = paraA.Value.Substring(0,6);
          }
          else
          {
              (self as IStrField).Value = paraA.Value;
          }
        }

        [HostNode("Valid", "CHO9CnvTopFunctionButtonLabelLine2_A36627")]
        public static Boolean ConTopFunctionButtonLabel2Valid(INode self)
        {
            Boolean result = true;
            if ((self as IStrField).Value != null && (self as IStrField).Value.Contains("^"))
            {
                result = false;
                self.SendInvalidError(116100401);
            }
            return result;
        }

        [HostNode("PassiveValueSetter", "CHO9TrkTopFunctionButtonLabelLine2_A36651")]
        public static void ConSyncTrkTopButtonLabel2WithCnvTopButtonLabel2inO9(INode self)
        {
            IStrField paraA = self.GetSibling("CHO9CnvTopFunctionButtonLabelLine2_A36627") as IStrField;
            if (paraA.Value != null && paraA.Value.Length > 6)
            {
                (self as IStrField).Value = paraA.Value.Substring(0, 6);
            }
            else
            {
                (self as IStrField).Value = paraA.Value;
            }
        }

        [HostNode("Valid_PrependValue", "O9CHCnvTopFunctionButtonIndex_A36634")]
        public static Boolean ConACorRelayPatternUniqueinTopandBottomandDirLightTBL_Prepend(INode self, String value)
        {
            Boolean result = true;
            IListField parentFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // Prepend validation checks the proposed value before it is stored. Under relay
            // pattern or action consolidation an unassigned index is rejected, and under any other
            // feature every value passes.
            if (parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key
                ||
                parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                if (value == O9CHCnvTopFunctionButtonIndex_A36634_Lov.ID_UNASSIGNED.Key)
                {
                    result = false;
                    self.SendInvalidError(116100105);
                }
            }
            return result;
        }

        [HostNode("Editable", "O9CHTrkTopFunctionButtonIndex_A36639")]
        public static Boolean ConTopFunctionButtonIndexEditbl(INode self)
        {
            // The Trk index can be edited under the same two features that make the index
            // applicable.
            IListField aF = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            if (aF.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key
                ||
                aF.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The Trk zone and channel reference fields copy their Cnv values unconditionally,
        /// whatever the feature.
        /// </summary>
        [HostNode("PassiveValueSetter", "TopFunctionBtnTrkZone_A36944")]
        public static void ConTopFunctionButtonModeZoneSelect(INode self)
        {
            (self as IRefField).Value = (self.GetSibling("TopFunctionBtnCnvZone_A36942") as IRefField).Value;
        }

        [HostNode("PassiveValueSetter", "TopFunctionBtnTrkChannel_A36945")]
        public static void ConTopFunctionButtonModeChannelSelect(INode self)
        {
            (self as IRefField).Value = (self.GetSibling("TopFunctionBtnCnvChannel_A36943") as IRefField).Value;
        }

        [HostNode("Valid", "O9CHCnvTopFunctionButtonStsMsgIndex_A36781")]
        public static Boolean ConTopFunStsOrMsgIndexPairUniqueConstraint(INode self)
        {
            IListField parentFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // For a direct status feature, the DEK buttons are checked before the other top
            // buttons. When both clash, only the DEK error code is sent.
            if (parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key)
            {
                if (!CheckDEKButtons(self, DEKButtonFeature_A21353_Lov.ID_DIRECTSTATUS.Key))
                {
                    self.SendInvalidError(116100601);
                    return false;
                }
                if (!CheckTopFunctionProgrammableBtns(self, O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key))
                {
                    self.SendInvalidError(116100602);
                    return false;
                }
                return true;
            }
            else if (parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key)
            {
                if (!CheckDEKButtons(self, DEKButtonFeature_A21353_Lov.ID_DIRECTMESSAGE.Key))
                {
                    self.SendInvalidError(116100603);
                    return false;
                }
                if (!CheckTopFunctionProgrammableBtns(self, O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key))
                {
                    self.SendInvalidError(116100604);
                    return false;
                }
                return true;
            }
            // Any other feature skips the uniqueness checks, because the passive setter for this
            // field resets the index in that case.
            return true;
        }

	
        [HostNode("Editable", "O9CHTrkTopFunctionButtonStsMsgIndex_A36782")]
        public static Boolean ConTopFunctionButtonStsMsgIndexEditbl(INode self)
        {
            IListField parentFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // The Trk status/message index can be edited only for direct message or direct status.
            if (parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key
                ||
                parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key)
            {
                return true;
            }
            return false;
        }

        
        [HostNode("PassiveValueSetter", "O9CHTrkTopFunctionButtonStsMsgIndex_A36782")]
        public static void ConValueSetIfTopButtomStxOrMsgIndexChanged_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_TrunkingStsMsgIndex(INode self)
        {
            IListField parentFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // Under any feature other than direct message or direct status, the Trk index is reset
            // and the Cnv index is ignored.
            if (parentFeatureField.Value != O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key
                &&
                parentFeatureField.Value != O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key)
            {
                (self as IIntegerField).Reset();
                return;
            }
            IIntegerField cnvOrigField = self.GetSibling("O9CHCnvTopFunctionButtonStsMsgIndex_A36781") as IIntegerField;
            // The value is copied only when the Cnv value lies within its own Min..Max. With Min
            // 1, Max 10 and a value of 12, the Trk field keeps its previous value.
            if (cnvOrigField.Value >= cnvOrigField.Min && cnvOrigField.Value <= cnvOrigField.Max)
            {
                (self as IIntegerField).Value = cnvOrigField.Value;
                return;
            }
        }
        /// <summary>
        /// Returns false when any record in MobileControl's DEKButton set has the given feature and
        /// an index equal to self's integer value. An empty set returns true.
        /// </summary>
        internal static Boolean CheckDEKButtons(INode self, String dekBtnFeature_Value)
        {
            IRecord mobileCtrlRecord = self.GetIntraTopSetRecord("MobileControl");
            foreach (IRecord dekRec in mobileCtrlRecord.GetRecSetFromSelf("DEKButton"))
            {
                IListField otherDEKBtnFeature = dekRec.GetField("DEKButtonFeature_A21353") as IListField;
                IIntegerField otherDEKBtnIndex = dekRec.GetField("DEKButtonIndex_A22570") as IIntegerField;
                if (otherDEKBtnFeature.Value == dekBtnFeature_Value && otherDEKBtnIndex.Value == (self as IIntegerField).Value)
                {
                    return false;
                }
            }
            return true;
        }

        internal static Boolean CheckTopFunctionProgrammableBtns(INode self, String topFuncPgmmbleBtnFeature_Value)
        {
            // Self's own record is skipped so a button never clashes with itself. Each other
            // record is compared on its Cnv feature and Cnv status/message index.
            foreach (IRecord topPgmBtnRec in self.RecSet)
            {
                if (topPgmBtnRec != self.Parent)
                {
                    IListField topPgmBtnFeature = topPgmBtnRec.GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
                    IIntegerField topPgmBtnIndex = topPgmBtnRec.GetField("O9CHCnvTopFunctionButtonStsMsgIndex_A36781") as IIntegerField;
                    if (topPgmBtnFeature.Value == topFuncPgmmbleBtnFeature_Value && topPgmBtnIndex.Value == (self as IIntegerField).Value)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        [HostNode("PassiveValueSetter", "O9CHCnvTopFunctionButtonIndex_A36634")]
        public static void ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_Index(INode self)
        {
            IListField cnvFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // The Cnv index is reset unless the feature is action consolidation or relay pattern,
            // the only cases in which it applies.
            if (cnvFeatureField.Value != O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key
                &&
                cnvFeatureField.Value != O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key)
            {
                (self as IRefField).Reset();
            }
        }

        [HostNode("Applicable", "O9CHCnvTopFunctionButtonIndex_A36634")]
        [HostNode("Applicable", "O9CHTrkTopFunctionButtonIndex_A36639")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "-12.00.00")]
        public static Boolean ConTopFunctionButtonIndexApplicable_Pre_R120000(INode self)
        {
            // The Cnv and Trk index fields share this test, so both apply only for relay pattern
            // or action consolidation.
            IListField aF = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            return aF.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key
                   || aF.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key;
        }

        [HostNode("PassiveValueSetter", "O9CHCnvTopFunctionButtonStsMsgIndex_A36781")]
        public static void ConValueSetIfTopButtomStxOrMsgIndexChanged_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_StsMsgIndex(INode self)
        {
            IListField parentFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            // Resets the Cnv status/message index when the feature no longer uses it. Otherwise
            // the field is left as it is.
            if (parentFeatureField.Value != O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key
                &&
                parentFeatureField.Value != O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key)
            {
                (self as IIntegerField).Reset();
                return;
            }
        }

        /// <summary>
        /// The Trk feature always takes the Cnv feature's value.
        /// </summary>
        [HostNode("PassiveValueSetter", "O9CHTrkTopFunctionButtonFeature_A36637")]
        public static void ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_TrunkingFeature(INode self)
        {
            (self as IListField).Value = (self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField).Value;
        }

        [HostNode("RefeSetTypeList", "O9CHCnvTopFunctionButtonIndex_A36634")]
        public static IList<String> ReferSetTypeList_Index(INode self)
        {
            // Starts from the unfiltered AvaiRefSetTypeLstOriginal list and removes the reference
            // type of the other feature. Action consolidation drops "RelayPattern", relay pattern
            // drops "ActionConsolidation", and any other feature gets the full list.
            List<String> result = new List<String>();
            result.AddRange((self as IRefField).AvaiRefSetTypeLstOriginal);
            IListField parentFeatureField = self.GetSibling("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
            if (parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                result.Remove("RelayPattern");
            }
            else if (parentFeatureField.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key)
            {
                result.Remove("ActionConsolidation");
            }
            return result;
        }
    }
}

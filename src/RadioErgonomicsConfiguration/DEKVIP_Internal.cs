/*
 * Governs the DEKVIP records by reading the MobileControl record's DEKNumberofDEKBoxes_A8579 value
 * together with the current record's RecNum, taken from self.Parent. The applicability methods use
 * that pair to decide which records' fields apply. The passive setters use the same pair to reset
 * feature values in records that fall outside the configured range. The value validators stop
 * TXINHIBIT as an input feature, and TXINHIBITSTATUS as an output feature, from being assigned to
 * more than one record.
 */
using System;
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.Utility;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("DEKVIP", ConstraintLevel.Internal)]
    class DEKVIP_Internal
    {
        #region HostNode is "Applicable" for DEKVIPInputBCO_A21337,DEKVIPInputFeature_A21338;
        //Editable for DEKVIPInputFeature_A21338
        //DEKVIPOutputBCO_A21347, DEKVIPKey_A22573
        [HostNode("Applicable", "DEKVIPInputBCO_A21337")]
        [HostNode("Applicable", "DEKVIPInputFeature_A21338")]
        [HostNode("Editable", "DEKVIPInputFeature_A21338")]
        [HostNode("Applicable", "DEKVIPOutputBCO_A21347")]
        [HostNode("Applicable", "DEKVIPKey_A22573")]
        public static bool ConNumOfDekBoxesForDEKVIP_ConNumOfDekBoxesForDEKVIPEditbl(INode self)
        {
            // Applicable and Editable share one rule, so a field is editable exactly when it is
            // applicable.
            return ConNumOfDekBoxesForDEKVIP(self);
        }
        internal static bool ConNumOfDekBoxesForDEKVIP(INode self)
        {
            var tmpNode = self.GetInterface<INodePath>().GetIntraTopSetRecord("MobileControl").GetChild("DEKNumberofDEKBoxes_A8579") as IListField;
            // RecNum is the zero-based position of the DEKVIP record that holds this field.
            int indexnum = (self.Parent as IRecord).RecNum;
            // The allowed record range grows with the setting: ID_1 allows RecNum 0 to 2, ID_2
            // allows 0 to 5, and ID_3 allows 0 to 8. Any other value, such as ID_0, makes the
            // field not applicable in every record.
            return (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && indexnum >= 0 && indexnum <= 2)
                || (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && indexnum >= 0 && indexnum <= 5)
                || (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_3.Key && indexnum >= 0 && indexnum <= 8);
        }
        #endregion

        #region HostNode is "PassiveValueSetter" for DEKVIPInputFeature_A21338,DEKVIPOutputFeature_A21346
        //reset value
        [HostNode("PassiveValueSetter", "DEKVIPInputFeature_A21338")]
        public static void ConValueSetOfDEKBoxNum_InputFeature(INode self)
        {
            var tmpNode = self.GetInterface<INodePath>().GetIntraTopSetRecord("MobileControl").GetInterface<INodePath>().GetField("DEKNumberofDEKBoxes_A8579") as IListField;
            int indexnum = (self.Parent as IRecord).RecNum;
            // The reset mirrors the ranges above. ID_0 clears every record, ID_1 clears RecNum 3
            // and up, and ID_2 clears 6 and up. There is no branch for ID_3, so under it the value
            // is left as it is.
            if (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key ||
                (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && indexnum > 2)
                || (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && indexnum > 5))
            {
                (self as IListField).Value = DEKVIPInputFeature_A21338_Lov.ID_BLANK.Key;
            }
        }

        [HostNode("PassiveValueSetter", "DEKVIPOutputFeature_A21346")]
        public static void ConValueSetOfDEKBoxNum_OutputFeature(INode self)
        {
            var tmpNode = self.GetInterface<INodePath>().GetIntraTopSetRecord("MobileControl").GetInterface<INodePath>().GetField("DEKNumberofDEKBoxes_A8579") as IListField;
            int indexnum = (self.Parent as IRecord).RecNum;
            if (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key ||
                (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && indexnum > 2)
                || (tmpNode.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && indexnum > 5))
            {
                (self as IListField).Value = DEKVIPOutputFeature_A21346_Lov.ID_NULL.Key;
            }
        }
        #endregion

        #region HostNode is "Applicable" for DEKVIPOutputFeature_A21346
        [HostNode("Applicable", "DEKVIPOutputFeature_A21346")]
        [ReferSet("MobileControl")]
        [ProductCPVersion(Version = "-12.01.00")]
        public static bool ConNumOfDekBoxesForDEKVIPForR4_beforeV1200(INode self)
        {
            // This applies the same range rule to the output feature, but only for the product
            // versions the ProductCPVersion attribute selects.
            return ConNumOfDekBoxesForDEKVIP(self);
        }
        #endregion

        #region HostNode is "Valid_ItemValue" for DEKVIPInputFeature_A21338, DEKVIPOutputFeature_A21346.
        [ProductCPVersion(Version = "13.01.00")]
        [HostNode("Valid_ItemValue", "DEKVIPInputFeature_A21338")]
        public static bool conDEKInputSelectionsIsValid_Internal(INode self, string value)
        {
            // Only TXINHIBIT is limited; every other input value is accepted without any check.
            if (value == DEKVIPInputFeature_A21338_Lov.ID_TXINHIBIT.Key)
            {
                bool isMoreThanOne = RadioErgoBase.IsMoreThanOneTxInhibitForInput(self);
                if (isMoreThanOne) //when the assignment for TXINHIBIT of "DEKVipInputFeature" is more than one, report the error message
                {
                    self.SendInvalidError(CPSErrorCodes.DEKVipInputFeature_AssignedForTxInhibit);
                }
                // The result is false exactly when the error has just been sent.
                return !isMoreThanOne;
            }
            return true;
        }

        [ProductCPVersion(Version = "13.01.00")]
        [HostNode("Valid_ItemValue", "DEKVIPOutputFeature_A21346")]
        public static bool ConEmerAlrmRxIndicTypeNotNoIndicAndVipOutFeatureIsEmergencyAlarmRx_Internal(INode self, string value)
        {
            if (value == DEKVIPOutputFeature_A21346_Lov.ID_TXINHIBITSTATUS.Key)
            {
                // The value being proposed counts as one assignment, so a single other record
                // already holding TXINHIBITSTATUS is enough to reject it.
                if (IsMoreThanOneTxInhibitStatus(self))
                {
                    self.SendInvalidError(CPSErrorCodes.DEKVipOtputFeature_AssignedForTxInhibit);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether there are more than 1 record with "TXINHIBITSTATUS" selected.
        /// </summary>
        public static bool IsMoreThanOneTxInhibitStatus(INode self)
        {
            IRecord mobileControl = self.GetInterface<INodePath>().GetIntraTopSetRecord("MobileControl");
            INode defaultExcludeRecord = self.Parent ;
            // This scans every DEKVIP record under MobileControl.
            foreach (IRecord record in  (mobileControl.GetChild("DEKVIP") as IRecSet))
            {
                // The record that owns self is skipped, so its own current value is never counted.
                // For example, if record 4 chooses TXINHIBITSTATUS while record 1 already holds
                // it, the method returns true.
                if (record != defaultExcludeRecord && (record.GetInterface<INodePath>().GetField("DEKVIPOutputFeature_A21346") as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_TXINHIBITSTATUS.Key)
                {
                    // The scan stops at the first match, because one other holder already decides
                    // the result.
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}

/*
 * Rebuilds the direct-status BCO column of a table from the MobileControl buttons whose feature is
 * direct status. Each button carries a 1-based index naming the table row it fills. Every row is
 * first cleared to ID_NULL. Then top-function buttons, and after them DEK buttons, write their BCO
 * into the row at index minus one.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.CommonCPS.ResourceRepository;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("DEKDirectStatusBCOList", ConstraintLevel.Internal)]
    public static class DEKDirectStatusBCOList_Internal
    {
        #region DEKDirectStatusBCO_A9196

        #region ConValueSetIfFeatIdxIsChanged_ConValueSetIfFeatIsStsXOrMsgXOrMode_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_ConValueSetOfDEKBoxNum

        /// <summary>
        /// Although it runs for one field, it rewrites the same field in every row of self.RecSet,
        /// so the whole column is recomputed on each call.
        /// </summary>
        [HostNode("PassiveValueSetter", AttributeTarget.DEKDirectStatusBCO_A9196)]
        [ConsException(Source = ConsExceptionType.StackOverFlow)]
        public static void ConValueSetIfFeatIdxIsChanged_ConValueSetIfFeatIsStsXOrMsgXOrMode_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_ConValueSetOfDEKBoxNum(INode self)
        {
            var dek = self.RecSet;
            var parentNode = self.GetIntraTopSetRecord(RadioErgoConfigConstants.MobileControl_NAME);
            var topButtonSet = parentNode.GetChild(RadioErgoConfigConstants.O9TopFunctionProgrammableButton_Name) as IRecSet;
            var dekSet = parentNode.GetChild("DEKButton") as IRecSet;

            // Each pass of this loop resets this field in one row, so every row is reset
            // to ID_NULL.
            foreach (IRecord dekRecord in dek)
            {
                (dekRecord.GetField(MobileControlConstants.AttributeName.DEKDirectStatusBCO_A9196) as IListField).Value = DEKDirectStatusBCO_A9196_Lov.ID_NULL.Key;
            }

            // Holds the 1-based row number of the current button and is reassigned before every
            // use.
            int indexValue = 0;
            foreach (IRecord topButtonRecord in topButtonSet)
            {
                var topButtonFeature = topButtonRecord.GetField(RadioErgoConfigConstants.O9CHCnvTopFunctionButtonFeature_A36629_Name) as IListField;

                if (topButtonFeature.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTSTATUS.Key)
                {
                    indexValue = (topButtonRecord.GetField(RadioErgoConfigConstants.O9CHCnvTopFunctionButtonStsMsgIndex_A36781_Name) as IIntegerField).Value;

                    // Example: with 4 rows, index 3 writes into dek[2]. Index 0, a negative index
                    // or index 5 is skipped and leaves that row at ID_NULL.
                    if (indexValue >= 1 && indexValue <= dek.TotalNum)
                    {
                        (dek[indexValue - 1].GetField(MobileControlConstants.AttributeName.DEKDirectStatusBCO_A9196) as IListField).Value = (topButtonRecord.GetField(RadioErgoConfigConstants.CnvTopFunctionButtonBCO_A36628_Name) as IListField).Value;
                    }
                }
            }

            // DEK buttons are applied after top-function buttons, so when both point at the same
            // row the DEK button's BCO is the one kept. Among buttons of one set, the later one
            // wins.
            foreach (IRecord dekButtonRecord in dekSet)
            {
                var dekButtonFeature = dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKButtonFeature_A21353) as IListField;

                if (dekButtonFeature.Value == DEKButtonFeature_A21353_Lov.ID_DIRECTSTATUS.Key)
                {
                    indexValue = (dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKButtonIndex_A22570) as IIntegerField).Value;

                    if (indexValue >= 1 && indexValue <= dek.TotalNum)
                    {
                        (dek[indexValue - 1].GetField(MobileControlConstants.AttributeName.DEKDirectStatusBCO_A9196) as IListField).Value = (dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKButtonBCO_A21352) as IListField).Value;
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}

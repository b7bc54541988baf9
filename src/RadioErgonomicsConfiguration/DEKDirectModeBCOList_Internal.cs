/*
 * Keeps a table of direct-mode rows, keyed by BCO value, in step with the mode buttons of the
 * MobileControl record. The active setter walks the DEKButton set and then the top-function
 * programmable button set. Each button whose feature is mode gets a row with its BCO, appended if
 * none matches and updated otherwise, carrying the button's zone and channel. Each other button
 * has any row with its BCO deleted and its own zone and channel reset. The two passive setters
 * copy a zone or channel from the matching button into a row, and the visibility hook keeps the
 * table hidden.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.CommonCPS.ResourceRepository;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("DEKDirectModeBCOList", ConstraintLevel.Internal)]
    public static class DEKDirectModeBCOList_Internal
    {
        #region DEKDirectModeChannel_A8535
        #region ConDEKButtonModeChannelSelect_ConTopFunctionButtonModeChannelSelect_ConValueSetOfDEKBoxNum
        /// <summary>
        /// Fills this row's channel from whichever button shares the row's BCO. DEK buttons are
        /// scanned first and top-function buttons second, and each match overwrites the field, so
        /// the last match wins and a top-function match beats a DEK match. If nothing matches, the
        /// field keeps its value.
        /// </summary>
        [HostNode("PassiveValueSetter", AttributeTarget.DEKDirectModeChannel_A8535)]
        public static void ConDEKButtonModeChannelSelect_ConTopFunctionButtonModeChannelSelect_ConValueSetOfDEKBoxNum(INode self)
        {
            var mobileControl = self.GetIntraTopSetRecord(RadioErgoConfigConstants.MobileControl_NAME);
            var dekButtonSet = mobileControl.GetChild("DEKButton") as IRecSet;
            // The row's own BCO is the key used to find the button that owns this row.
            var dekBcoItemSelect = self.GetSibling("DEKDirectModeBCO_A8534") as IListField;
            var topFunctionButtonSet = mobileControl.GetChild(RadioErgoConfigConstants.O9TopFunctionProgrammableButton_Name) as IRecSet;

            foreach (IRecord dekButtonRecord in dekButtonSet)
            {
                var dekButtonBCO = dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKButtonBCO_A21352) as IListField;

                if (dekButtonBCO.Value == dekBcoItemSelect.Value)
                {
                    (self as IRefField).Value = (dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKChannel_A22565) as IRefField).Value;
                }
            }

            foreach (IRecord topFunctionButtonRecord in topFunctionButtonSet)
            {
                var topFunctionButtonModeChannelSelect = topFunctionButtonRecord.GetField(RadioErgoConfigConstants.O9CHCnvTopFunctionButtonFeature_A36629_Name) as IListField;
                var topFunctionButtonBCO = topFunctionButtonRecord.GetField(RadioErgoConfigConstants.CnvTopFunctionButtonBCO_A36628_Name) as IListField;

                // A top-function button only counts when its feature is mode, while a DEK button
                // above is matched on BCO alone, whatever its feature.
                if (topFunctionButtonModeChannelSelect.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MODE.Key && topFunctionButtonBCO.Value == dekBcoItemSelect.Value)
                {
                    (self as IRefField).Value = (topFunctionButtonRecord.GetField(RadioErgoConfigConstants.TopFunctionBtnCnvChannel_A36943_NAME) as IRefField).Value;
                }
            }
        }
        #endregion
        #endregion

        #region DEKDirectModeZone_A8538
        #region ConDEKButtonModeZoneSelect_ConTopFunctionButtonModeZoneSelect
        /// <summary>
        /// Same search and last-match-wins order as the channel setter above, but it copies the
        /// zone field of the matching button instead.
        /// </summary>
        [HostNode("PassiveValueSetter", AttributeTarget.DEKDirectModeZone_A8538)]
        public static void ConDEKButtonModeZoneSelect_ConTopFunctionButtonModeZoneSelect(INode self)
        {
            var mobileControl = self.GetIntraTopSetRecord(RadioErgoConfigConstants.MobileControl_NAME);
            var dekButtonSet = mobileControl.GetChild("DEKButton") as IRecSet;
            var dekBcoItemSelect = self.GetSibling("DEKDirectModeBCO_A8534") as IListField;
            var topFunctionButtonSet = mobileControl.GetChild(RadioErgoConfigConstants.O9TopFunctionProgrammableButton_Name) as IRecSet;

            foreach (IRecord dekButtonRecord in dekButtonSet)
            {
                var dekButtonBCO = dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKButtonBCO_A21352) as IListField;

                if (dekButtonBCO.Value == dekBcoItemSelect.Value)
                {
                    (self as IRefField).Value = (dekButtonRecord.GetField(MobileControlConstants.AttributeName.DEKZone_A22566) as IRefField).Value;
                }
            }

            foreach (IRecord topFunctionButtonRecord in topFunctionButtonSet)
            {
                var topFunctionButtonModeChannelSelect = topFunctionButtonRecord.GetField(RadioErgoConfigConstants.O9CHCnvTopFunctionButtonFeature_A36629_Name) as IListField;
                var topFunctionButtonBCO = topFunctionButtonRecord.GetField(RadioErgoConfigConstants.CnvTopFunctionButtonBCO_A36628_Name) as IListField;

                if (topFunctionButtonModeChannelSelect.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MODE.Key && topFunctionButtonBCO.Value == dekBcoItemSelect.Value)
                {
                    (self as IRefField).Value = (topFunctionButtonRecord.GetField(RadioErgoConfigConstants.TopFunctionBtnCnvZone_A36942_NAME) as IRefField).Value;
                }
            }
        }
        #endregion
        #endregion

        #region CopyAllRecords_ConValueSetOfDEKBoxNum
        /// <summary>
        /// Rebuilds the table from both button sets, DEK buttons first. When both sets hold a mode
        /// button with the same BCO, the top-function button's zone and channel are written last
        /// and remain.
        /// </summary>
        [HostNode("ActiveValueSetter", AttributeTarget.RecSet)]
        public static void ConValueSetIfFeatIsStsXOrMsgXOrMode_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_ConValueSetOfDEKBoxNum(INode self, INode trigger)
        {
            var parentNode = self.GetIntraTopSetRecord(RadioErgoConfigConstants.MobileControl_NAME);
            var targetSet = self as IRecSet;

            var sourceSet = parentNode.GetChild("DEKButton") as IRecSet;
            // With no DEKButton set the method returns at once, so the top-function buttons are
            // not processed either.
            if (sourceSet == null)
            {
                return;
            }
            foreach (IRecord r in sourceSet)
            {
                var feat = r.GetField(MobileControlConstants.AttributeName.DEKButtonFeature_A21353) as IListField;
                var buttonF = r.GetField(MobileControlConstants.AttributeName.DEKButtonBCO_A21352) as IListField;
                var dekZone = r.GetField(MobileControlConstants.AttributeName.DEKZone_A22566) as IRefField;
                var dekChannel = r.GetField(MobileControlConstants.AttributeName.DEKChannel_A22565) as IRefField;
                // Example: a DEK button with feature mode and BCO B, and no row keyed B yet. A row
                // is appended at index TotalNum - 1, which is index 2 if the set grows from 2 to 3
                // rows, and it is given B, the zone and the channel.
                if (feat.Value == DEKButtonFeature_A21353_Lov.ID_MODE.Key)
                {
                    // isNeedAppend becomes true when a row with this BCO already exists, which
                    // selects the update branch below. appendRecOrdinal then holds that row's
                    // RecNum.
                    var isNeedAppend = false;
                    var appendRecOrdinal = -1;
                    foreach (IRecord it in targetSet)
                    {
                        if (((IListField)it.GetField("DEKDirectModeBCO_A8534")).Value == buttonF.Value)
                        {
                            isNeedAppend = true;
                            appendRecOrdinal = it.RecNum;
                            break;
                        }
                    }
                    if (!isNeedAppend)
                    {
                        // The new row is taken to be the last in the set, so its index is the new
                        // count minus one.
                        targetSet.AppendRecordWiChildSet();
                        appendRecOrdinal = targetSet.TotalNum - 1;
                        ((IListField)targetSet[appendRecOrdinal].GetField("DEKDirectModeBCO_A8534")).Value = buttonF.Value;
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeZone_A8538)).Value = dekZone.Value;
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeChannel_A8535)).Value = dekChannel.Value;
                    }
                    else //update
                    {
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeZone_A8538)).Value = dekZone.Value;
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeChannel_A8535)).Value = dekChannel.Value;

                    }
                }
                else if (targetSet != null && targetSet.TotalNum != 0)
                {
                    // A button that is not in mode drops its row if one exists, and an empty table
                    // is skipped.
                    foreach (IRecord r1 in targetSet)
                    {
                        if (((IListField)r1.GetField("DEKDirectModeBCO_A8534")).Value == buttonF.Value)
                        {
                            // The loop stops right after the deletion, so at most one row per
                            // button is removed and the set is not enumerated again after it
                            // changes. The button's own zone and channel are then cleared with
                            // Reset.
                            targetSet.DelRecord(r1);
                            dekZone.Reset();
                            dekChannel.Reset();
                            break;
                        }
                    }
                }
            }
            // The second pass applies the same append, update and delete rules to the top-function
            // buttons, using their own feature, BCO, zone and channel fields. A missing set ends
            // the method here.
            sourceSet = parentNode.GetChild(RadioErgoConfigConstants.O9TopFunctionProgrammableButton_Name) as IRecSet;
            if (sourceSet == null)
            {
                return;
            }
            foreach (IRecord r in sourceSet)
            {
                var feat = r.GetField(RadioErgoConfigConstants.O9CHCnvTopFunctionButtonFeature_A36629_Name) as IListField;
                var buttonF = r.GetField(RadioErgoConfigConstants.CnvTopFunctionButtonBCO_A36628_Name) as IListField;
                var topFunctionZone = r.GetField(RadioErgoConfigConstants.TopFunctionBtnCnvZone_A36942_NAME) as IRefField;
                var topFunctionChannel = r.GetField(RadioErgoConfigConstants.TopFunctionBtnCnvChannel_A36943_NAME) as IRefField;
                // As in the DEK pass, only the mode feature keeps a row. A row the DEK pass just
                // wrote is updated in place when its BCO matches.
                if (feat.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_MODE.Key)
                {
                    var isNeedAppend = false;
                    var appendRecOrdinal = -1;
                    foreach (IRecord it in targetSet)
                    {
                        if (((IListField)it.GetField("DEKDirectModeBCO_A8534")).Value == buttonF.Value)
                        {
                            isNeedAppend = true;
                            appendRecOrdinal = it.RecNum;
                            break;
                        }
                    }
                    if (!isNeedAppend)
                    {
                        targetSet.AppendRecordWiChildSet();
                        appendRecOrdinal = targetSet.TotalNum - 1;
                        ((IListField)targetSet[appendRecOrdinal].GetField("DEKDirectModeBCO_A8534")).Value = buttonF.Value;
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeZone_A8538)).Value = topFunctionZone.Value;
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeChannel_A8535)).Value = topFunctionChannel.Value;
                    }
                    else //update
                    {
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeZone_A8538)).Value = topFunctionZone.Value;
                        ((IRefField)targetSet[appendRecOrdinal].GetField(MobileControlConstants.AttributeName.DEKDirectModeChannel_A8535)).Value = topFunctionChannel.Value;

                    }
                }
                else if (targetSet != null && targetSet.TotalNum != 0)
                {
                    foreach (IRecord r1 in targetSet)
                    {
                        if (((IListField)r1.GetField("DEKDirectModeBCO_A8534")).Value == buttonF.Value)
                        {
                            targetSet.DelRecord(r1);
                            topFunctionZone.Reset();
                            topFunctionChannel.Reset();
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region SetHiddenStaticForO9BCOTable
        /// <summary>
        /// Returning false unconditionally keeps this record set hidden whatever the data.
        /// </summary>
        [HostNode("Visible", "RecSet")]
        public static bool SetHiddenStaticForO9BCOTable(INode self)
        {
            return false;
        }
        #endregion
    }
}

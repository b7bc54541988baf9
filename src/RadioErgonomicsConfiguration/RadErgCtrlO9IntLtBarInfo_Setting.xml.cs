/*
 * Keeps a list of relay pattern entries, each pairing a BCO with an index, matched to the
 * MobileControl buttons whose feature is the relay pattern. The record-set setter walks the
 * keypad, top and bottom buttons in that order. For each relay pattern button it adds or updates
 * an entry; for any other button it deletes the entry that shares its BCO. The field setter runs
 * for one entry's index and copies in the index of a button whose BCO matches. Both methods match
 * entries to buttons only by BCO value, and both return early when a record set or record they
 * read is absent.
 */
using BL.Core.Interface;
using BL.Constructor.Attribute;
using BL.Utility;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Both methods are static and keep no state of their own; everything they read and write lives
    /// in the records passed in or reached from them.
    /// </summary>
    [ConstraintSettingClass("O9RelayPatternBCOList", ConstraintLevel.Standard)]
    public static class O9RelayPatternBCOList_Internal
    {
        /// <summary>
        /// Keeps the relay pattern BCO list in step with the keypad, top and bottom buttons
        /// whose assigned feature is the relay pattern.
        /// </summary>
        /// <param name="self">O9RelayPatternBCOList</param>
        /// <param name="trigger">RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071 or O9CHCnvTopFunctionButtonFeature_A36629 or CHO9BottomFunctionButtonFeature_A36664</param>
        [HostNode("ActiveValueSetter", "RecSet")]
        public static void ConSyncKeypadtoShepherd_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_ConValueSetIfBottomBtnFeatIsACOrLB_BCO(INode self, INode trigger)
        {
            // keypadSet holds self, the relay pattern list; every pass below searches and edits
            // this set, not the button sets.
            IRecSet keypadSet = self as IRecSet;
            // The button record sets are read as children of the MobileControl record found within
            // the same top set.
            IRecord controlLogicRec = self.GetIntraTopSetRecord("MobileControl");
            IRecSet keypadButton = controlLogicRec.GetChild("MobileKeypadButton") as IRecSet;
            // A missing keypad set returns at once, so the top and bottom passes are skipped as
            // well.
            if (keypadButton == null)
            {
                return;
            }
            foreach (IRecord keypadButtonRec in keypadButton)
            {
                IListField keypadButtonAssignedFeat = keypadButtonRec.GetField("RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071") as IListField;
                IListField keypadAssignedBCO = keypadButtonRec.GetField("RadErgCtrlKeypadGeneralKeypadBCO_A41070") as IListField;
                IRefField keypadIndex = keypadButtonRec.GetField("RadErgCtrlKeypadGeneralKeypadButtonIndex_41415") as IRefField;
                // For a relay pattern button, the list must end up with an entry whose BCO is the
                // button's BCO and whose index is the button's index.
                if (keypadButtonAssignedFeat.Value == RadErgCtrlKeypadGeneralKeypadButtonFeature_A41071_Lov.ID_RELAYPATTERN.Key)
                {
                    bool hasFound = false;
                    int foundIdx = -1;
                    // Linear search by BCO value where the first match wins, so if two entries
                    // share a BCO only the earlier one is updated.
                    foreach (IRecord lightingBarRec in keypadSet)
                    {
                        if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == keypadAssignedBCO.Value)
                        {
                            hasFound = true;
                            // RecNum is then used as the indexer position into keypadSet.
                            foundIdx = lightingBarRec.RecNum;
                            break;
                        }
                    }
                    if (hasFound)
                    {
                        (keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707") as IRefField).Value = keypadIndex.Value;
                    }
                    else
                    {
                        // The new record is appended last, so its position is TotalNum - 1. For
                        // example, with 3 entries the new one is at 3. This branch sets the
                        // BCO and the index.
                        keypadSet.AppendRecordWiChildSet();
                        int newIdx = keypadSet.TotalNum - 1;
                        (keypadSet[newIdx].GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value = keypadAssignedBCO.Value;
                        (keypadSet[newIdx].GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707") as IRefField).Value = keypadIndex.Value;
                    }
                }
                else
                {
                    // For any other feature, the first entry whose BCO equals this button's BCO is
                    // deleted and the button's index is reset. For example, a keypad button
                    // changed away from the relay pattern with BCO 2 removes the entry holding BCO
                    // 2.
                    foreach (IRecord lightingBarRec in keypadSet)
                    {
                        if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == keypadAssignedBCO.Value)
                        {
                            keypadIndex.Reset();
                            // Breaking right after DelRecord keeps the loop from going on over the
                            // set it has just changed.
                            keypadSet.DelRecord(lightingBarRec);
                            break;
                        }
                    }
                }
            }

            // Top buttons run after the keypad pass, so a top button with the same BCO as a keypad
            // button overwrites that entry's index, or deletes the entry if its own feature is not
            // the relay pattern. A missing top set skips the bottom pass.
            IRecSet o9TopFuncBtns = controlLogicRec.GetChild("O9TopFunctionProgrammableButton") as IRecSet;
            if (o9TopFuncBtns == null)
            {
                return;
            }
            foreach (IRecord topFuncBtn in o9TopFuncBtns)
            {
                IListField btnAssignedFeat = topFuncBtn.GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;
                IListField btnAssignedBCO = topFuncBtn.GetField("CnvTopFunctionButtonBCO_A36628") as IListField;
                IRefField btnIndex = topFuncBtn.GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;
                // Same add, update or delete rule as the keypad pass, using the top button's
                // feature, BCO and index fields.
                if (btnAssignedFeat.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key)
                {
                    bool hasFound = false;
                    int foundIdx = -1;
                    foreach (IRecord lightingBarRec in keypadSet)
                    {
                        if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == btnAssignedBCO.Value)
                        {
                            hasFound = true;
                            foundIdx = lightingBarRec.RecNum;
                            break;
                        }
                    }
                    // As in the keypad pass, an entry added here also takes the button's index.
                    if (!hasFound)
                    {
                        keypadSet.AppendRecordWiChildSet();
                        foundIdx = keypadSet.TotalNum - 1;
                        ((IListField)keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661")).Value = btnAssignedBCO.Value;
                        ((IRefField)keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707")).Value = btnIndex.Value;
                    }
                    else
                    {
                        ((IRefField)keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707")).Value = btnIndex.Value;
                    }
                }
                else
                {
                    foreach (IRecord lightingBarRec in keypadSet)
                    {
                        if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == btnAssignedBCO.Value)
                        {
                            btnIndex.Reset();
                            keypadSet.DelRecord(lightingBarRec);
                            break;
                        }
                    }
                }
            }

            // Bottom buttons run last, so their index wins for a BCO shared with a keypad or top
            // button; a missing bottom set ends the method with the earlier edits already made.
            IRecSet o9BottomFuncBtns = controlLogicRec.GetChild("O9BottomFunctionProgrammableButton") as IRecSet;
            if (o9BottomFuncBtns == null)
            {
                return;
            }
            foreach (IRecord bottomFuncBtn in o9BottomFuncBtns)
            {
                IListField btnAssignedFeat = bottomFuncBtn.GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField;
                IListField btnAssignedBCO = bottomFuncBtn.GetField("CHO9BottomFunctionButtonBCO_A36660") as IListField;
                IRefField btnIndex = bottomFuncBtn.GetField("CHO9BottomFunctionButtonIndex_A36665") as IRefField;
                if (btnAssignedFeat.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
                {
                    bool hasFound = false;
                    int foundIdx = -1;
                    foreach (IRecord lightingBarRec in keypadSet)
                    {
                        if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == btnAssignedBCO.Value)
                        {
                            hasFound = true;
                            foundIdx = lightingBarRec.RecNum;
                            break;
                        }
                    }
                    if (!hasFound)
                    {
                        keypadSet.AppendRecordWiChildSet();
                        foundIdx = keypadSet.TotalNum - 1;
                        ((IListField)keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661")).Value = btnAssignedBCO.Value;
                        ((IRefField)keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707")).Value = btnIndex.Value;
                    }
                    else
                    {
                        ((IRefField)keypadSet[foundIdx].GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707")).Value = btnIndex.Value;
                    }
                }
                else
                {
                    foreach (IRecord lightingBarRec in keypadSet)
                    {
                        if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == btnAssignedBCO.Value)
                        {
                            btnIndex.Reset();
                            keypadSet.DelRecord(lightingBarRec);
                            break;
                        }
                    }
                }
            }

        }

        /// <param name="self">A36707</param>
        [HostNode("PassiveValueSetter", "RdEgoO9DirLtbarPatternBcoListIndex_A36707")]
        [ConsException(Source = ConsExceptionType.PassiveValueInit)]
        public static void ConValueSetDirLightingButtonsIndex_ConValueSetKeypadToDirLightingButtonsIndex_ConValueSetIfTopButtomACOrLBIndexChanged_ConValueSetIfTopButtomACOrLBIndexChanged_Index(INode self)
        {
            // The entry's position in the list is reused as the position in the button sets, so
            // entry 2 is compared with directional, keypad and top record 2.
            int recIndex = (self.Parent as IRecord).RecNum;
            IListField dirLBarBCO = self.GetSibling("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField;

            IRefField dirLBarIndex = self as IRefField;

            // The list is the grandparent of the index field: the field, then its record, then the
            // record set.
            IRecSet dirLBarSet = self.Parent.Parent as IRecSet;
            if (dirLBarSet == null)
            {
                return;
            }
            // Any missing set, or a missing record at recIndex, stops the method before any field
            // is written.
            IRecSet dirBtnSet = dirLBarSet.GetRecSetFromSelf("O9DirectionalButtons");
            if (dirBtnSet == null)
            {
                return;
            }
            IRecord dirBtnRec = dirBtnSet[recIndex];
            if (dirBtnRec == null)
            {
                return;
            }

            IRecSet keypadBtnSet = dirLBarSet.GetRecSetFromSelf("MobileKeypadButton");
            if (keypadBtnSet == null)
            {
                return;
            }
            IRecord keypadBtnRec = keypadBtnSet[recIndex];
            if (keypadBtnRec == null)
            {
                return;
            }

            IRecSet topBtnSet = dirLBarSet.GetRecSetFromSelf("O9TopFunctionProgrammableButton");
            if (topBtnSet == null)
            {
                return;
            }
            IRecord topBtnRec = topBtnSet[recIndex];
            if (topBtnRec == null)
            {
                return;
            }

            // Only the bottom set itself is needed, not a record at recIndex, since bottom buttons
            // are only scanned below.
            IRecSet botBtnSet = dirLBarSet.GetRecSetFromSelf("O9BottomFunctionProgrammableButton");
            if (botBtnSet == null)
            {
                return;
            }

            IListField dirBtnBCO = dirBtnRec.GetField("RadErgCtrlHeadO9DirLightBarBCO_A36559") as IListField;
            IRefField dirBtnIndex = dirBtnRec.GetField("RadErgCtrlHeadO9DirLightBarIndex_A36601") as IRefField;

            IListField keypadBtnBCO = keypadBtnRec.GetField("RadErgCtrlKeypadGeneralKeypadBCO_A41070") as IListField;
            IRefField keypadBtnIndex = keypadBtnRec.GetField("RadErgCtrlKeypadGeneralKeypadButtonIndex_41415") as IRefField;

            IListField topBtnBCO = topBtnRec.GetField("CnvTopFunctionButtonBCO_A36628") as IListField;
            IRefField topBtnIndex = topBtnRec.GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;

            // Only the directional button at recIndex is considered. Its index goes into the first
            // entry with a matching BCO, which can be a different entry from self.
            if (dirBtnIndex != null)
            {
                foreach (IRecord lightingBarRec in dirLBarSet)
                {
                    if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == dirBtnBCO.Value)
                    {
                        (lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707") as IRefField).Value = dirBtnIndex.Value;
                        break;
                    }
                }
            }

            // The keypad button at recIndex is handled the same way and runs second. If it shares
            // a BCO with the directional button, the keypad index overwrites the directional one.
            if (keypadBtnIndex != null)
            {
                foreach (IRecord lightingBarRec in dirLBarSet)
                {
                    if ((lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListBco_A36661") as IListField).Value == keypadBtnBCO.Value)
                    {
                        (lightingBarRec.GetField("RdEgoO9DirLtbarPatternBcoListIndex_A36707") as IRefField).Value = keypadBtnIndex.Value;
                        break;
                    }
                }
            }

            // Every top button set to the relay pattern is scanned without a break, and self takes
            // the index of the last one whose BCO equals this entry's BCO. Other buttons are
            // skipped, so self keeps its value when none match.
            foreach (IRecord keypadBtnRec2 in topBtnSet)
            {
                if ((keypadBtnRec2.GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField).Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_RELAYPATTERN.Key)
                {
                    IListField topBtnBcoField = keypadBtnRec2.GetField("CnvTopFunctionButtonBCO_A36628") as IListField;
                    if (dirLBarBCO.Value == topBtnBcoField.Value)
                    {
                        IRefField indexField = keypadBtnRec2.GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;
                        dirLBarIndex.Value = indexField.Value;
                    }
                }
            }

            // Bottom buttons are scanned after top ones, so for a BCO shared by a top and a bottom
            // relay pattern button, self ends with the bottom button's index. For example, top
            // index 4 and bottom index 7 on the same BCO leave 7.
            foreach (IRecord keypadBtnRec2 in botBtnSet)
            {
                if ((keypadBtnRec2.GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField).Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
                {
                    IListField topBtnBcoField = keypadBtnRec2.GetField("CHO9BottomFunctionButtonBCO_A36660") as IListField;
                    if (dirLBarBCO.Value == topBtnBcoField.Value)
                    {
                        IRefField indexField = keypadBtnRec2.GetField("CHO9BottomFunctionButtonIndex_A36665") as IRefField;
                        dirLBarIndex.Value = indexField.Value;
                    }
                }
            }

        }
    }
}

/*
 * Keeps a list of consolidated-action BCO rows in line with the MobileControl record; each row
 * pairs a BCO value with a button index. The sources are the record's top and bottom function
 * button sets and its conventional and trunking data button fields. The active setter runs on the
 * list's record set. It adds, updates or deletes rows so that each button whose feature is action
 * consolidation has a row for its BCO, and so that a data button 1 row exists only while a data
 * button feature is action consolidation. The passive setter runs on one row's index field and
 * recomputes it from the same sources by matching that row's BCO.
 */
using System.Linq;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using BL.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.RFHooksInterfaces;


namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
   //RadErgoControlO9ACBCOListIndex - Passive
    [ConstraintSettingClass("O9ConsolidatedActionBCOList", ConstraintLevel.Internal)]    
    internal class O9ConsolidatedActionBCOList_Internal
    {
        /// <summary>
        /// Derives this row's index from its sibling BCO value. The sources are checked in order:
        /// top buttons, bottom buttons, the conventional data button, then the trunking data
        /// button. Each match overwrites the value, so the last match wins. For example, BCO X on a
        /// top button with index 5 and on a bottom button with index 7 gives 7. When nothing
        /// matches, the index keeps the value it already had.
        /// </summary>
        [HostNode("PassiveValueSetter", "RadErgoControlO9ACBCOListIndex_A36668")]
        public static void ConValueSetIfTopButtomACOrLBIndexChanged_ConValueSetIfBottomBtnIndexIsChanged_ConValueSetIfDataTrkIndexChanged_ConValueSetIfDataCnvIndexChanged(INode self)
        {           
            IRecord RecordInfo = self.RecSet as IRecord;
            // The button sets and data button fields are read from the MobileControl record above
            // this node, not from the row's own record.
            IRecord CPSIntraTopSetRecord = ((INodePath)self).GetIntraTopSetRecord("MobileControl");
            // The BCO field in the same row is the key compared against every button's BCO.
            IListField FieldInfo = self.GetSibling("RadErgoControlO9ACBCOListBco_A36666") as IListField;
            IRefField ConstraintID = self as IRefField;
            IRecSet RecSetO9TopFunctionProgrammableButton = CPSIntraTopSetRecord.GetChild("O9TopFunctionProgrammableButton") as IRecSet;
            IRecSet RecSetO9BottomFunctionProgrammableButton = CPSIntraTopSetRecord.GetChild("O9BottomFunctionProgrammableButton") as IRecSet;
            IListField ButtonFeature = CPSIntraTopSetRecord.GetField("BtnConventionalButtonDatatButtonFeature_A22610") as IListField;
            IRefField DataButtonConvIndex = CPSIntraTopSetRecord.GetField("CHO3DataButtonConvIndex_A41419") as IRefField;
            IListField BCOValue = CPSIntraTopSetRecord.GetField("BtnTrunkingButtonDatatButtonFeature_A22608") as IListField;
            IRefField DataButtonTrkIndex = CPSIntraTopSetRecord.GetField("CHO3DataButtonTrkIndex_A41420") as IRefField;

            foreach (IRecord rcd in RecSetO9TopFunctionProgrammableButton)
            {
                IListField TopFeatureRecord = rcd.GetField("O9CHCnvTopFunctionButtonFeature_A36629") as IListField;

                // Only buttons whose feature is action consolidation count; a top button with
                // another feature is ignored even when its BCO matches.
                if (TopFeatureRecord.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
                {
                    IListField TopBCORecord = rcd.GetField("CnvTopFunctionButtonBCO_A36628") as IListField;
                    if (FieldInfo.Value == TopBCORecord.Value)
                    {
                        IRefField TopIndexRecord = rcd.GetField("O9CHCnvTopFunctionButtonIndex_A36634") as IRefField;
                        ConstraintID.Value = TopIndexRecord.Value;
                    }
                }
            }

            // This loop runs after the top loop, so a bottom match replaces a top match for the
            // same BCO.
            foreach (IRecord rcd in RecSetO9BottomFunctionProgrammableButton)
            {
                IListField BCOFeatureRecord = rcd.GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField;

                if (BCOFeatureRecord.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key)
                {
                    IListField BCORecord = rcd.GetField("CHO9BottomFunctionButtonBCO_A36660") as IListField;
                    if (FieldInfo.Value == BCORecord.Value)
                    {
                        IRefField BCOIndexRecord = rcd.GetField("CHO9BottomFunctionButtonIndex_A36665") as IRefField;
                        ConstraintID.Value = BCOIndexRecord.Value;
                    }
                }
            }

            // The data button indexes apply only to the data button 1 row, and only while the
            // matching feature is action consolidation.
            if (ButtonFeature.Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key && FieldInfo.Value == RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key)
            {
                if (ConstraintID.Value != DataButtonConvIndex.Value)
                {
                    ConstraintID.Value = DataButtonConvIndex.Value;
                }
            }
            // This check runs after the conventional case, so when both data button features are
            // action consolidation, the trunking index is the one that stays.
            if (BCOValue.Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key && FieldInfo.Value == RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key)
            {
                if (ConstraintID.Value != DataButtonTrkIndex.Value)
                {
                    ConstraintID.Value = DataButtonTrkIndex.Value;
                }
            }
        }



        //O9ConsolidatedActionBCOList from RR2RecSet <=> ActiveSet from childset <=> STX/Msg from top set + CnvDataBtn/TrkDataBtn from toptop set          
        [HostNode("ActiveValueSetter", "RecSet")]
        public static void ConValueSetIfBottomBtnFeatIsACOrLB_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_ConSyncCnvDataBtnFeature_ConSyncTrkDataBtnFeature(INode self, INode trigger)
        {
            // Rebuilds the list in three passes over self: bottom buttons, then top buttons, then
            // the data buttons. Each pass finds a row by BCO value and then updates it, appends it
            // or deletes it.
            IRecord CPSIntraTopSetRecord = ((INodePath)self).GetIntraTopSetRecord("MobileControl");
            // Each record of this set holds a BCO list field and an index field; rows are matched
            // by BCO value only.
            IRecSet FieldInfo = self as IRecSet;
            IRecSet RecSetO9BottomFunctionProgrammableButton = CPSIntraTopSetRecord.GetChild("O9BottomFunctionProgrammableButton") as IRecSet;
            // A missing bottom set returns here, so the top button and data button passes do not
            // run either.
            if (RecSetO9BottomFunctionProgrammableButton == null)
                return;
            foreach (IRecord Rcd in RecSetO9BottomFunctionProgrammableButton)
            {
                IListField BCOFeatureRecord = Rcd.GetField(FieldName.CHO9BottomFunctionButtonFeature_A36664) as IListField;
                IListField BCORecord = Rcd.GetField(FieldName.CHO9BottomFunctionButtonBCO_A36660) as IListField;
                IRefField BCOIndex = Rcd.GetField(FieldName.CHO9BottomFunctionButtonIndex_A36665) as IRefField;
                // An action consolidation button needs a row for its BCO. The code finds that row
                // or appends one, then copies the button's index into it.
                if (BCOFeatureRecord.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key)
                {
                    bool BCOExist = false;
                    int BCOLocation = -1;
                    // The search stops at the first row with the same BCO. Its RecNum is then used
                    // directly as the position for FieldInfo[...].
                    foreach (IRecord rcd in FieldInfo)
                    {
                        IListField BCO = rcd.GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666) as IListField;
                        if (BCO.Value == BCORecord.Value)
                        {
                            BCOExist = true;
                            BCOLocation = rcd.RecNum;
                            break;
                        }
                    }
                    if (!BCOExist)
                    {
                        FieldInfo.AppendRecordWiChildSet();
                        // The appended row is last, so its position is TotalNum - 1; with three
                        // rows before the append, the new row is at 3.
                        BCOLocation = FieldInfo.TotalNum - 1;
                        ((IListField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666)).Value = BCORecord.Value;
                        ((IRefField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListIndex_A36668)).Value = BCOIndex.Value;
                    }
                    else
                    {
                        ((IRefField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListIndex_A36668)).Value = BCOIndex.Value;
                    }
                }
                else if (FieldInfo!=null && FieldInfo.TotalNum != 0)
                {
                    // A button that does not run a consolidated action loses its row. The button's
                    // own index is reset and the first row with its BCO is deleted. The loop
                    // breaks right after the deletion.
                    foreach (IRecord rcd in FieldInfo)
                    {
                        IListField BCO = rcd.GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666) as IListField;
                        if (BCO.Value == BCORecord.Value)
                        {
                            BCOIndex.Reset();
                            FieldInfo.DelRecord(rcd);
                            break;
                        }
                    }
                }                
            }
            // Top buttons go through the same add, update or delete steps after the bottom
            // buttons. So when an action consolidation top button and bottom button share a BCO,
            // the row ends with the top button's index.
            IRecSet RecSetO9TopFunctionProgrammableButton = CPSIntraTopSetRecord.GetChild("O9TopFunctionProgrammableButton") as IRecSet;
            if (RecSetO9TopFunctionProgrammableButton == null)
                return;
            foreach (IRecord Rcd in RecSetO9TopFunctionProgrammableButton)
            {
                IListField TopFeatureRecord = Rcd.GetField(FieldName.O9CHCnvTopFunctionButtonFeature_A36629) as IListField;
                IListField TopBCORecord = Rcd.GetField(FieldName.CnvTopFunctionButtonBCO_A36628) as IListField;
                IRefField TopBCOIndex = Rcd.GetField(FieldName.O9CHCnvTopFunctionButtonIndex_A36634) as IRefField;

                if (TopFeatureRecord.Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_ACTIONCONSOLIDATION.Key)
                {
                    bool BCOExist = false;
                    int BCOLocation = -1;
                    foreach (IRecord rcd in FieldInfo)
                    {
                        IListField BCO = rcd.GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666) as IListField;
                        if (BCO.Value == TopBCORecord.Value)
                        {
                            BCOExist = true;
                            BCOLocation = rcd.RecNum;
                            break;
                        }
                    }
                    if (!BCOExist)
                    {
                        FieldInfo.AppendRecordWiChildSet();
                        BCOLocation = FieldInfo.TotalNum - 1;
                        ((IListField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666)).Value = TopBCORecord.Value;
                        ((IRefField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListIndex_A36668)).Value = TopBCOIndex.Value;
                    }
                    else
                    {
                        ((IRefField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListIndex_A36668)).Value = TopBCOIndex.Value;
                    }
                }
                else if (FieldInfo != null && FieldInfo.TotalNum != 0)
                {
                    foreach (IRecord rcd in FieldInfo)
                    {
                        IListField BCO = rcd.GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666) as IListField;
                        if (BCO.Value == TopBCORecord.Value)
                        {
                            TopBCOIndex.Reset();
                            FieldInfo.DelRecord(rcd);
                            break;
                        }
                    }
                }
            }

            //Get NonPPMCHO3DataButton from top set
            IListField ButtonFeature = CPSIntraTopSetRecord.GetField(FieldName.BtnConventionalButtonDatatButtonFeature_A22610) as IListField;
            IRefField DataButtonConvIndex = CPSIntraTopSetRecord.GetField(FieldName.CHO3DataButtonConvIndex_A41419) as IRefField;
            IListField BCOValue = CPSIntraTopSetRecord.GetField(FieldName.BtnTrunkingButtonDatatButtonFeature_A22608) as IListField;
            IRefField DataButtonTrkIndex = CPSIntraTopSetRecord.GetField(FieldName.CHO3DataButtonTrkIndex_A41420) as IRefField;

            //Sync CnvDataBtn / TrkDataBtn to childSet RR2RecSet
            if (ButtonFeature.Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key || BCOValue.Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key)
            {
                // When the trunking feature is action consolidation, its index is used even if the
                // conventional one is too; otherwise the conventional index is used.
                IRefField DataButtonIndex = BCOValue.Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key ? DataButtonTrkIndex : DataButtonConvIndex;
                bool BCOExist = false;
                int BCOLocation = -1;
                // The data button 1 row is found by its fixed BCO value, in the same way as the
                // button rows.
                foreach (IRecord rcd in FieldInfo)
                {
                    IListField BCO = rcd.GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666) as IListField;
                    if (BCO.Value == RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key)
                    {
                        BCOExist = true;
                        BCOLocation = rcd.RecNum;
                        break;
                    }
                }
                if (!BCOExist)
                {
                    // When no data button 1 row exists, a new one is appended at the end with that
                    // BCO and the chosen index.
                    FieldInfo.AppendRecordWiChildSet();
                    BCOLocation = FieldInfo.TotalNum - 1;
                    ((IListField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666)).Value = RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key;
                    ((IRefField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListIndex_A36668)).Value = DataButtonIndex.Value;
                    return;
                }
                ((IRefField)FieldInfo[BCOLocation].GetField(FieldName.RadErgoControlO9ACBCOListIndex_A36668)).Value = DataButtonIndex.Value;
                // Returning here skips the removal pass below, so the data button 1 row stays.
                return;
            }
            // Reached when neither data button runs a consolidated action, so any data
            // button 1 row is dropped.
            if (FieldInfo != null && FieldInfo.TotalNum != 0)
            {
                // Only the first data button 1 row is deleted before the method returns.
                foreach (IRecord rcd in FieldInfo)
                {
                    IListField BCO = rcd.GetField(FieldName.RadErgoControlO9ACBCOListBco_A36666) as IListField;
                    if (BCO.Value == RadErgoControlO9ACBCOListBco_A36666_Lov.ID_DATABUTTON_1.Key)
                    {
                        FieldInfo.DelRecord(rcd);
                        return;
                    }
                }
            }            
        }
    }
}

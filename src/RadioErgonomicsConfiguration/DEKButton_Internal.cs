/*
 * Gates DEK button fields on the number of DEK boxes set in the MobileControl record, treating
 * each button record's RecNum as a slot among 8, 16 or 24 positions. Passive setters blank
 * features that lie beyond the configured boxes and reset indexes that no longer match the chosen
 * feature. A validity check keeps direct status and direct message indexes unique among DEK
 * buttons. A separate setter rebuilds the direct message BCO list. It clears every entry to
 * ID_NULL, fills entries from top function buttons, then from DEK buttons, so a DEK button using
 * the same index overwrites the top button's value.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

using BL.Core.Interface;

using Pritatro.Common.CustomException;

using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.ResourceRepository;

using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
	#region Internal Constraints

	[ConstraintSettingClass("DEKButton", ConstraintLevel.InternalConstraintLevel)]
	public static class DEKButton_Internal
	{
		/// <summary>
		/// The same box-range rule decides both whether the feature field applies and whether it
		/// can be edited.
		/// </summary>
		[HostNode("Applicable", "DEKButtonFeature_A21353")]
		[HostNode("Editable", "DEKButtonFeature_A21353")]
		public static bool ConNumOfDekBoxesForDEKButton_ConNumOfDekBoxesForDEKButtonEditbl(INode self)
		{
			IListField dekNumberOfboxesChild = ((INodePath)self).GetIntraTopSetRecord("MobileControl").GetField("DEKNumberofDEKBoxes_A8579") as IListField;
			int index = (self.Parent as IRecord).RecNum;
			return (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && (index >= 0 && index <= 7) ||
			        (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && (index >= 0 && index <= 15))||
			        (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_3.Key && (index >= 0 && index <= 23)));
		}

		/// <summary>
		/// Blanks the feature when no boxes are configured, or when the record lies past the last
		/// configured box. For example, with one box, record 9 becomes BLANK. With three boxes,
		/// nothing is blanked here.
		/// </summary>
		[HostNode("PassiveValueSetter", "DEKButtonFeature_A21353")]
		public static void ConValueSetOfDEKBoxNum_Feature(INode self)
		{
			IListField dekNumberOfboxesChild = ((INodePath)self).GetIntraTopSetRecord("MobileControl").GetField("DEKNumberofDEKBoxes_A8579") as IListField;
			int index = (self.Parent as IRecord).RecNum;
			if((dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key) ||
			   (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && index > 7) ||
			   (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && index > 15))
			{
				((IListField)self).Value = DEKButtonFeature_A21353_Lov.ID_BLANK.Key;
			}
		}


        /// <summary>
        /// Zone and channel fields apply and are editable only within the configured boxes and only
        /// when the sibling feature is MODE.
        /// </summary>
        [HostNode("Applicable", "DEKZone_A22566")]
        [HostNode("Applicable", "DEKChannel_A22565")]
        [HostNode("Editable", "DEKZone_A22566")]
        [HostNode("Editable", "DEKChannel_A22565")]
        public static bool ConNumOfDekBoxesAndFeatIsMode_ConNumOfDekBoxesAndFeatIsModeEditbl(INode self)
        {
            IField featureField = self.GetSibling("DEKButtonFeature_A21353") as IField;
            IListField dekNumberOfboxesChild = ((INodePath)self).GetIntraTopSetRecord("MobileControl").GetField("DEKNumberofDEKBoxes_A8579") as IListField;
            int index = (self.Parent as IRecord).RecNum;

            bool valid = ((dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && (index >= 0 && index <= 7) ||
                          (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && (index >= 0 && index <= 15))||
                          (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_3.Key && (index >= 0 && index <= 23)))) &&
                          (featureField as IListField).Value == DEKButtonFeature_A21353_Lov.ID_MODE.Key;
			return valid;
		}
		
		/// <summary>
		/// The index field is offered only within the configured boxes and only for the
		/// DIRECTSTATUS and DIRECTMESSAGE features, the two that use an index.
		/// </summary>
		[HostNode("Applicable", "DEKButtonIndex_A22570")]
		[HostNode("Editable", "DEKButtonIndex_A22570")]
		public static bool ConNumOfDekBoxesAndFeatIsStsXOrMsgX_ConNumOfDekBoxesAndFeatIsStsXOrMsgXEditbl(INode self)
		{
			IListField dekNumberOfboxesChild = ((INodePath)self).GetIntraTopSetRecord("MobileControl").GetField("DEKNumberofDEKBoxes_A8579") as IListField;
			int index = (self.Parent as IRecord).RecNum;
			return (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && (index >= 0 && index <= 7) ||
		            (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && (index >= 0 && index <= 15))||
		            (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_3.Key && (index >= 0 && index <= 23))) &&
			       ((self.GetSibling("DEKButtonFeature_A21353") as IListField).Value == DEKButtonFeature_A21353_Lov.ID_DIRECTSTATUS.Key ||
			        (self.GetSibling("DEKButtonFeature_A21353") as IListField).Value==DEKButtonFeature_A21353_Lov.ID_DIRECTMESSAGE.Key);
		}
		
		/// <summary>
		/// Clears the index whenever the feature is neither direct message nor direct status. This
		/// keeps stale indexes out of the uniqueness check below.
		/// </summary>
		[HostNode("PassiveValueSetter", "DEKButtonIndex_A22570")]
		public static void ConValueSetIfFeatIsStsXOrMsgXOrMode_DEKButtonIndex(INode self)
		{
			IListField dekButtonFeature = self.GetSibling("DEKButtonFeature_A21353") as IListField;
			if ((dekButtonFeature.Value != DEKButtonFeature_A21353_Lov.ID_DIRECTMESSAGE.Key) &&
				(dekButtonFeature.Value != DEKButtonFeature_A21353_Lov.ID_DIRECTSTATUS.Key))
			{
				(self as IIntegerField).Reset();
			}
		}
		
		/// <summary>
		/// Compares this button's index only with other buttons that have the same feature, so a
		/// status index and a message index may share a number. It stops at the first clash,
		/// sending DEKButtonError9 for status and DEKButtonError10 for message. Other features
		/// always pass.
		/// </summary>
		[HostNode("Valid", "DEKButtonIndex_A22570")]
		public static bool ConDekFeatIndexPairUniqueConstraint(INode self)
		{
			bool valid = true;
			IListField dekFeatChild = self.GetSibling("DEKButtonFeature_A21353") as IListField;
			IRecSet currentRecset = self.RecSet;
			IRecord currentRecord = self.Parent as IRecord;
			int currentIndex = (self as IIntegerField).Value;
			
			if(dekFeatChild.Value == DEKButtonFeature_A21353_Lov.ID_DIRECTSTATUS.Key)
			{
				// The current record is skipped by reference comparison, so the field never
				// clashes with its own value.
				foreach (IRecord record in currentRecset)
				{
					//Not to compare current record
					if(record != currentRecord)
					{
						if(((IListField)record.GetChild("DEKButtonFeature_A21353")).Value == DEKButtonFeature_A21353_Lov.ID_DIRECTSTATUS.Key)
						{
							if (((IIntegerField)record.GetChild("DEKButtonIndex_A22570")).Value == currentIndex)
							{
								valid = false;
								if (!valid)
								{
									self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError9);
								}
								break;
							}
						}
					}
				}
			}
			else if (dekFeatChild.Value == DEKButtonFeature_A21353_Lov.ID_DIRECTMESSAGE.Key)
			{
				foreach (IRecord record in currentRecset)
				{
					//Not to compare current record
					if (record != currentRecord)
					{
						if (((IListField)record.GetChild("DEKButtonFeature_A21353")).Value == DEKButtonFeature_A21353_Lov.ID_DIRECTMESSAGE.Key)
						{
							if (((IIntegerField)record.GetChild("DEKButtonIndex_A22570")).Value == currentIndex)
							{
								valid = false;
								if (!valid)
								{
									self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError10);
								}
								break;
							}
						}
					}
				}
			}
			return valid;
		}
	}

	
    /// <summary>
    /// SWR00528061:changes to DEKDirectMessageBCO cause unintended UAV against Direct Status index, DEK Feature Index, and DEK Feature
    /// </summary>
    [ConstraintSettingClass("DEKDirectMessageList", ConstraintLevel.InternalConstraintLevel)]
    public static class DEKDirectMessageBCOList_Internal
    {
        /// <summary>
        /// Rebuilds the whole BCO list on each call rather than adjusting single entries. This way
        /// removing or re-indexing a button also clears its old entry.
        /// </summary>
        [HostNode("PassiveValueSetter", "DEKDirectMessageBCO_A8506")]
        [ConsException(Source = ConsExceptionType.Microcode)]
        public static void ConValueSetIfFeatIdxIsChanged_ConValueSetIfFeatIsStsXOrMsgXOrMode_ConValueSetIfTopButtomFeatIsStxOrMsgOrACOrLB_ConValueSetOfDEKBoxNum(INode self)
        {
            IRecSet dekDirectMessageBCORecSet = self.RecSet;
            IRecord parentRec = ((INodePath)self).GetIntraTopSetRecord("MobileControl");
            // Both source sets are children of the same MobileControl record as the list being
            // rebuilt.
            IRecSet radioTopLevelFunctionButtonRecSet = (IRecSet)parentRec.GetChild("O9TopFunctionProgrammableButton");
            IRecSet dekButonRecSet = (IRecSet)parentRec.GetChild("DEKButton");
            
            //set value =0
            foreach (IRecord dekMessageRec in dekDirectMessageBCORecSet)
            {
				((IListField)((INodePath)dekMessageRec).GetField("DEKDirectMessageBCO_A8506")).Value = DEKDirectStatusBCO_A9196_Lov.ID_NULL.Key;
            }

            // update dek message bco list from the top level buttons.
            int index = 0;
            // Top function buttons are applied first, so DEK buttons processed afterwards win when
            // both use the same message index.
            foreach (IRecord topRec in radioTopLevelFunctionButtonRecSet)
            {
                IField featureField = ((INodePath)topRec).GetField("O9CHCnvTopFunctionButtonFeature_A36629");
                if ((featureField as IListField).Value == O9CHCnvTopFunctionButtonFeature_A36629_Lov.ID_DIRECTMESSAGE.Key)
                {
                    // The index is one-based. For example, index 3 writes into list record [2].
                    // Indexes of 0 or above TotalNum are skipped, which leaves that entry at
                    // ID_NULL.
                    index = (((INodePath)topRec).GetField("O9CHCnvTopFunctionButtonStsMsgIndex_A36781") as IIntegerField).Value;
                    //index can be in 1-128
                    if ((index >= 1) && (index <= dekDirectMessageBCORecSet.TotalNum))
                    {
                        ((IListField)((INodePath)dekDirectMessageBCORecSet[index - 1]).GetField("DEKDirectMessageBCO_A8506")).Value = (((INodePath)topRec).GetField("CnvTopFunctionButtonBCO_A36628") as IListField).Value;
                    }
                }
            }

            //update dek message bco list from the dek buttons
            foreach (IRecord dekRec in dekButonRecSet)
            {
                IField featureField = ((INodePath)dekRec).GetField("DEKButtonFeature_A21353");
                if ((featureField as IListField).Value == DEKButtonFeature_A21353_Lov.ID_DIRECTMESSAGE.Key)
                {
                    // DEK buttons use the same one-based mapping and bounds check, copying
                    // DEKButtonBCO into the matching list entry.
                    index = (((INodePath)dekRec).GetField("DEKButtonIndex_A22570") as IIntegerField).Value;
                    //index can be in 1-128
                    if ((index >= 1) && (index <= dekDirectMessageBCORecSet.TotalNum))
                    {
                        ((IListField)((INodePath)dekDirectMessageBCORecSet[index - 1]).GetField("DEKDirectMessageBCO_A8506")).Value = (((INodePath)dekRec).GetField("DEKButtonBCO_A21352") as IListField).Value;
                    }
                }
            }
        }
    }
    #endregion Internal Constraints
}

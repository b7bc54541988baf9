namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    #region Namespaces

    using BL.Core.Interface;
    using BL.Utility;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.EntityModel;
    using ASTRO.RadioFeatures.Consts;
    #endregion

    /// <summary>
    /// Internal dependent constraints class for SideArrowUpDown button, responsible for disabling the same button being assigned for both Primary and Secondary Functions
    /// </summary>
    [ConstraintSettingClass("PortableSideUpDownArrowButton", ConstraintLevel.Internal)]
    public static class PortableSideUpDownArrowButton_Internal
    {
        #region Constraint Methods

        /// <summary>
        /// Disbales Up Down Arrow buttons when both the functions both Primary and Secondary are the same.
        /// </summary>
        /// <param name="self">It refers to the current Node.</param>
        /// <param name="value">It refers the value that defines the state of node.</param>
        /// <returns> 
        /// Returns false if selected value is equal to another value of another node, true otherwise.
        /// </returns>
        [HostNode("Valid_ItemValue", "BtnSideUpDownArrowButtonPrimaryFunction_A41568")]
        public static bool ConSideArrowButtonPrimaryIsValid(INode self, string value)
        {
            // Stays false when the field is not inside a recordset, so a detached node is reported
            // invalid without sending an error.
            var result = false;

            // get the correpsonding datafield
            IListField correspondingListDataField = self.GetSibling("BtnSideUpDownArrowButtonSecondaryFunction_A41592") as IListField;
            IRecSet recSet = self.Parent.Parent as IRecSet;

            if (recSet != null)
            {
                // Only the first record, the up button, is checked. Record 1 may hold equal
                // primary and secondary values because its values are set from record 0 rather
                // than chosen.
                if (value == correspondingListDataField.Value && recSet[0] == self.Parent)
                {
                    // not legal
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError112500101);
                    result = false;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Disables the editable/applicable of Primary, Secondary function controls in Up Down Arrow Button recordset for Portable Side Button Arrow feature
        /// when the current node belongs to the second record (the down button) of the recordset
        /// </summary>
        /// <param name="self">It refers to the current Node.</param>
        /// <returns> 
        /// Returns false for the second record of the recordset
        /// Returns true otherwise
        /// </returns>
        [HostNode("Editable", "BtnSideUpDownArrowButtonPrimaryFunction_A41568")]
        [HostNode("Editable", "BtnSideUpDownArrowButtonSecondaryFunction_A41592")]
        [HostNode("Applicable", "BtnSideUpDownArrowButtonPrimaryFunction_A41568")]
        [HostNode("Applicable", "BtnSideUpDownArrowButtonSecondaryFunction_A41592")]        
        public static bool ConSideArrowDownButtonIsEdit(INode self)
        {
            // Fields in record 1 are neither editable nor applicable, since the setters below fill
            // them from record 0. A record with no parent stays editable.
            IRecord record = self.Parent as IRecord;
            if (record != null)
            {
                if (record.Parent != null && record.RecNum == 1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Disbales Up Down Arrow buttons when both the functions both Primary and Secondary are the same.
        /// </summary>
        /// <param name="self">It refers to the current Node.</param>
        /// <param name="value">It refers the value that defines the state of node.</param>
        /// <returns> 
        /// Returns false if selected value is equal to another value of another node, true otherwise.
        /// </returns>
        [HostNode("Valid_ItemValue", "BtnSideUpDownArrowButtonSecondaryFunction_A41592")]
        public static bool ConSideArrowButtonSecondaryIsValid(INode self, string value)
        {
            var result = false;

            // get the correpsonding datafield
            IListField correspondingListDataField = self.GetSibling("BtnSideUpDownArrowButtonPrimaryFunction_A41568") as IListField;
            IRecSet recSet = self.Parent.Parent as IRecSet;

            if (recSet != null)
            {
                // Same rule as for the primary function: in record 0 primary and secondary must
                // differ. Without a parent recordset the value is reported invalid with no error
                // sent.
                if (value == correspondingListDataField.Value && recSet[0] == self.Parent)
                {
                    // not legal
                    self.SendInvalidError(CPSErrorCodes.MenuCPSConstraintValueConditionError112500201);
                    result = false;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Derives the down button's primary function from the up button's. For example, Channel Up
        /// in record 0 gives Channel Down in record 1, and the same holds for zone and volume. Any
        /// other value in record 0 leaves record 1 unchanged.
        /// </summary>
        [HostNode("PassiveValueSetter", "BtnSideUpDownArrowButtonPrimaryFunction_A41568", RecordPos = 1)]
        public static void conSetSideArrowButtonPrimaryFunctionDownButton(INode self)
        {
            // A null node, a node outside a record, or a record without a parent is left
            // untouched.
            if (self == null)
            {
                return;
            }

            IRecord record = self.Parent as IRecord;

            if (record == null)
            {
                return;
            }

            if (record.Parent == null)
            {
                return;
            }

            int recNum = record.RecNum;
            IRecSet rcd = self.Parent.Parent as IRecSet;

            if (recNum == 1)
            {
                // The name is "down" but this reads record 0, the up button, whose value drives
                // this record.
                IListField listfieldDown = rcd[0].GetField("BtnSideUpDownArrowButtonPrimaryFunction_A41568") as IListField;
                if (listfieldDown.Value == BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov.ID_CHANNELUP.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov.ID_CHANNELDOWN.Key;
                }

                if (listfieldDown.Value == BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov.ID_ZONEUP.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov.ID_ZONEDOWN.Key;
                }

                if (listfieldDown.Value == BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov.ID_VOLUMEUP.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonPrimaryFunction_A41568_Lov.ID_VOLUMEDOWN.Key;
                }
            }
        }

        /// <summary>
        /// Secondary-function version of the setter above. Channel, zone and volume up map to their
        /// down values. Blank is also copied, so clearing the up button clears the down button too.
        /// Other values leave record 1 as it is.
        /// </summary>
        [HostNode("PassiveValueSetter", "BtnSideUpDownArrowButtonSecondaryFunction_A41592", RecordPos = 1)]
        public static void conSetSideArrowButtonSecondaryFunction(INode self)
        {
            if (self == null)
            {
                return;
            }

            IRecord record = self.Parent as IRecord;

            if (record == null)
            {
                return;
            }

            if (record.Parent == null)
            {
                return;
            }

            int recNum = record.RecNum;
            IRecSet rcd = self.Parent.Parent as IRecSet;

            if (recNum == 1)
            {
                IListField listfieldPrimaryFunctionPrimarySecondaryFunctionDown = rcd[0].GetField("BtnSideUpDownArrowButtonSecondaryFunction_A41592") as IListField;
                // Returns after the first match, so at most one value is written.
                if (listfieldPrimaryFunctionPrimarySecondaryFunctionDown.Value == BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_CHANNELUP.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_CHANNELDOWN.Key;
                    return;
                }
                else if (listfieldPrimaryFunctionPrimarySecondaryFunctionDown.Value == BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_ZONEUP.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_ZONEDOWN.Key;
                    return;
                }
                else if (listfieldPrimaryFunctionPrimarySecondaryFunctionDown.Value == BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_VOLUMEUP.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_VOLUMEDOWN.Key;
                    return;
                }
                else if (listfieldPrimaryFunctionPrimarySecondaryFunctionDown.Value == BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_BLANK.Key)
                {
                    (self as IListField).Value = BtnSideUpDownArrowButtonSecondaryFunction_A41592_Lov.ID_BLANK.Key;
                    return;
                }                
            }
        }
        #endregion
    }
}

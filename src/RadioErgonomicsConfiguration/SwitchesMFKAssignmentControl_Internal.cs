/*
 * Enforces the pairing rules between the first two records of the switches MFK feature assignment
 * record set. Applicability hides the second record's field while the first record's assignment is
 * blank. Item validation requires the first record to be non-blank and exactly one of the two
 * records to hold volume select, checking a candidate value against the other record's stored
 * value.
 */
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    using BL.Core.Interface;
    using ASTRO.RadioFeatures.Consts;
    using Pritatro.Common.CustomException;

    [ConstraintSettingClass("SwitchesMFKAssignmentControl", ConstraintLevel.Internal)]
    public static class SwitchesMFKAssignmentControl_Internal
    {
        /// <summary>
        /// Only the record with RecNum 1 depends on the record at index 0; every other record is
        /// always applicable.
        /// </summary>
        [HostNode("Applicable", "RadErgoControlSwitchsMFKFeatureAssignment_A38514")]
        public static bool conPrimaryFunctionIsNonBlank(INode self)
        {
            bool returnValue = true;
            IRecord Record = self.Parent as IRecord;
            IRecSet RecSet = self.Parent.Parent as IRecSet;
            if (Record.RecNum == 1)
            {
                returnValue = ((IListField)((INodePath)RecSet[0]).GetField("RadErgoControlSwitchsMFKFeatureAssignment_A38514")).Value != RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_BLANK.Key;
            }

            return returnValue;
        }

        /// <summary>
        /// Checks value, the candidate for this field, against the other record's current value;
        /// records past index 1 match neither branch and are always valid. Each failure sends its
        /// own error code through SendInvalidError before returning false.
        /// </summary>
        [HostNode("Valid_ItemValue", "RadErgoControlSwitchsMFKFeatureAssignment_A38514")]
        public static bool conValidityMFKAssignControl(INode self, string value)
        {
            bool returnValue = true;
            INode nParentNode = self.Parent;
            IRecSet nRecSet = self.Parent.Parent as IRecSet;
            if (nRecSet[0] == self.Parent)
            {
                string MFKAssignmentSecFeature = ((IListField)((INodePath)nRecSet[1]).GetField("RadErgoControlSwitchsMFKFeatureAssignment_A38514")).Value;
                // A blank primary is rejected before the volume-select rule, so a blank value
                // never reaches the pairing checks.
                if (value == RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_BLANK.Key)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)115900101);
                    returnValue = false;
                }
                else if (MFKAssignmentSecFeature == RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_VOLUMESELECT.Key)
                {
                    returnValue = value != RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_VOLUMESELECT.Key;
                    if (!returnValue)
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)115900102);
                    }
                }
                else
                {
                    returnValue = value == RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_VOLUMESELECT.Key;
                    if (!returnValue)
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)115900103);
                    }
                }
            }

            // The second record may itself be blank only when the primary already holds volume
            // select, since otherwise the candidate must equal volume select.
            if (nRecSet[1] == self.Parent)
            {
                string MFKAssignmentPriFeature = ((IListField)((INodePath)nRecSet[0]).GetField("RadErgoControlSwitchsMFKFeatureAssignment_A38514")).Value;
                // A blank primary makes any value for the second record invalid, reusing the same
                // error code as the primary's blank check.
                if (MFKAssignmentPriFeature == RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_BLANK.Key)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)115900101);
                    returnValue = false;
                }
                else if (MFKAssignmentPriFeature == RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_VOLUMESELECT.Key)
                {
                    returnValue = value != RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_VOLUMESELECT.Key;
                    if (!returnValue)
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)115900104);
                    }
                }
                else
                {
                    returnValue = value == RadErgoControlSwitchsMFKFeatureAssignment_A38514_Lov.ID_VOLUMESELECT.Key;
                    if (!returnValue)
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)115900105);
                    }
                }
            }

            return returnValue;
        }
    }
}

/*
 * Rejects a port number in the Enhanced Data Port List when another record of that list already
 * holds the same value, and reports a same-port error on the field.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using System;
using System.Collections.Generic;

namespace ASTRO.RadioFeatures.Constraints.EnhancedDataPortList
{
    [ConstraintSettingClass("PortNumberList", ConstraintLevel.Internal)]
    public static class PortNumberList_Internal
    {
        #region InternalLevel Constraint
        /// <summary>
        /// HostNode DataWideEnhDataPortListPortNum_A42008(IntegerField) of EnhancedDataPortList's NodePath
        /// Applicable To Both Single/List Value
        /// Port Number must be unique among the records of the Enhanced Data Port List.
        /// </summary>
        [HostNode("Valid", "DataWideEnhDataPortListPortNum_A42008")]
        public static Boolean ConPortNumberIsValid_Internal(INode self)
        {
            IIntegerField host = self as IIntegerField;
            // The sibling records are reached through the top-level EnhancedDataPortList record
            // and then its PortNumberList record set.
            INode EnhDataPortListRecords = (self as INodePath).GetIntraTopSetRecord("EnhancedDataPortList");
            IRecSet portNumRecSet = (EnhDataPortListRecords as INodePath).GetRecSetByAbsOrRelPath("PortNumberList");

            foreach (IRecord portNum in portNumRecSet)
            {
                IIntegerField portNumber = (portNum as INodePath).GetField("DataWideEnhDataPortListPortNum_A42008") as IIntegerField;
                // Comparing UUIDs with the host's parent record skips the host's own record, which
                // would otherwise match itself and flag every port; for example, two records both
                // set to 4100 both fail.
                if (portNumber.Value == host.Value && portNum.UUID != (self.Parent as IRecord).UUID)
                {
                    self.SendInvalidError(CPSErrorCodes.DATAPORTLIST_SAMEPORTNUM);
                    // Stops at the first duplicate, so at most one error is sent.
                    return false;
                }
            }

            // An empty list, or one where only this record holds the value, passes.
            return true;
        }
        #endregion
    }
}

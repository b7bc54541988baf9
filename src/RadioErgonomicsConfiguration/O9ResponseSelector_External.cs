/*
 * Holds the constraint rules for the O9 pursuit-knob action and index columns. Editability and
 * applicability of both columns follow the standalone-radio-system checks in RadioErgoBase. Two
 * Valid_Record rules check the ActionConsolidation record chosen as the index. One requires its
 * general-action-allowed flag. The other, tagged 15.00.00, requires its action type to be CONTROL.
 */
#region General Namespaces

#region Local Assemblies

using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using System;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS;
#  endregion
#endregion

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("O9ResponseSelector", ConstraintLevel.External)]
    public static class O9ResponseSelector_External
    {
        /// <summary>
        /// Constraint name: ConStandaloneRadioSystemEnable
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <returns>True/false value</returns>
        [HostNode(NodeInteractionProperty.Editable, "CHO9PursuitKnobAction_A36684")]
        [HostNode(NodeInteractionProperty.Editable, "CHO9PursuitKnobIndex_A36685")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableEditable(INode self)
        {
            // Both pursuit-knob columns are editable exactly when the shared standalone check
            // passes.
            return RadioErgoBase.ConStandaloneRadioSystemEnable(self);
        }

        /// <summary>
        /// Constraint name: ConStandaloneRadioSystemEnable
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <returns>True/false value</returns>

        [HostNode(NodeInteractionProperty.Applicable, "CHO9PursuitKnobAction_A36684")]
        [HostNode(NodeInteractionProperty.Applicable, "CHO9PursuitKnobIndex_A36685")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConStandaloneRadioSystemEnableApp(INode self)
        {
            // Applicability uses the App variant of the standalone check for both the action and
            // the index column.
            return RadioErgoBase.ConStandaloneRadioSystemEnableApp(self);
        }

        /// <summary>
        /// Constraint name : ConResponseSelectorIndexValid
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <param name="record">a reference record</param>
        /// <returns>True/false value</returns>
        [HostNode(NodeInteractionProperty.Valid_Record, "CHO9PursuitKnobIndex_A36685")]
        [ReferSet("ActionConsolidation")]
        public static bool ConResponseSelectorIndexValid(INode self, IRecord record)
        {
            // When the top-level ActionConsolidation set cannot be found, the index fails with
            // 113800101 before the record is read.
            if (self.GetRecSetOfTopLevel("ActionConsolidation") == null)
            {
                self.SendInvalidError((CPSErrorCodes)113800101);
                return false;
            }
            // The referenced record's general-action-allowed flag is the result itself; false also
            // sends 113800102.
            bool valid = (record.GetField("RadioErgoConfigACGeneralActionAllowed_A36579") as IBoolField).Value;
            if (!valid)
            {
                self.SendInvalidError((CPSErrorCodes)113800102);
            }
            return valid;
        }

        /// <summary>
        /// Constraint name : ConAction_O9ResponseSelectorValidity
        /// </summary>
        /// <param name="self">A node instance</param>
        /// <param name="record">a reference record</param>
        /// <returns>True/false value</returns>
        [ProductCPVersion(Version = "15.00.00")]
        [HostNode(NodeInteractionProperty.Valid_Record, "CHO9PursuitKnobIndex_A36685")]
        [ReferSet("ActionConsolidation")]
        public static bool ConResponseSelectorIndexValid_717(INode self, IRecord record)
        {
            bool valid = true;
            // Any action type other than CONTROL on the referenced record fails with 113800103;
            // CONTROL returns true.
            IListField f = record.GetField("RadioErgoConfigACActionType_A42871") as IListField;
            if (f.Value != RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
            {
                self.SendInvalidError((CPSErrorCodes)113800103);
                return false;
            }
            return valid;
        }
    }
}

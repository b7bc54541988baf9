/*
 * Keeps a directional light bar row's index consistent with its feature. The passive setter clears
 * the index unless the feature is relay pattern, and the prepend validator rejects an unassigned
 * index while it is relay pattern.
 */
using System;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using BL.Utility;
using ASTRO.RadioFeatures.Consts;
using BL.RFHooksInterfaces;


namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("O9DirectionalButtons", ConstraintLevel.Internal)]    
    public static class O9DirectionalButtons_Internal
    {
        
        /// <summary>
        /// Any feature other than relay pattern forces the index to the unassigned value; with
        /// relay pattern, the existing index is left as it is.
        /// </summary>
        [HostNode("PassiveValueSetter", FieldName.RadErgCtrlHeadO9DirLightBarIndex_A36601)]
        public static void ConSetDirectionalButtonIndex_Index(INode self)
        {
            IRefField ConstraintID = self as IRefField; //Index

            IListField SiblingField1 = (IListField)self.GetSibling(FieldName.RadErgCtrlHeadO9DirLightBarFeature_A36597);
            if (SiblingField1.Value != RadErgCtrlHeadO9DirLightBarFeature_A36597_Lov.ID_RELAYPATTERN.Key)
            {
                ConstraintID.Value = RadErgCtrlHeadO9DirLightBarIndex_A36601_Lov.ID_UNASSIGNED.Key;
            }            
        }

        /// <summary>
        /// Returns false and reports ERR_EMPTY_Button only when the feature is relay pattern and
        /// the candidate value is unassigned; any other combination passes.
        /// </summary>
        [HostNode("Valid_PrependValue", FieldName.RadErgCtrlHeadO9DirLightBarIndex_A36601)]
        public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL_Prepend(INode self, string itemValue)
        {
            bool IsValueValid = true;
            IListField SiblingField1 = (IListField)self.GetSibling(FieldName.RadErgCtrlHeadO9DirLightBarFeature_A36597);

            if (SiblingField1.Value == RadErgCtrlHeadO9DirLightBarFeature_A36597_Lov.ID_RELAYPATTERN.Key)
            {
                if (itemValue == RadErgCtrlHeadO9DirLightBarIndex_A36601_Lov.ID_UNASSIGNED.Key)
                {
                    self.SendInvalidError(CommonDBConstants.ConstraintErrorCodes.ERR_EMPTY_Button);
                    IsValueValid = false;
                }
            }
            return IsValueValid;
        }
    }
}

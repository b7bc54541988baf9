using System.Linq;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    /// <summary>
    /// Constraints for MobileControl
    /// </summary>
    [ConstraintSettingClass("MobileControl", ConstraintLevel.Internal)]
    public class MobileControl_Internal
    {
        #region "Valid_PrependValue"
        /// <summary>
        /// if the data button for Conventional is set to Consol, shall not to change from valid index to blank
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid_PrependValue", "CHO3DataButtonConvIndex_A41419")]
        public static bool ConDataButtonConventionalIndexValid_Prepend(INode self, string value)
        {
            bool allowedChange = true;
            // While the conventional data button is set to consolidation, its index cannot be
            // changed to unassigned.
            if ((self.GetSibling("BtnConventionalButtonDatatButtonFeature_A22610") as IListField).Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key &&
                value==CHO3DataButtonConvIndex_A41419_Lov.ID_UNASSIGNED.Key)
            {
                allowedChange = false;
                self.SendInvalidError(CPSErrorCodes.ConflictValueNotAcceptByCPS);
               
            }
            return allowedChange;
        }

        /// <summary>
        /// if the data button for trunking is set to Consol, shall not to change from valid index to blank
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid_PrependValue", "CHO3DataButtonTrkIndex_A41420")]
        public static bool ConDataButtonTrunkingIndexValid_Prepend(INode self, string value)
        {
            bool allowedChange = true;
            // This is the trunking counterpart, guarded by the trunking button feature being set
            // to consolidation.
            if ((self.GetSibling("BtnTrunkingButtonDatatButtonFeature_A22608") as IListField).Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key &&
                value == CHO3DataButtonTrkIndex_A41420_Lov.ID_UNASSIGNED.Key)
            {
                allowedChange = false;
                (self as INodeInteraction).SendInvalidError(CPSErrorCodes.ConflictValueNotAcceptByCPS);
            }
            return allowedChange;
        }
        #endregion
        #region "PassiveValueSetter"

        /// <summary>
        /// Down button must be same with up button as for RIA 4.0/2.0 has same chip and LMR encoding
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "MobileNavigationControlDownButton_A41278")]
        public static void ConSyncUpDownBtnFeature_DownButtonFeature(INode self)
        {
            IListField downField = self as IListField;
            IListField upField = self.GetSibling("MobileNavigationControlUpButton_A41278") as IListField;
            // The down button copies the up button's choice as its paired value. Any up value not
            // listed here leaves the down button unchanged.
            if (upField.Value == MobileNavigationControlUpButton_A41278_Lov.ID_BLANK.Key)
            {
                downField.Value = MobileNavigationControlDownButton_A41278_Lov.ID_BLANK.Key;
            }
            else if (upField.Value == MobileNavigationControlUpButton_A41278_Lov.ID_UP.Key)
            {
                downField.Value = MobileNavigationControlDownButton_A41278_Lov.ID_DOWN.Key;
            }
            else if (upField.Value == MobileNavigationControlUpButton_A41278_Lov.ID_CHANNELUP.Key)
            {
                downField.Value = MobileNavigationControlDownButton_A41278_Lov.ID_CHANNELDOWN.Key;
            }
            else if (upField.Value == MobileNavigationControlUpButton_A41278_Lov.ID_ZONEUP.Key)
            {
                downField.Value = MobileNavigationControlDownButton_A41278_Lov.ID_ZONEDOWN.Key;
            }
            else if (upField.Value == MobileNavigationControlUpButton_A41278_Lov.ID_VOLUMEUP.Key)
            {
                downField.Value = MobileNavigationControlDownButton_A41278_Lov.ID_VOLUMEDOWN.Key;
            }
        }

        /// <summary>
        /// if the data button for conventional is set to Consolidate or Radio Swap, trunking part will be set to match the value
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "BtnTrunkingButtonDatatButtonFeature_A22608")]
        public static void ConSyncCnvDataBtnFeature_TrunkingFeature(INode self)
        {   
            IListField convenField = self.GetSibling("BtnConventionalButtonDatatButtonFeature_A22610") as IListField;
            // Only consolidation and radio swap are copied across; any other conventional value
            // leaves the trunking feature independent.
            if(convenField.Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_ACTIONCONSOLIDATION.Key
                || convenField.Value == BtnConventionalButtonDatatButtonFeature_A22610_Lov.ID_RADIOSWAP.Key)
            {
                // Writing only on a difference stops needless value changes, which could otherwise
                // set off the reverse sync again.
                if (convenField.Value!=(self as IListField).Value)
                {
                    (self as IListField).Value = convenField.Value;
                }
            }
        }
        /// <summary>
        /// if the data button for trunking is set to Consolidate or Radio Swap, conventional part will be set to match the value
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "BtnConventionalButtonDatatButtonFeature_A22610")]
        public static void ConSyncTrkDataBtnFeature_ConventionalFeature(INode self)
        {
            IListField trunkField = self.GetSibling("BtnTrunkingButtonDatatButtonFeature_A22608") as IListField;
            // This is the mirror of the trunking sync, so both sides settle on the same
            // consolidation or radio-swap value.
            if (trunkField.Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_ACTIONCONSOLIDATION.Key
                || trunkField.Value == BtnTrunkingButtonDatatButtonFeature_A22608_Lov.ID_RADIOSWAP.Key)
            {
                if (trunkField .Value  != (self as IListField).Value)
                {
                    (self as IListField).Value = trunkField.Value;
                }
            }
        }

        /// <summary>
        /// if the data button for trunk select record2 with Zone+ supported, the conventional must be recalculate the index of Zone+,
        /// so set a new value for conventional
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "CHO3DataButtonConvIndex_A41419")]
        public static void ConValueSetIfDataTrkIndexChanged_ConventionalIndex(INode self)
        {
            UtilityMack.ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common(self as IRefField);
        }

        /// <summary>
        /// if the data button for conventional select record2 with Zone+ supported, the trunking must be recalculate the index of Zone+,
        /// so set a new value for trunking.
        /// </summary>
        /// <param name="self"></param>
        [HostNode("PassiveValueSetter", "CHO3DataButtonTrkIndex_A41420")]
        public static void ConValueSetIfDataCnvIndexChanged_TrunkingIndex(INode self)
        {
            UtilityMack.ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common(self as IRefField);
        }
        #endregion

    }
}

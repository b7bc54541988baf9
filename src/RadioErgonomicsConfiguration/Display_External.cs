/*
 * Applicability rules for two display fields that depend on radio-wide settings held in the first
 * record of the RadioWide top-level recset.
 */
using System;

using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [BL.Core.Interface.ConstraintSettingClass("Display", BL.Core.Interface.ConstraintLevel.REFER_SET)]
    public static class Display_External
    {
        [ReferSet("RadioWide")]
        [HostNode("Applicable", "RadErgoWideStealthSaveDayNightMode_A36492")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConSaveDayNightModeApp(INode self)
        {
            // Stealth save day/night mode applies unless the dual radio selection is Secondary
            // Radio.
            return (((self as INodePath).GetRecSetOfTopLevel("RadioWide")[0] as INodePath).GetField("RadWideDualRadioSelection_A42236") as IListField).Value != RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key;
        }

        [ReferSet("RadioWide")]
        [HostNode("Applicable", "DispMenuIDDisplayEndOfVoiceTimerSec_A7973")]
        [ProductCPVersion(Version = "13.00.00")]
        public static bool ConPTTIdOrDisplayPeerLocationIsEnabled(INode self)
        {
            IBoolField displayPeerLocation = ((self as INodePath).GetRecSetOfTopLevel("RadioWide")[0] as INodePath).GetField("RadWideLocationDisplayPeerLocation_42433") as IBoolField;
            string menuIDDisplayPTTIDDisplayEnable = (self.GetSibling("DispMenuIDDisplayPTTIDDisplay_A8221")as IListField).Value;
            // The end-of-voice timer applies when peer location display is on, or when the sibling
            // PTT ID display is set to anything but Disabled. It is inapplicable only when both
            // are off.
            return displayPeerLocation.Value || menuIDDisplayPTTIDDisplayEnable != DispMenuIDDisplayPTTIDDisplay_A8221_Lov.ID_DISABLED.Key;
        }
    }
}

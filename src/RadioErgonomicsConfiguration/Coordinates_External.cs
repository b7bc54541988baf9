/*
 * Gates the geofence longitude and latitude fields on the radio-wide location enable flag.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [BL.Core.Interface.ConstraintSettingClass("Coordinates", BL.Core.Interface.ConstraintLevel.REFER_SET)]
    public static class Coordinates_External 
    {
        [ReferSet("RadioWide")]
        [HostNode("Applicable", "McGeofenceLongitude_42893")]
        [HostNode("Applicable", "McGeofenceLatitude_42894")]
        public static bool ConLocationEnableIsEnabled(INode self)
        {
            // The flag is read from the first record of the RadioWide top-level recset. When it is
            // false, both coordinates become inapplicable.
            return (((self as INodePath).GetRecSetOfTopLevel("RadioWide")[0] as INodePath).GetField("RadWideLocationLocationEnable_A8448") as IBoolField).Value;
        }
    }
}

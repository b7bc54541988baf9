/*
 * Adds one external validity rule for the static NAT IP address in the Data Wide NAT list. It
 * passes only when ConstraintUtility reports no clash with the subnets used for zone, site and
 * cloning.
 */
namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    using System;

    using BL.Core.Interface;
    using Pritatro.CommonCPS.Server.EntityModel;
    using Pritatro.Common.CustomException;
    using Consts = ASTRO.RadioFeatures.Consts;
    using ASTRO.RadioFeatures.Constraints.Utility;

    [ConstraintSettingClass("NATList", ConstraintLevel.External)]
    public static class NATList_External
    {
        /// <summary>
        /// The IPAddress can not overlap the common IP subnet '10.10.10.0 /24' , '10.10.11.0 /24' used in Zone/Site/Cloning.        /// </summary>
        [ProductCPVersion(Version = "16.00.00")]
        [HostNode(NodeType.Valid, "DataWideNATListStaticNATIPAddress_A9181")]
        [ReferSet("RadioWide")]
        public static bool ConDataWideNATListIPAddressValidity_ZoneClone(INode self)
        {
            // The shared utility does the subnet test. On a clash, this method reports
            // DataWideValidationHasConflict and fails.
            if (ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self) == false)
            {
                self.SendInvalidError(CPSErrorCodes.DataWideValidationHasConflict);
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}

/*
 * Supplies NAT list constraint callbacks: one validates the static NAT IP address text, and
 * another rejects a zero LAN or WAN port, each sending an error code and returning false on
 * failure.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Data_Wide
{
    [BL.Core.Interface.ConstraintSettingClass("NATList", ConstraintLevel.Datamodel)]
    public static class NATList_Internal
    {
        [HostNode("Valid", "DataWideNATListStaticNATIPAddress_A9181")]
        public static bool ConStaticNatIPAddressValid(INode self)
        {
            IStrField strField = self as IStrField;
            // If the current node's value is not a valid IP address.
            if (ConstraintUtility.GetIPAddress(strField.Value) == null)
            {
                self.SendInvalidError(CPSErrorCodes.Invalid_IP_Address);
                return false;
            }

            // IP address should not be 0.0.0.0
            if (!ConstraintUtility.IPAddressIsNotZero(strField.Value))
            {
                self.SendInvalidError(CPSErrorCodes.IP_Address_Cannot_Be_0);
                return false;
            }

            return true;
        }

        [HostNode("Valid", "DataWideNATListLANPort_A8385")]
        [HostNode("Valid", "DataWideNATListWANPort_A9677")]
        public static bool ConLanPortNotZero(INode self)
        {
            IIntegerField _intField = self as IIntegerField;
            // Both the LAN and WAN port nodes use this rule and report the same LAN port code; any
            // nonzero value passes.
            if (_intField.Value == 0)
            {
                self.SendInvalidError(CPSErrorCodes.InvalidNATLANPort);
                return false;
            }
            return true;
        }
    }
}

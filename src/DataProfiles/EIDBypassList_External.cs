/*
 * Holds the applicability and validity rules for the EID bypass list address fields of a data
 * profile. Two version-tagged variants decide whether the IP address and address-type fields
 * apply, using the secure-operation mode of the first SecureWide record. The 16.00.00 variant also
 * admits software mode when the AES algorithm is enabled. The validity rule hands the whole check
 * to ConstraintUtility.CheckIPConflictionWithZoneCloneFeature.
 */
using System;
using BL.Core.Interface;
using System.Reflection;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("EIDBypassList", CL.CONFIG_INT_EXT_DataProfiles_UI_TYPE)]
    public static class EIDBypassList_External
    {
        #region SecureNoApplicable

        [HostNode("Applicable", "DataProfEIDByPassListIPAddr_A36417")]
        [HostNode("Applicable", "DataProfEIDByPassListAddrType_A36418")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool conSecureClearStrappingSecure(INode self)
        {
            var secureWideRec = self.GetRecSetOfTopLevel("SecureWide");
            var securityAlgorithm = secureWideRec[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            bool result = (securityAlgorithm.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
            return result;
        }

        [HostNode("Applicable", "DataProfEIDByPassListIPAddr_A36417")]
        [HostNode("Applicable", "DataProfEIDByPassListAddrType_A36418")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conSecureClearStrappingSecure_7175(INode self)
        {
            var curRec = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secMode = curRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            var aesAlg = curRec.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            // For example, hardware mode gives true whatever the AES flag is. Software mode gives
            // true only when the AES flag is set. Any other mode gives false.
            bool result = secMode.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                (secMode.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesAlg.Value);
            return result;
        }
        #endregion

        #region EIDBypassIPAddressValidity
        [HostNode("Valid", "DataProfEIDByPassListIPAddr_A36417")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConEIDBypassIPAddressValidity_ZoneClone(INode self)
        {
            // No field value is read here; the node itself is passed on. A false from the utility
            // becomes a GenericRunTimeError on this field.
            if (!ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self))
            {
                self.SendInvalidError(CPSErrorCodes.GenericRunTimeError);
                return false;
            }
            return true;
        }
        #endregion
    }
}

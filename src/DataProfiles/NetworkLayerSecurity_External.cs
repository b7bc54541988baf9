/*
 * Holds the network-layer security rules for data profiles, split into two static classes
 * registered under different DataProfiles UI types. The external class gates the strapping field
 * and the related secure fields on the SecureWide secure-operation mode. It also checks that a
 * chosen key record is listed under the selected KMF profile, and it defers gateway-address
 * validity to a zone-clone conflict check. The internal class gates the same fields on the profile
 * type and on secure strapping, and it validates a proposed strapping value against header
 * compression and DACList channel-access modes. A failing Valid check reports a CPSErrorCodes
 * value before it returns false.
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
    #region External
    [ConstraintSettingClass("DataProfiles", CL.CONFIG_INT_EXT_DataProfiles_UI_TYPE)]
    public static class NetworkLayerSecurity_External
    {
        #region SecureClearStrappingApplicable

        /// <summary>
        /// The field is applicable only when the secure operation of the first SecureWide record is
        /// ID_HARDWARE. The 16.00.00 variant below also accepts ID_SOFTWARE with AES enabled.
        /// </summary>
        [HostNode("Applicable", "DataProfNLSSecClrStrp_A36415")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConSecureClearStrappingApplicable_SecurWide(INode self)
        {
            var secureWideRec = self.GetRecSetOfTopLevel("SecureWide");
            var securityAlgorithm = secureWideRec[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;

            bool result = (securityAlgorithm.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
            return result;
        }

        [HostNode("Applicable", "DataProfNLSSecClrStrp_A36415")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConSecureClearStrappingApplicable_SecurWide_7115(INode self)
        {
            var curRec = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secMode = curRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            var aesAlg = curRec.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            bool result = secMode.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                (secMode.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesAlg.Value);
                    
            return result;
        }
        #endregion

        #region SecureClearStrappingValid        
        /// <summary>
        /// Checks that refRecord, the key record being chosen, is one of the hardware key
        /// references of the KMF record selected in the sibling KMF field. The match compares
        /// record references, not field values.
        /// </summary>
        [HostNode("Valid_Record", "DataProfNLSKeySele_A36410")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        [ReferSet("EncryptionKeyList")]
        [ProductCPVersion(Version = "-20.00.00")]
        public static bool conKeySelValid(INode self, IRecord refRecord)
        {
            var nlsKmfRef = self.GetSibling("DataProfNLSKMFProfSele_A36419") as IRefField;
            bool found = false;

            if (nlsKmfRef.SelRecord != null)
            {
                var keyMngrRecSet = nlsKmfRef.SelRecord.GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList");
                // A selected KMF record with no key-reference record set has its own error code,
                // distinct from the one for a key that is simply not listed.
                if (keyMngrRecSet == null)
                {
                    self.SendInvalidError(CPSErrorCodes.DP_SecureWan_KeyReferences_NoSecureWan_ERROR);
                    return false;
                }
                foreach (IRecord keyRec in keyMngrRecSet)
                {
                    var field = keyRec.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
                    if (field.SelRecord == refRecord)
                    {
                        found = true;
                        break;
                    }
                }
            }
            // Because && binds tighter than ||, this reads as (IsValuePrepend and value
            // ID_DISABLED) or found. A prepended Disabled KMF choice therefore accepts any key,
            // even with no selected record. Otherwise the key must have been found in the scan.
            if (nlsKmfRef.IsValuePrepend && nlsKmfRef.Value == DataProfNLSKMFProfSele_A36419_Lov.ID_DISABLED.Key || found)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.DP_SecureWan_KeyReferences_NotFound_ERROR);     
            return false;
        }

        /// <summary>
        /// Applies the same rule as conKeySelValid, with one early exit added in the 20.00.00
        /// variant.
        /// </summary>
        [HostNode("Valid_Record", "DataProfNLSKeySele_A36410")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        [ReferSet("EncryptionKeyList")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool conKeySelValid_20192(INode self, IRecord refRecord)
        {
            var nlsKmfRef = self.GetSibling("DataProfNLSKMFProfSele_A36419") as IRefField;
            bool found = false;

            if (nlsKmfRef.SelRecord != null)
            {
                IRecord kmfInstance = nlsKmfRef.SelRecord;
                // When the KMF choice is a real record rather than a prepended value, and that
                // record's independent-key-list flag is both set and applicable, any key is
                // accepted without scanning the reference list.
                if(!nlsKmfRef.IsValuePrepend)
                {
                    var indepKeyField = kmfInstance.GetChild("SecKmfProfGenIndependentKeyList_43597") as IBoolField;
                    if(indepKeyField.Value && indepKeyField.Applicable)
                    {
                        return true;
                    }
                }
                var keyMngrRecSet = kmfInstance.GetRecSetFromSelf("SecureHardwareEncryptionKeyReferencesList");
                if (keyMngrRecSet == null)
                {
                    self.SendInvalidError(CPSErrorCodes.DP_SecureWan_KeyReferences_NoSecureWan_ERROR);
                    return false;
                }
                foreach (IRecord keyRec in keyMngrRecSet)
                {
                    var field = keyRec.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194") as IRefField;
                    if (field.SelRecord == refRecord)
                    {
                        found = true;
                        break;
                    }
                }
            }
            if (nlsKmfRef.IsValuePrepend && nlsKmfRef.Value == DataProfNLSKMFProfSele_A36419_Lov.ID_DISABLED.Key || found)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.DP_SecureWan_KeyReferences_NotFound_ERROR);
            return false;
        }

        #endregion

        #region SecureStrappingNoApplicable
        [HostNode("Applicable", "DataProfNLSKeySele_A36410")]
        [HostNode("Applicable", "DataProfNLSEncGatewayAddr_A36412")]
        [HostNode("Applicable", "DataProfNLSAllowRxClrPackData_A36414")]
        [HostNode("Applicable", "DataProfNLSKMFProfSele_A36419")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool conSecureClearStrappingSecure_SecureWide(INode self)
        {
            // Applies the same hardware-only rule as ConSecureClearStrappingApplicable_SecurWide
            // to the key, gateway, clear-packet and KMF fields.
            var secureWideRec = self.GetRecSetOfTopLevel("SecureWide");
            var securityAlgorithm = secureWideRec[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            bool result = (securityAlgorithm.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
            return result;
        }


        [HostNode("Applicable", "DataProfNLSKeySele_A36410")]
        [HostNode("Applicable", "DataProfNLSEncGatewayAddr_A36412")]
        [HostNode("Applicable", "DataProfNLSAllowRxClrPackData_A36414")]
        [HostNode("Applicable", "DataProfNLSKMFProfSele_A36419")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conSecureClearStrappingSecure_SecureWide_7115(INode self)
        {
            var curRec = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secMode = curRec.GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            var aesAlg = curRec.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;

            // For example, software mode with AES disabled makes all four fields inapplicable,
            // while hardware mode makes them applicable regardless of AES.
            bool result = secMode.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key || 
                (secMode.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && aesAlg.Value);
            return result;
        }
        #endregion

        #region Gateway Address
        [HostNode("Valid", "DataProfNLSEncGatewayAddr_A36412")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConPacketDataEncryptedGatewayAddressValidity_ZoneClone(INode self)
        {
            // Delegates entirely to the zone-clone conflict utility, as the EID bypass address
            // check does, passing the node rather than its value.
            if (!ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self))
            {
                self.SendInvalidError(CPSErrorCodes.GenericRunTimeError);
                return false;
            }
            return true;
        }
        #endregion

    }
    #endregion

    #region Internal
    /// <summary>
    /// The rules in this class read only the hosting profile record's fields and its DACList
    /// records, never SecureWide.
    /// </summary>
    [ConstraintSettingClass("DataProfiles", CL.CONFIG_INT_INT_DataProfiles_UI_TYPE)]
    public static class NetworkLayerSecurity_Internal
    {
        #region SecureClearStrappingValid
        [HostNode("Valid_ItemValue", "DataProfNLSSecClrStrp_A36415")]
        [ReferSet("DACList")]
        public static bool ConSecureClearStrappingValid(INode self, string itemValue)
        {
            bool result = true;
            // Header compression is read through the parent record, so the check sees the flag of
            // the profile that owns the strapping field.
            var headerCompressRec = (self.Parent as IRecord).GetField("DataConfigDataProfIPHeaderCompressionEnable_A36190") as IBoolField;

            // Clear strapping is always permissible.
            if (itemValue == DataProfNLSSecClrStrp_A36415_Lov.ID_CLEAR.Key)
            {
                return true;
            }

            // Not permissible if any channel is DAC Based
            var channelAccessInstances = self.GetRecSetFromSelf("DACList");
            // The scan stops at the first channel whose operational mode is controlled channel
            // access. An empty DACList leaves result true.
            foreach (IRecord channel in channelAccessInstances)
            {
                var opMode = channel.GetField("DataProfilesDACOperationalMode_A36199") as IListField;

                if (opMode.Value == DataProfilesDACOperationalMode_A36199_Lov.ID_CONTROLLEDCHANNELACCESS.Key)
                {
                    result = false;
                    break;
                }
            }
            // Past the CLEAR case, only SECURE can pass, and only when header compression is off
            // and no channel uses controlled channel access. For example, SECURE with compression
            // on is rejected. A value that is neither CLEAR nor SECURE always reaches the error.
            if (itemValue == DataProfNLSSecClrStrp_A36415_Lov.ID_SECURE.Key && !headerCompressRec.Value && result)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.DP_SecureClearStrapping_Settings_ERROR);
            return false;
        }
        #endregion

        #region IP Address Non zero
        [HostNode("Valid", "DataProfNLSEncGatewayAddr_A36412")]
        [HostNode("Valid", "DatProFeaturesDestinationAddress_A20543")]
        public static bool conIPAddrNonZeroValid(INode self)
        {
            var strField = self as IStrField;
            // One error code covers both a null from GetIPAddress and an address that
            // IPAddressIsNotZero reports as zero. The same check serves the gateway and
            // destination address fields.
            if (ConstraintUtility.GetIPAddress(strField.Value) == null || !ConstraintUtility.IPAddressIsNotZero(strField.Value))
            {
                self.SendInvalidError(CPSErrorCodes.DP_IpAddress_Out_Of_Range_ERROR);
                return false;
            }
            return true;
        }
        #endregion

        #region Client Cross-Linking constraints
        #region SecureClearStrappingApplicable
        [HostNode("Applicable", "DataProfNLSSecClrStrp_A36415")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConSecureClearStrappingApplicable_Internal(INode self)
        {
            // Strapping applies only to trunking profiles. The 12.00.00 variant below also
            // includes trunking broadband.
            if ((self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField).Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key)
            {
                return true;
            }
            return false;
        }
        [HostNode("Applicable", "DataProfNLSSecClrStrp_A36415")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConSecureClearStrappingApplicable_Internal_7145(INode self)
        {
            var dataPro = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            if (dataPro.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key || dataPro.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region SecurClearStrappingValid
        [HostNode("Applicable", "DataProfNLSKeySele_A36410")]
        [HostNode("Applicable", "DataProfNLSEncGatewayAddr_A36412")]
        [HostNode("Applicable", "DataProfNLSAllowRxClrPackData_A36414")]
        [HostNode("Applicable", "DataProfNLSKMFProfSele_A36419")]
        public static bool conSecureClearStrappingSecure(INode self)
        {
            // These secure-only fields are applicable when the profile type is trunking or
            // trunking broadband and strapping is set to secure. Clear strapping or any other
            // profile type makes them inapplicable.
            var geDatPro = self.GetSibling("DataProfGeneralDataProfileType_A21320") as IListField;
            var clrStrping = self.GetSibling("DataProfNLSSecClrStrp_A36415") as IListField;

            return (geDatPro.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key || geDatPro.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) && clrStrping.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_SECURE.Key;
        }
        #endregion
        #endregion
    }
    #endregion
}

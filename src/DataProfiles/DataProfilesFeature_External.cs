/*
 * Holds the validity and applicability rules for data-profile feature fields. Each static method
 * reads the node it is hosted on, plus sibling fields or the first record of a top-level record
 * set, and returns a bool. The HostNode attributes bind each method to a field id and a check
 * kind. A failing Valid check reports a CPSErrorCodes value through SendInvalidError before it
 * returns false. The two Direct Location methods share their HostNode targets and differ in
 * ProductCPVersion and in which ARS modes they exclude. Address checks compare the stored address
 * strings for exact equality.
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
    /// <summary>
    /// Description :   This Class is the constraint class for All DataProfiles features in DataProfile_External
    /// </summary>
    [ConstraintSettingClass("DataProfiles", CL.CONFIG_INT_EXT_DataProfiles_UI_TYPE)]
    public static class DataProfilesFeature_External
    {
        #region Con Auto registration Server address Valid

        /// <summary>
        /// This method and conAutoRegSvrAddressValid_External both carry a Valid host attribute for
        /// the same server-address field. This one rejects only a value equal to the radio-level
        /// subscriber address, and it does no range or zero check.
        /// </summary>
        [HostNode("Valid", "DataProfFeaturesAutomaticRegistrationServerAddress_A7524")]
        [ReferSet("Radios")]
        public static bool conAutoRegSvrAddressValid(INode self)
        {
            var strField = self as IStrField;

            // The comparison target comes from Document.CurRadio rather than a sibling field, so
            // it is the same address whichever profile record hosts the field.
            var subscriberAddr = self.Document.CurRadio.GetField("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField;

            if (strField.Value == subscriberAddr.Value)
            {
                self.SendInvalidError(CPSErrorCodes.DP_Feature_IP_Obtain_Method_IP_Error_ERROR);
                return false;
            }
            return true;
        }

        #endregion

        #region Direct Location Registration Is Applicable
        /// <summary>
        ///     Description: This constraint sets the applicability of Direct location registrations as per the criteria.
        ///     Scenarios Covered :
        ///         1. Applicable only if LocationReporting is set True
        ///         2. Applicable only if ARS mode is not Server Based
        /// </summary>

        [HostNode("Applicable", "DataProfFeaturesDirLocReg_A42332")]
        [HostNode("Applicable", "DataProfFeaturesLocServerIPAddr_A42333")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool conDirectLocationRegInApplicable(INode self)
        {
            // The fields are applicable only when location enable and P25 location reporting are
            // both true and the ARS mode is not ID_SERVER. For example, both flags true with ARS
            // mode ID_SERVER gives false, and both flags true with any other ARS key gives true.
            var autoRegisMode = self.GetSibling("DataProfFeaturesARSMode_A7465") as IListField;
            // Only the first RadioWide record is read, and index 0 requires that set to hold at
            // least one record.
            var curRadioWide = self.GetRecSetOfTopLevel("RadioWide")[0];
            var locationReporting = curRadioWide.GetField("RadWideLocationLocationEnable_A8448") as IBoolField;
            var p25locationReporting = curRadioWide.GetField("RadWideLocP25LocationReporting_42412") as IBoolField;

            return (locationReporting.Value &&
                autoRegisMode.Value != DataProfFeaturesARSMode_A7465_Lov.ID_SERVER.Key &&
                p25locationReporting.Value);
        }
        /// <summary>
        /// Reads the same inputs as the variant above, carries version 15.00.00, and also makes the
        /// fields inapplicable when the ARS mode is ID_ENHANCEDSERVER.
        /// </summary>
        [HostNode("Applicable", "DataProfFeaturesDirLocReg_A42332")]
        [HostNode("Applicable", "DataProfFeaturesLocServerIPAddr_A42333")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool conDirectLocationRegInApplicable_717(INode self)
        {
            var autoRegisMode = self.GetSibling("DataProfFeaturesARSMode_A7465") as IListField;
            var curRadioWide = self.GetRecSetOfTopLevel("RadioWide")[0];
            var locationReporting = curRadioWide.GetField("RadWideLocationLocationEnable_A8448") as IBoolField;
            var p25locationReporting = curRadioWide.GetField("RadWideLocP25LocationReporting_42412") as IBoolField;

            return (locationReporting.Value &&
                autoRegisMode.Value != DataProfFeaturesARSMode_A7465_Lov.ID_SERVER.Key &&
                autoRegisMode.Value != DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key &&
                p25locationReporting.Value);
        }
        #endregion

        #region Location Server Address Validity Checking
        [HostNode("Valid", "DataProfFeaturesLocServerIPAddr_A42333")]
        [ReferSet("RadioWide")]
        [ReferSet("DataWide")]
        [ReferSet("Radios")]
        public static bool conLocServerIPAddrValid(INode self)
        {
            var directLocationReporting = self.GetSibling("DataProfFeaturesDirLocReg_A42332") as IBoolField;
            // When direct location registration is off, the address is not examined and the method
            // returns true.
            if (directLocationReporting.Value)
            {
                var strField = self as IStrField;
                var airInterfaceAddrField = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
                var subscriberAddrField = self.GetSibling("DataProfGeneralSubscriberIPAddress_A21157") as IStrField;
                var radiowideSubscriberAddrField = self.Document.CurRadio.GetField("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField;
                var radiowideBTPanField = self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideBluetoothBluetoothPANNetworkAddress_41983") as IStrField;
                var datawideSubscriberAddrField = self.GetRecSetOfTopLevel("DataWide")[0];
                var broadbandBTField = self.GetSibling("DataProfilesGeneralBTDUNSUIPAddress_A41126") as IStrField;
                // Rejects the address if it equals the profile's air-interface address, the
                // profile's subscriber address, the radio-level subscriber address, the RadioWide
                // Bluetooth PAN network address or the sibling broadband Bluetooth DUN address. It
                // is also rejected if IPAddressIsNotZero reports it as zero. Every rejection sends
                // the same location-server error code.
                if (strField.Value == airInterfaceAddrField.Value ||
                    strField.Value == subscriberAddrField.Value ||
                    strField.Value == radiowideSubscriberAddrField.Value ||
                    strField.Value == radiowideBTPanField.Value ||
                    strField.Value == broadbandBTField.Value ||
                    !ConstraintUtility.IPAddressIsNotZero(strField.Value))
                {
                    self.SendInvalidError(CPSErrorCodes.DP_Feature_Location_Server_IP_Error_ERROR);
                    return false;
                }
                return true;
            }
            return true;
        }
        #endregion

        #region Automatic Registration Server Address
        /// <summary>
        /// Runs three checks in order, and the first failure ends the method. A null from
        /// GetIPAddress and a false from IPAddressIsNotZero both report the range error. A match
        /// with the sibling subscriber or air-interface address reports the separate IP error. For
        /// example, a value equal to the subscriber address for which GetIPAddress returns null
        /// reports only the range error.
        /// </summary>
        [HostNode("Valid", "DataProfFeaturesAutomaticRegistrationServerAddress_A7524")]
        [ReferSet("Radios")]
        public static bool conAutoRegSvrAddressValid_External(INode self)
        {
            var strField = self as IStrField;

            var subscriberAddr = self.GetSibling("DataProfGeneralSubscriberIPAddress_A21157") as IStrField;

            var airInterfaceAddr = self.GetSibling("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
            if (ConstraintUtility.GetIPAddress(strField.Value) == null)
            {
                self.SendInvalidError(CPSErrorCodes.DP_Feature_IP_Obtain_Method_IP_Range_Error_ERROR);
                return false;
            }

            if (!ConstraintUtility.IPAddressIsNotZero(strField.Value))
            {
                self.SendInvalidError(CPSErrorCodes.DP_Feature_IP_Obtain_Method_IP_Range_Error_ERROR);
                return false;
            }

            if (strField.Value == subscriberAddr.Value ||
                strField.Value == airInterfaceAddr.Value)
            {
                self.SendInvalidError(CPSErrorCodes.DP_Feature_IP_Obtain_Method_IP_Error_ERROR);
                return false;
            }

            return true;
        }
        #endregion
    }
}

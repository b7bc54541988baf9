/*
 * Provides static rule functions that decide whether radio and data configuration fields apply,
 * how long one may be, and whether IP address fields are valid. Each method receives the node
 * being evaluated and reads its inputs from the first record of a top-level record set, or from
 * every data profile record. The attributes on each method name the record sets it reads and the
 * node attribute it decides. Validators gather field values, hand them to SharedConstrains, and on
 * failure report a CPS error code through SendInvalidError before returning false. The methods
 * share no state, so they can be evaluated in any order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using BL.Core.Interface;
using SharedUtility;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.Radio
{
    /// <summary>
    /// The class attribute files every rule below under the radio constraint group at the radio
    /// feature-group level.
    /// </summary>
    [ConstraintSettingClass(Constraint.Radios, ConstraintLevel.FGroup_Radio)]
    public static class Radio_External
    {
        /// <summary>
        /// The radio alias node is applicable exactly when the alias enable flag in the single
        /// RadioWide record is set.
        /// </summary>
        [ReferSet(RadioRecSetConstants.RadioWide)]
        [HostNode(AttributeConstants.Applicable, RadioWideConstants.RadWideUserInformationandPasswordsRadioAlias_A8829)]
        public static bool ConDependOnRadWideMultiRadSysAndRadWideHhchCapblAndRadWideRadioIdAliasEn(INode self)
        {
            return ((self.GetRecSetOfTopLevel(RadioRecSetConstants.RadioWide)[0]).GetField(RadioWideIDs.RadWideUserInformationandPasswordsRadioAliasEnable_A8830) as IBoolField).Value;
        }

        /// <summary>
        /// The user login unit ID node is applicable only while its enable flag in the RadioWide
        /// record is true.
        /// </summary>
        [ReferSet(RadioRecSetConstants.RadioWide)]
        [HostNode(AttributeConstants.Applicable, RadioWideConstants.RadWideUserInformationandUserLoginUnitID_41306)]
        public static bool ConIsUerLoginUnitIDApplicable(INode self)
        {
            return ((self.GetRecSetOfTopLevel(RadioRecSetConstants.RadioWide)[0]).GetField(RadioWideIDs.RadWideUserInformationandUserLoginUnitIDEnable_41305) as IBoolField).Value;
        }

        /// <summary>
        /// The maximum length of the login unit ID comes from the configured text size field rather
        /// than from a fixed number.
        /// </summary>
        [ReferSet(RadioRecSetConstants.RadioWide)]
        [HostNode(AttributeConstants.MaxLength, RadioWideConstants.RadWideUserInformationandUserLoginUnitID_41306)]
        public static int ConIsUserLoginUnitIDValid_MaxLength(INode self)
        {
           // The integer is formatted and parsed back with the invariant culture, so the returned
           // length equals the stored value; a stored size of 32 goes to "32" and back to 32.
           return int.Parse(((self.GetRecSetOfTopLevel(RadioRecSetConstants.RadioWide)[0]).GetField(RadioWideIDs.RadWideUserInformationandUserLoginUnitIDTextSize_41309) as IIntegerField).Value.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// One Bluetooth enable flag decides applicability for two nodes: the Bluetooth friendly
        /// name and the Bluetooth DUN SU IP address.
        /// </summary>
        [ReferSet(RadioRecSetConstants.RadioWide)]
        [HostNode(AttributeConstants.Applicable, RadioWideConstants.RadWideBluetoothFriendlyName_A41181)]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralBTDUNSUIPAddress_A41120")]
        public static bool ConBluetoothEnableIsEnabled(INode self)
        {
            return (self.GetRecSetOfTopLevel(RadioRecSetConstants.RadioWide)[0].GetField(RadioWideIDs.RadWideBluetoothBluetoothEnable_A37028) as IBoolField).Value;
        }

        /// <summary>
        /// Validates the Bluetooth DUN SU IP address against its sibling peer address and the peer
        /// address assignment type, and reports a specific error code on failure.
        /// </summary>
        [ReferSet(RadioRecSetConstants.DataWide)]
        [HostNode(AttributeConstants.Valid, "DataWideGeneralBTDUNSUIPAddress_A41120")]
        public static bool ConDataWideBTDUNSUIPAddressesIsValid(INode self)
        {
            // The node under validation is the SU address itself, so its string value is the
            // address being checked.
            IStrField selfField = self as IStrField;
            IStrField peerAddress = self.GetSibling("DataWideGeneralBTDUNPeerIPAddress_A41123") as IStrField;
            
            // The list value of the assignment type is mapped to the shared enum first, because
            // the shared check takes that enum and not the list key.
            BluetoothDunPeerIpAssignmentType? assignmentType = ConverttoSharedType__A41124((self.GetRecSetOfTopLevel(RadioRecSetConstants.DataWide)[0].GetField("DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124") as IListField).Value);

            CommonErrorCode error = CommonErrorCode.OK;
			
			// An empty SU address is rejected here with the empty-field code, and the shared check
			// is not called at all.
			if (string.IsNullOrEmpty(selfField.Value))
			{
				self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_BLUETOOTH_EMPTY_21008);
				return false;
			}

            // The shared check returns true for a valid pair and otherwise sets error to the
            // reason, which is then mapped to a CPS code.
            if (SharedConstrains.ConDataWideBTDUNSUIPAddressesIsValid_External(selfField.Value, peerAddress.Value, assignmentType, out error))
            {
                return true;
            }

            ConverttoCPSErrorCode_ConDataWideBTDUNSUIPAddressesIsValid_External(self, error);
            return false;
        }

        /// <summary>
        /// Turns the assignment type list key into the enum that SharedConstrains expects.
        /// </summary>
        private static BluetoothDunPeerIpAssignmentType? ConverttoSharedType__A41124(string listAssignmentType)
        {
            if (listAssignmentType == DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124_Lov.ID_DYNAMIC.Key)
            {
                return BluetoothDunPeerIpAssignmentType.DYNAMIC;
            }
            
            if (listAssignmentType == DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124_Lov.ID_STATIC.Key)
            {
                return BluetoothDunPeerIpAssignmentType.STATIC;
            }

            // A key that matches neither the dynamic nor the static entry yields null, and that
            // null is passed on to the shared check unchanged.
            return null;
        }

        /// <summary>
        /// Maps shared error codes to CPS codes: a same-subnet error gives 21002, a wrong-size
        /// address gives 21009, and any other code gives 21008.
        /// </summary>
        private static void ConverttoCPSErrorCode_ConDataWideBTDUNSUIPAddressesIsValid_External(INode self, CommonErrorCode error)
        {
            if (CommonErrorCode.INVALID_IP_ADDRESSES_ON_SAME_SUBNET == error)
            {
                self.SendInvalidError(CPSErrorCodes.BLUETOOTH_SUBNET_INCORRECT_21002);
                return;
            }
            
            if(CommonErrorCode.INCORRECT_SIZE_IP_ADDRESS == error)
            {
                self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_BLUETOOTH_IPADDRESS_VALIDATION_21009);
                return;
            }

            // Every error code not matched above, including unlisted ones, falls through to the
            // empty-field code.
            self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_BLUETOOTH_EMPTY_21008);
        }

        /// <summary>
        /// Validates the DVR peer IP address by checking subnet consistency between the selected
        /// DVR address, this peer address and the subscriber addresses of all data profiles.
        /// </summary>
        [ReferSet(RadioRecSetConstants.DataProfiles)]
        [ReferSet(RadioRecSetConstants.DataWide)]
        [ReferSet(RadioRecSetConstants.VirtualRadioOptions)]
        [HostNode(AttributeConstants.Valid, "DataWideGeneralPeerIPAddress1_A8524")]
        public static bool ConEnsureSameSubnetBetweenDCEAndDTE(INode self)
        {
            IStrField dcePeerIPAddress = self as IStrField;
            IStrField selectedDCEIPAddress = self.GetRecSetOfTopLevel(RadioRecSetConstants.DataWide)[0].GetField("DataWideGeneralDVRIPAddress_A41818") as IStrField;
            IBoolField msuDRType = self.GetRecSetOfTopLevel(RadioRecSetConstants.VirtualRadioOptions)[0].GetField("RadioInfoLabToolGA00631DvrsMsuOperation_A41827") as IBoolField;
            // Collects one subscriber air interface address per data profile record, in record
            // order.
            List<string> dteSubscriberAddresses = new List<string>();
            CommonErrorCode error = CommonErrorCode.OK;

            foreach (IRecord record in self.GetRecSetOfTopLevel(RadioRecSetConstants.DataProfiles))
            {
                IStrField subscriberIPAddress = (record.GetField("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField);
                dteSubscriberAddresses.Add(subscriberIPAddress.Value);
            }

            // The inputs passed on are the MSU operation flag, the DVR address, this node's peer
            // address and the collected subscriber addresses; the subnet rules themselves live in
            // SharedConstrains.
            if (SharedConstrains.SharedCon_ConEnsureSameSubnetBetweenDCEAndDTE_External(msuDRType.Value, selectedDCEIPAddress.Value, dcePeerIPAddress.Value, dteSubscriberAddresses, out error))
            {
                return true;
            }
            // Only a subscriber-versus-DVR-peer subnet mismatch gives 31901; every other failure
            // code gives 31902.
            if (CommonErrorCode.SUBSCRIBER_ADDRESS_AND_DVR_PEER_SUBNET_MISMATCH == error)
            {
                self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_DVRPEER_DTESUBSCRIPTION_31901);
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_DVRPEER_DTEUNIGATEWAY_31902);
            }
            return false;
        }

        /// <summary>
        /// Validates the selected subscriber IP address: first that it parses as an IP address,
        /// then, through SharedConstrains, against the addresses collected from every data profile.
        /// </summary>
        [ReferSet(RadioRecSetConstants.DataWide)]
        [ReferSet(RadioRecSetConstants.DataProfiles)]
        [ReferSet(RadioRecSetConstants.VirtualRadioOptions)]
        [HostNode(AttributeConstants.Valid, "DataWideGeneralSubscriberIPAddress1_A9222")]
        public static bool ConSubIpAddress1Valid(INode self)
        {
            IStrField selectedDCEIPAddress = self as IStrField;
            self.GetRecSetOfTopLevel(RadioRecSetConstants.DataWide)[0].GetField("DataWideGeneralMobileSubIPAddress_A41819");
            IBoolField msuDRType = self.GetRecSetOfTopLevel(RadioRecSetConstants.VirtualRadioOptions)[0].GetField("RadioInfoLabToolGA00631DvrsMsuOperation_A41827") as IBoolField;

            // An unparsable address is reported with 20401 and rejected before any data profile
            // record is read.
            if (ConstraintUtility.GetIPAddress(selectedDCEIPAddress.Value) == null)
            {
                self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_20401);
                return false;
            }
            IRecSet dataProfileRecSet = self.GetRecSetOfTopLevel(RadioRecSetConstants.DataProfiles);
            CommonErrorCode error = CommonErrorCode.OK;
            List<string> computerAddresses = new List<string>();
            List<string> peerAddresses = new List<string>();
            List<string> dataProfileManualProtocols = new List<string>();

            // The three lists are filled in step, so index i in each list belongs to the same data
            // profile record.
            foreach (IRecord record in dataProfileRecSet)
            {
                IStrField subscriberIPAddress = record.GetField("DataProfGeneralSubscriberAirInterfaceIPAddress_A9220") as IStrField;
                IStrField computerIPAddress = record.GetField("DataProfGeneralMobileComputerIPAddress_A8523") as IStrField;
                IStrField automaticServer = record.GetField("DataProfFeaturesAutomaticRegistrationServerAddress_A7524") as IStrField;

                computerAddresses.Add(computerIPAddress.Value);
                peerAddresses.Add(subscriberIPAddress.Value);
                dataProfileManualProtocols.Add(automaticServer.Value);
            }
            // The MSU flag and this node's address are checked together with the computer
            // addresses, the peer addresses and the registration server addresses.
            if(SharedConstrains.SharedCon_ConSubIpAddress1Valid_External(msuDRType.Value, selectedDCEIPAddress.Value, computerAddresses, peerAddresses, dataProfileManualProtocols, out error))
            {
                return true;
            }
            // Any failure from the shared check is reported with the same 400602 code, whatever
            // reason error carries.
            self.SendInvalidError(CPSErrorCodes.FAILED_VALIDATION_DATAPROFFEATURE_SIP_400602);
            return false;
        }

        /// <summary>
        /// The Bluetooth DUN peer address is applicable only when its assignment type in the
        /// DataWide record equals the dynamic key; static or any other value gives false.
        /// </summary>
        [ReferSet("DataWide")]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralBTDUNPeerIPAddress_A41123")]
        public static bool ConDataWideBTDUNPeerIPAddressesIsApplicable_DataWide(INode self)
        {
            return ((self.GetRecSetOfTopLevel(RadioRecSetConstants.DataWide)[0]).GetField("DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124") as IListField).Value == DataWideGeneralBTDUNPeerIPAddressAssignmentType_A41124_Lov.ID_DYNAMIC.Key;
        }

        /// <summary>
        /// Hosts the same applicability on the peer address node as the method above, but decides
        /// it from the RadioWide Bluetooth enable flag.
        /// </summary>
        [ReferSet(RadioRecSetConstants.RadioWide)]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralBTDUNPeerIPAddress_A41123")]
        public static bool ConDataWideBTDUNPeerIPAddressesIsApplicable_RadioWide(INode self)
        {
            return (self.GetRecSetOfTopLevel(RadioRecSetConstants.RadioWide)[0].GetField(RadioWideIDs.RadWideBluetoothBluetoothEnable_A37028) as IBoolField).Value;
        }

        [ReferSet(RadioRecSetConstants.DataProfiles)]
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralPeerIPAddress1_A8524")]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralSubscriberIPAddress1_A9222")]
        public static bool ConDataProfileTypeIsCnvPacketDataModeIsFNEAndAutoGenIpAddrDisabledNATEnableDisabled_DataProfiles(INode self)
        {
            const int RecordIndex = 0;
            var recordSet = self.GetRecSetOfTopLevel(RadioRecSetConstants.DataProfiles);
            var autoGenerateIPAddress = (recordSet[RecordIndex].GetField("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField).Value;
            var dataProfileType = (recordSet[RecordIndex].GetField("DataProfGeneralDataProfileType_A21320") as IListField).Value;
            var dataProfileMode = (recordSet[RecordIndex].GetField("DataProfGeneralPacketDataMode_A8689") as IListField).Value;
            var nATEnable = (recordSet[RecordIndex].GetField("DataWideGeneralNATEnable_A38866") as IBoolField).Value;
            // Example: auto-generate false, type conventional, NAT true and mode FNE gives false;
            // the same inputs with NAT false give true.
            return !autoGenerateIPAddress
                && dataProfileType == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key
                && !(true == nATEnable && DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key == dataProfileMode);
        }

        /// <summary>
        /// Same rule as the method above for the same two nodes, except that the conventional
        /// broadband profile type also qualifies.
        /// </summary>
        [ReferSet(RadioRecSetConstants.DataProfiles)]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralPeerIPAddress1_A8524")]
        [HostNode(AttributeConstants.Applicable, "DataWideGeneralSubscriberIPAddress1_A9222")]
        public static bool ConDataProfileTypeIsCnvPacketDataModeIsFNEAndAutoGenIpAddrDisabledNATEnableDisabled_DataProfiles_7145(INode self)
        {
            const int RecordIndex = 0;
            var recordSet = self.GetRecSetOfTopLevel(RadioRecSetConstants.DataProfiles);
            var autoGenerateIPAddress = (recordSet[RecordIndex].GetField("DataProfGeneralAutoGenerateIPAddress_A19320") as IBoolField).Value;
            var dataProfileType = (recordSet[RecordIndex].GetField("DataProfGeneralDataProfileType_A21320") as IListField).Value;
            var dataProfileMode = (recordSet[RecordIndex].GetField("DataProfGeneralPacketDataMode_A8689") as IListField).Value;
            var nATEnable = (recordSet[RecordIndex].GetField("DataWideGeneralNATEnable_A38866") as IBoolField).Value;
            // The type test is an OR of the two keys; the auto-generate and NAT/FNE conditions are
            // unchanged from the earlier rule.
            return !autoGenerateIPAddress
                && ( dataProfileType == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONAL.Key
                || dataProfileType == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key)
                && !(true == nATEnable && DataProfGeneralPacketDataMode_A8689_Lov.ID_FNE.Key == dataProfileMode);
        }

        /// <summary>
        /// The ASTRO OTAR radio ID node is applicable only when both OTAR enable flags are set and
        /// secure operation is hardware. The version attribute is "-16.00.00", paired with the
        /// "16.00.00" variant below.
        /// </summary>
        [ReferSet(RadioRecSetConstants.SecureWide)]
        [ProductCPVersion(Version = "-16.00.00")]
        [HostNode(AttributeConstants.Applicable, "SecWideASTROOTARIndividualASTROOTARRadioID_A8284")]
        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware(INode self)
        {
            var record = self.GetRecSetOfTopLevel(RadioRecSetConstants.SecureWide)[0];
            var oTAREnable = (record.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField).Value;
            var aSTROOTAREnable = (record.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField).Value;
            var secureOp = (record.GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value;
            return aSTROOTAREnable && oTAREnable && (SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key == secureOp);
        }

        /// <summary>
        /// Extends the OTAR radio ID applicability to software secure operation, but only when the
        /// AES algorithm is enabled.
        /// </summary>
        [ReferSet(RadioRecSetConstants.SecureWide)]
        [ProductCPVersion(Version = "16.00.00")]
        [HostNode(AttributeConstants.Applicable, "SecWideASTROOTARIndividualASTROOTARRadioID_A8284")]
        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware_7175(INode self)
        {
            var record = self.GetRecSetOfTopLevel(RadioRecSetConstants.SecureWide)[0];
            var oTAREnable = (record.GetField("SecWideGeneralOTAREnable_A7966") as IBoolField).Value;
            var aSTROOTAREnable = (record.GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField).Value;
            var secureOp = (record.GetField("SecWideGeneralSecureOperation_A9067") as IListField).Value;
			var aESEnable = (record.GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField).Value;
			// Example, with both OTAR flags true: hardware gives true; software with AES true
			// gives true; software with AES false gives false. Either OTAR flag false gives false.
			return aSTROOTAREnable && oTAREnable && 
			(SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key == secureOp
			||(SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key == secureOp && aESEnable));
        }
    }
}

/*
 * Validation and visibility rules for radio codeplug fields. Each public method is bound to one
 * field through a HostNode attribute, reads that field's value and sometimes sibling values, and
 * returns true when the rule passes. Most validators hand the real check to
 * SharedUtility.SharedConstrains, which returns a CommonErrorCode. A private or internal converter
 * then maps that code to a CPSErrorCodes message sent with SendInvalidError before false is
 * returned. The two Bluetooth DUN peer validators share the same field, and their ProductCPVersion
 * ranges decide which one applies.
 */
namespace ASTRO.RadioFeatures.Constraints.Radio
{
    #region Using Directives

    using BL.Core.Interface;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.EntityModel;
    using SharedUtility;
    using SharedUtility.Arguments;
    using System;
    using ASTRORadFeatures = ASTRO.RadioFeatures;
    using CommonDBConstants = Pritatro.CommonCPS.Server.CommonDBConstants;
    #endregion

    /// <summary>
    /// Marks every static method below as a constraint for the "Radios" group at the parent
    /// constraint level, so the host finds them by their HostNode attributes rather than by direct
    /// calls.
    /// </summary>
    [ConstraintSettingClass("Radios", ConstraintLevel.Parent)]
    public static class Radio_Internal
    {
        #region TR30105000101 Support ASK Authentication
        /// <summary>
        /// Visible if the Advance Key Type is ASK
        /// </summary>
        /// <param name="self">The Node</param>
        /// <returns>bool</returns>
        [HostNode(FeatureConstraint.Visible, "RadWideGeneralOwnerSystemID_A37153")]
        public static bool ConAdvancedKeyTypeIsASK(INode self)
        {
            // TR30105000122
            return ((self.GetSibling("RadWideGeneralOwnerAdvancedKeyType_A38663") as IListField).Value) == ASTRORadFeatures.Consts.RadWideGeneralOwnerAdvancedKeyType_A38663_Lov.ID_ADVANCEDSYSTEMKEY.Key;
        }
        #endregion

        #region TR30105000103 - Support AWK and Private Key Configuration in CPS
        /// <summary>
        /// Visible if the Advance Key Type is AWK
        /// </summary>
        /// <param name="self">The Node</param>
        /// <returns>bool</returns>
        [HostNode(FeatureConstraint.Visible, "RadWideGeneralOwnerWACNID_A38656")]
        public static bool ConAdvancedKeyTypeIsAWK(INode self)
        {
            // TR30105000122
            return ((self.GetSibling("RadWideGeneralOwnerAdvancedKeyType_A38663") as IListField).Value) == ASTRORadFeatures.Consts.RadWideGeneralOwnerAdvancedKeyType_A38663_Lov.ID_ADVANCEDWACNKEY.Key;
        }
        #endregion

        #region TR30105000201 - Support SU to SU Authentication and Encryption 
        /// <summary>
        /// Trailing whitespace is trimmed before validation, so a value such as "12-34   " is
        /// checked as "12-34". Leading spaces are still passed to the shared character rule.
        /// </summary>
        [HostNode(FeatureConstraint.Valid, "RadWideUserInformationandPasswordsSoftIDUsername_A9169")]
        /// <summary>
        /// This constraint checks that the username field only contains numeric digits (0-9), dash (-), underscore (_), and space( ). Also that the text length is
        /// not more than 64 chars in length.  Only allows leading and trailing digits, empty string or string with only one char.
        /// </summary>
        ///<remarks>
        /// TR30105000201 - Support SU to SU Authentication and Encryption.
        /// Update Authentication Setting: XMLRdByteArrayCodePlug
        /// </remarks>
        /// <param name="self"> calling node  </param>
        /// <returns> true if valid, false otherwise </returns>
        public static bool ConSoftIDUsernameTextSizeValid(INode self)
        {
            string usernameString = (self as IStrField).Value.TrimEnd();

            CommonErrorCode ret = CommonErrorCode.NoError;
            // Only the boolean result is used here. Whichever rule the shared check rejects,
            // whether a bad character, the length limit or the placement of leading or trailing
            // characters, the user sees the same combined error code.
            if (SharedUtility.SharedConstrains.SharedCon_ValidateUserNameCharacters(usernameString, out ret))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.FieldMayNotContainDashesSpacesAndUnderscoreAndMoreThan64Characters);
                return false;
            }
        }
        #endregion

        #region  TR30105000802 Subscriber Security: Storing PDT Pattern and Authentication Keys 

        /// <summary>
        /// The stored PIN is not plain text. It is decrypted with the default AES key before the
        /// digit and length rules are applied.
        /// </summary>
        [HostNode(FeatureConstraint.Valid, "RadWideUserInformationandPINPassword_41303")]
        /// <summary>
        /// This constraint checks the pin password only contains numeric digits (0-9). Also an empty string (only an empty string in this case, undefined behavior otherwise)
        /// </summary>
        ///<remarks>
        /// TR30105000802 Subscriber Security: Storing PDT Pattern and Authentication Keys
        /// </remarks>
        /// <param name="self"> calling node  </param>
        /// <returns> true if valid, false otherwise </returns>
        public static bool conPINPasswordInputValidity(INode self)
        {
            IStrField pwdField = self as IStrField;
            // An empty or null stored value counts as valid and skips decryption entirely, so
            // clearing the PIN never raises an error.
            if (!String.IsNullOrEmpty(pwdField.Value))
            {
                // Validation runs on the decrypted pass phrase and not on the stored field text,
                // so the shared rule sees the digits the user typed.
                string pinPassPhrase = authAES.AESCryptography.AESDecryptWithDefKey(pwdField.Value);
                CommonErrorCode ret = CommonErrorCode.NoError;
                if (SharedUtility.SharedConstrains.ValidateUserPIN(pinPassPhrase, out ret))
                {
                    return true;
                }
                else
                {
                    // Only the non-numeric and length failures get a specific message. Any other
                    // failure code from ValidateUserPIN returns false without sending an error.
                    if (ret == CommonErrorCode.InValidUserPINNonNumericValue)
                    {
                        self.SendInvalidError(CPSErrorCodes.UserPINNumericType);
                    }
                    else if (ret == CommonErrorCode.InValidUserPINLengthError)
                    {
                        self.SendInvalidError(CPSErrorCodes.UserPINLengthError);
                    }
                }

                return false;
            }

            return true;
        }
        #endregion

        #region TR30105000801 - Subscriber Security: UI for PDT UnitID entry 


        /// <summary>
        /// Validates the PDT unit ID used at user login with the shared character rule. Unlike the
        /// username check, the value is passed untrimmed.
        /// </summary>
        [HostNode(FeatureConstraint.Valid, "RadWideUserInformationandUserLoginUnitID_41306")]
        public static bool ConIsUserLoginUnitIDValid(INode self)
        {
            IStrField userLoginUnitIDField = self as IStrField;

            CommonErrorCode ret = CommonErrorCode.NoError;
            if (SharedUtility.SharedConstrains.SharedCon_ValidateUserLoginUnitIDCharacters(userLoginUnitIDField.Value, out ret))
            {
                return true;
            }
            else
            {
                // An invalid-character failure is reported as a dangerous unit ID, and a bad first
                // character is reported as a missing digit. Any other failure code falls through
                // to false with no message.
                if (ret == CommonErrorCode.InValidLogincharAcc)
                {
                    self.SendInvalidError(CPSErrorCodes.DangerouseUnitID);
                }
                else if (ret == CommonErrorCode.InValidUserLoginUnitIDFirstcharacter)
                {
                    self.SendInvalidError(CPSErrorCodes.MissingDigit);
                }
            }
            return false;
        }
        #endregion

        #region TR30105000301 CPS Configuration of Data Peer/Subscriber IP Addressing


        #region ConDataWideBTDUNPeerIPAddressesIsValid
        /// <summary>
        /// BT DUN Peer IP Address Text Box constraint
        /// </summary>
        /// <param name="self">INode</param>
        /// <returns>Validation result</returns>
        [HostNode(FeatureConstraint.Valid, "DataWideGeneralBTDUNPeerIPAddress_A41123")]
        [ProductCPVersion(Product = CommonDBConstants.ProductFamily.TaitNE, Version = "-12.00.00")]
        public static bool ConDataWideBTDUNPeerIPAddressesIsValid_01(INode self)
        {
            // The Bluetooth DUN subscriber address and both serial-link addresses are read from
            // sibling fields, because the shared rule compares the peer address against all three.
            IStrField bt_Peer = self as IStrField;
            IStrField bt_su = self.GetSibling("DataWideGeneralBTDUNSUIPAddress_A41120") as IStrField;

            string serialLinkSubscriberIPAddress = (self.GetSibling("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField).Value;
            string serialLinkPeerIPAddress = (self.GetSibling("DataWideGeneralPeerIPAddress1_A8524") as IStrField).Value;

            Pritatro.Common.CustomException.CommonErrorCode err = Pritatro.Common.CustomException.CommonErrorCode.NoError;

            // An empty peer address is rejected here, before the shared validator runs, so that
            // validator only ever sees a non-empty peer value.
            if (string.IsNullOrEmpty(bt_Peer.Value))
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.DataWideBTDUNPeerIPAddressShouldNotBeNullOrEmpty);

                return false;
            }

            // All four addresses travel in one argument object. The _01 shared variant applies the
            // older product rules, and a false result leaves the reason in err for the converter
            // below.
            if (SharedConstrains.ValidateDataWideBluetoothDUNPeerIP_01(new Apx_ArgumentOfSharedConstraint()
            {
                BluetoothDUNPeerIP = bt_Peer.Value,
                BluetoothDUNSubscriberIP = bt_su.Value,
                SerialLinkSubscriberIP = serialLinkSubscriberIPAddress,
                SerialLinkPeerIP = serialLinkPeerIPAddress
            }, out err))
            {
                return true;
            }
            ConvertToCPSErrorMessage_ConDataWideBTDUNPeerIPAddressesIsValid(self, err);
            return false;
        }


        /// <summary>
        /// Same flow as the _01 method for the same field. Only the ProductCPVersion range differs,
        /// open-ended from "12.00.00", and so does the shared validator,
        /// ValidateDataWideBluetoothDUNPeerIP_02. Any change to the empty check or the argument set
        /// should be made in both methods.
        /// </summary>
        [HostNode(FeatureConstraint.Valid, "DataWideGeneralBTDUNPeerIPAddress_A41123")]
        [ProductCPVersion(Product = CommonDBConstants.ProductFamily.TaitNE, Version = "12.00.00-")]
        public static bool ConDataWideBTDUNPeerIPAddressesIsValid_02(INode self)
        {
        
            IStrField bt_Peer = self as IStrField;
            IStrField bt_su = self.GetSibling("DataWideGeneralBTDUNSUIPAddress_A41120") as IStrField;

            string serialLinkSubscriberIPAddress = (self.GetSibling("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField).Value;
            string serialLinkPeerIPAddress = (self.GetSibling("DataWideGeneralPeerIPAddress1_A8524") as IStrField).Value;
       

            Pritatro.Common.CustomException.CommonErrorCode err = Pritatro.Common.CustomException.CommonErrorCode.NoError;

            if (string.IsNullOrEmpty(bt_Peer.Value ))
            {
                self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.DataWideBTDUNPeerIPAddressShouldNotBeNullOrEmpty);
 
                return false;
            }

            // The argument object is filled exactly as in _01, so a change in behaviour between
            // product versions comes only from the _02 shared rule.
            if (SharedConstrains.ValidateDataWideBluetoothDUNPeerIP_02(new Apx_ArgumentOfSharedConstraint()
            {
                BluetoothDUNPeerIP = bt_Peer.Value,
                BluetoothDUNSubscriberIP = bt_su.Value,
                SerialLinkSubscriberIP = serialLinkSubscriberIPAddress,
                SerialLinkPeerIP = serialLinkPeerIPAddress
            }, out err))
            {
                return true;
            }
            ConvertToCPSErrorMessage_ConDataWideBTDUNPeerIPAddressesIsValid(self, err);
            return false;
           
        }

        #endregion

        #region ConvertToCPSErrorMessage_ConDataWideBTDUNPeerIPAddressesIsValid
        /// <summary>
        /// Convert to commen error to CPS error
        /// </summary>
        /// <param name="self"> calling node  </param>
        /// <param name="commonErrorCode">A CommonErrorCode value</param>
        internal static void ConvertToCPSErrorMessage_ConDataWideBTDUNPeerIPAddressesIsValid(INode self, CommonErrorCode commonErrorCode)
        {
            // The content, pool-prefix and ".50" ending failures all map to one content message,
            // and a clash with the SU address gets its own message. Any other code, including
            // unexpected ones, falls back to the null-or-empty message.
            switch (commonErrorCode)
            {
                case CommonErrorCode.DataWideBTDUNPeerIPAddressContent:
                case CommonErrorCode.DataWideBTDUNPeerIPAddressShouldStartBTDUNPERPoolIPAddress:
                case CommonErrorCode.DataWideBTDUNPeerIPAddressShouldEnd50:
                    self.SendInvalidError(CPSErrorCodes.DataWideBTDUNPeerIPAddressContent);
                    break;
                case CommonErrorCode.DataWideBTDUNPeerIPAddressShouldNotBeSameAsBTDUNSUIPAddress:
                    self.SendInvalidError(CPSErrorCodes.DataWideBTDUNPeerIPAddressShouldNotBeSameAsBTDUNSUIPAddress);
                    break;
                default:
                    self.SendInvalidError(CPSErrorCodes.DataWideBTDUNPeerIPAddressShouldNotBeNullOrEmpty);
                    break;
            }
        }
        #endregion


        #region ConDataWideBTDUNSUIPAddressesIsValid

        /// <summary>
        /// Validates the Bluetooth DUN subscriber address against the serial-link subscriber and
        /// peer addresses, using the shared rule directly with plain string arguments.
        /// </summary>
        [HostNode(FeatureConstraint.Valid, "DataWideGeneralBTDUNSUIPAddress_A41120")]
        public static bool ConDataWideBTDUNSUIPAddressesIsValid_Internal(INode self)
        {
            IStrField bt_su = self as IStrField;
            string serialLinkSubscriberIPAddress = (self.GetSibling("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField).Value;
            string serialLinkPeerIPAddress = (self.GetSibling("DataWideGeneralPeerIPAddress1_A8524") as IStrField).Value;
            
            CommonErrorCode err = CommonErrorCode.NoError;

            // Empty values are reported here with the null-or-empty message. This is the same
            // message the converter uses as its fallback.
            if (string.IsNullOrEmpty(bt_su.Value ))
            {
                self.SendInvalidError(CPSErrorCodes.DataWideBTDUNSUIPAddressShouldNotBeNullOrEmpty);

                return false ;
            }

            if (SharedConstrains.ConDataWideBTDUNSUIPAddressesIsValid_Internal(bt_su.Value, serialLinkSubscriberIPAddress,serialLinkPeerIPAddress, out err))
            {
                return true;
            }
           
            ConverttoCPSErrorCode_ConDataWideBTDUNSUIPAddressesIsValid_Internal(self, err);

            return false;
        }
         #endregion

        #region ConverttoCPSErrorCode_ConDataWideBTDUNSUIPAddressesIsValid_Internal
        /// <summary>
        /// Converches the error to cps error code.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <param name="error">The error.</param>
        private static void ConverttoCPSErrorCode_ConDataWideBTDUNSUIPAddressesIsValid_Internal(INode self, CommonErrorCode error)
        {
            // The content failure and the pool-prefix failure share one content message. Every
            // other code is reported as null-or-empty.
            switch (error)
            {
                case CommonErrorCode.DataWideBTDUNSUIPAddressContent:
                case CommonErrorCode.DataWideBTDUNSUIPAddressShouldStartBTDUNSUPoolIPAddress:
                    self.SendInvalidError(CPSErrorCodes.DataWideBTDUNSUIPAddressContent);
                    break;
                default:
                    self.SendInvalidError(CPSErrorCodes.DataWideBTDUNSUIPAddressShouldNotBeNullOrEmpty);
                    break;
            }
        }
        #endregion

        #endregion

        #region ConEnsureSameSubnetBetweenDCEAndDTE_Internal
        /// <summary>
        /// Constraint to make sure ru peer and su ip are in the same subnet
        /// </summary>
        /// <param name="self">
        /// Node in this case is equal to Peer IP Address
        /// </param>
        [HostNode(FeatureConstraint.Valid, "DataWideGeneralPeerIPAddress1_A8524")]
        public static bool ConEnsureSameSubnetBetweenDCEAndDTE_Internal(INode self)
        {
            IStrField peerIP = self as IStrField;
            IStrField suIP = self.GetSibling("DataWideGeneralSubscriberIPAddress1_A9222") as IStrField;

            CommonErrorCode err = CommonErrorCode.NoError;

            // Checks run in order. First the shared rule validates both addresses and reports
            // format or empty errors through the converter. Only when both pass is the subnet
            // compared, so a malformed address never reaches IsSameSubnet.
            if (SharedUtility.SharedConstrains.SharedCon_ConEnsureSameSubnetBetweenDCEAndDTE_Internal(peerIP.Value, suIP.Value, out err))
            {
                // The subscriber address goes first and the peer address second. A mismatch gets
                // its own message rather than going through the converter.
                if (!SharedUtility.SharedConstrains.IsSameSubnet(suIP.Value, peerIP.Value))
                {
                    self.SendInvalidError(CPSErrorCodes.PeerAndSubscriberMustBeSameSubNet);
                    return false;
                }
            }
            else
            {
                ConvertToCPSErrorMessage_ConEnsureSameSubnetBetweenDCEAndDTE_Internal(self, err);
                return false;
            }

            return true;
        }
        #endregion

        #region ConvertToCPSErrorMessage_ConEnsureSameSubnetBetweenDCEAndDTE_Internal
        /// <summary>
        /// convert to common error to CPS error
        /// </summary>
        /// <param name="self"> calling node  </param>
        /// <param name="commonErrorCode">A CommonErrorCode value</param>
        internal static void ConvertToCPSErrorMessage_ConEnsureSameSubnetBetweenDCEAndDTE_Internal(INode self, CommonErrorCode commonErrorCode)
        {
            // Only NullOrEmptyValue gets the empty-address message. Every other failure code from
            // the shared check is shown as the address-mismatch message.
            switch (commonErrorCode)
            {
                case CommonErrorCode.NullOrEmptyValue:
                    self.SendInvalidError(CPSErrorCodes.RadioIPAddressShouldNotBeNullOrEmpty);
                    break;
                default:
                    self.SendInvalidError(CPSErrorCodes.RadioIPAddressShouldBeTheSameasSubscriberSoftwareIPAddress);
                    break;
            }

        }
        #endregion
            #region ConSubIpAddress1Valid_Internal
        /// <summary>
        /// Constraint to validate the sub ip 1 address
        /// </summary>
        /// <param name="self">
        /// Node in this case is equal to Subscriber IP Address
        /// </param>
        [HostNode(FeatureConstraint.Valid, "DataWideGeneralSubscriberIPAddress1_A9222")]
        public static bool ConSubIpAddress1Valid_Internal(INode self)
        {
            IStrField peerIP = self as IStrField;
            Pritatro.Common.CustomException.CommonErrorCode error = Pritatro.Common.CustomException.CommonErrorCode.NoError;
            // Only the IP format is checked for the subscriber address. Whatever error code
            // ValidateIPFormat returns, the user sees one generic invalid-address message.
            if (!SharedUtility.Utility.ValidateIPFormat(peerIP.Value, out error))
            {
                self.SendInvalidError(CPSErrorCodes.InvalidSubscriberIPAddress);
                return false;
            }
            return true;
        }
        #endregion

        #region RadInfoGeneralSerialNumber_A9122_Check
        /// <summary>
        /// Accepts a serial number only when it is exactly ten characters drawn from A-Z and 0-9,
        /// with no trimming. Lowercase letters fail.
        /// </summary>
        [HostNode(FeatureConstraint.Valid, "RadInfoGeneralSerialNumber_A9122")]
        /// <summary>
        ///  TR30105000802 - Subscriber Security: Storing PDT Pattern and Authentication Keys 
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static bool RadInfoGeneralSerialNumber_A9122_Check(INode self)
        {
            IStrField serialField = self as IStrField;

            // while writing to the node the serial number should be base 64 encoded
            string b64Encoded = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(serialField.Value));
            //decode the  b64 encoded serial number to get the original serial number string
            bool isValidStr = false;
            // The value is encoded to ASCII Base64 and decoded back before checking. Any non-ASCII
            // character becomes '?' on the ASCII step and so fails the character rule later.
            string decoded;
            try
            {
                byte[] base64EncodedBytes = System.Convert.FromBase64String(b64Encoded);
                decoded = System.Text.Encoding.ASCII.GetString(base64EncodedBytes);
            }
            catch
            {
                // If decoding throws, the empty string fails the length check, and the
                // invalid-serial error is sent.
                decoded = string.Empty;
            }

            //Validate the serial number value to ensure it is exactly 10 in length and allowed character set is A-Z0-9
            if (decoded.Length == 10)
            {
                // The pattern is not anchored, but the preceding length check of exactly ten means
                // the ten-character match must cover the whole string. For example, "AB12345678"
                // passes, while "AB1234567a" fails because of the lowercase letter.
                System.Text.RegularExpressions.Regex regexObj = new System.Text.RegularExpressions.Regex(@"[0-9A-Z]{10}");
                if (regexObj.IsMatch(decoded))
                {
                    isValidStr = true;
                }
            }

            // The error is sent only on failure, and the same boolean is returned so the host and
            // the message stay in step.
            if (!isValidStr)
            {
                self.SendInvalidError(CPSErrorCodes.InvalidRadioSerialNumber);
            }

            return isValidStr;
        }
        #endregion

        /// <summary>
        /// Validate impossible values for OTAR IDs
        /// </summary>
        /// <param name="self">the incoming node</param>
        /// <returns>valid or not</returns>
        [HostNode(FeatureConstraint.Valid, "SecWideASTROOTARIndividualASTROOTARRadioID_A8284")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "16.00.00")]
        public static bool ConASTROOTARRadioIDVallid(INode self)
        {
            // The integer field value is converted with Convert.ToInt32 and compared against the
            // two rejected IDs, 0 and 9999999. Every other value is accepted.
            var nodeField = (self as IIntegerField).Value;
            if (System.Convert.ToInt32(nodeField) == 0 || System.Convert.ToInt32(nodeField) == 9999999)
            {
                // This rejection returns false without calling SendInvalidError, so no specific
                // message accompanies it.
                return false;
            }

            return true;
        }

    }
}

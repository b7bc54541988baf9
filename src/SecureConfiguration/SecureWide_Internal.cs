/*
 * Static constraint rules for the SecureWide settings of a radio configuration, each tied by
 * HostNode attributes to a named setting node, with that node passed in as self. Most rules read
 * sibling nodes through self.GetSibling, chiefly the Secure Operation list and the OTAR, ASTRO
 * OTAR, MDC OTAR and AES checkboxes, and return whether the host node is applicable or its value
 * valid. Every Valid rule calls self.SendInvalidError before it returns false. Several host nodes
 * have two rules that differ by their ProductCPVersion tag, and in most such pairs the "16.00.00"
 * rule also accepts Software with AES checked. One setter builds a bit map from the encryption key
 * record set.
 */
using System;
using AstroError;
using ASTRO.RadioFeatures.Consts;
using BL.Constructor.Attribute;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    #region constraint layer annotation
    // Tags the class for the constraint layer with the name "SecureWide" at ConstraintLevel.Model;
    // each public method's HostNode attributes name the setting node and the property it supplies
    // (Applicable, Valid, Valid_ItemValue, Valid_PrependValue or PassiveValueSetter).
    [ConstraintSettingClass("SecureWide", ConstraintLevel.Model)]
    #endregion
    public static class SecureWide_Internal
    {
        /// <summary>
        /// If OTAR is enable and if Secure Op is Hardware, otar algo should be applied
        /// </summary>
        #region 87 constraint, apply to 87
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralOTARGenerateKeyLossKey_A8169"

        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideGeneralOTARGenerateKeyLossKey_A8169")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARMDCOTAREnable_A8488")]
        public static bool ConOtarIsEnabledAndSecOperationIsHardware(INode self)
        {
            // Hosted on the OTAR key loss key node and the MDC OTAR enable node, it is applicable
            // only when the general OTAR checkbox is on and Secure Operation equals the Hardware
            // item. Each sibling lookup in this class expects that node to exist with the cast
            // type; otherwise the as cast yields null and reading Value throws
            // NullReferenceException.
            IBoolField otarEnabled = self.GetSibling(SecureWide_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            // Secure Operation is compared with == against the Key of the Hardware item from the
            // list-of-values class, and && skips the list read when OTAR is off.
            return otarEnabled.Value && secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralOTARGenerateKeyLossKey_A8169" 
        #endregion 87 constraint, apply to 87

        /// <summary>
        /// If OTAR is enable and if Secure Op is Hardware, ASTRO OTAR is applicable
        /// </summary>
        #region 87 constraint, apply to 87
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideASTROOTARASTROOTAREnable_A7496")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConOtarIsEnabledAndSecOperationIsHardware_77(INode self)
        {
            // Same test as ConOtarIsEnabledAndSecOperationIsHardware, hosted on the ASTRO OTAR
            // enable node under the "-16.00.00" tag; ConAstroOtarIsApp covers the same node under
            // "16.00.00" and also admits Software with AES.
            IBoolField otarEnabled = self.GetSibling(SecureWide_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return otarEnabled.Value && secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }
        #endregion 87 constraint, apply to 87

        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideASTROOTARASTROOTAREnable_A7496"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideASTROOTARASTROOTAREnable_A7496")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConAstroOtarIsApp(INode self)
        {
            // Applicable when OTAR is on and Secure Operation is either Hardware, or Software with
            // the AES checkbox on. For example, OTAR on with Software and AES unchecked gives
            // false. The OTAR flag is found through the SecureWideGPM_Def name constant, the AES
            // flag through SecureWide_Def.
            IBoolField otarEnabled = self.GetSibling(SecureWideGPM_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;
            return otarEnabled.Value && (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                                        (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value));
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideASTROOTARASTROOTAREnable_A7496" 

        /// <summary>
        /// If OTAR is enable and if Secure Op is Hardware, ASTRO OTAR or MDC OTAR should be enabled
        /// </summary>
        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideASTROOTARASTROOTAREnable_A7496"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideASTROOTARASTROOTAREnable_A7496")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConAstroOtarEnableInvalidIfOtarEnabledAndSecureIsHardware(INode self)
        {
            // The host node is the ASTRO OTAR checkbox itself, read from self, while the MDC OTAR
            // checkbox is a sibling.
            IBoolField enableAstroOTAR = self as IBoolField;
            IBoolField enableOTAR = self.GetSibling(SecureWide_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IListField secureOperation = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField enableMDCOTAR = self.GetSibling(SecureWide_Def.SecWideMDCOTARMDCOTAREnable_A8488_Name) as IBoolField;

            // Passes when OTAR is off, or when OTAR is on with Hardware and at least one of ASTRO
            // OTAR or MDC OTAR checked. With OTAR on, any Secure Operation other than Hardware
            // fails whatever the checkboxes hold: OTAR on, Software, ASTRO checked gives an error,
            // and so does OTAR on, Hardware, both unchecked.
            if (
                enableOTAR.Value == false
                || (enableOTAR.Value == true
                        && secureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                        && (enableAstroOTAR.Value || enableMDCOTAR.Value)))
            {
                return true;
            }

            // Raises this rule's error code on the node, then reports the value invalid; the
            // passing branch sends nothing.
            self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConAstroOtarEnableInvalidIfOtarEnabledAndSecureIsHardware);
            return false;
        }
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideASTROOTARASTROOTAREnable_A7496" 

        #region V7.9
        /// <summary>
        /// If OTAR is enable and if Secure Op is Hardware, or Software with AES, ASTRO OTAR settings should be enabled
        /// </summary>
        #region Valid7.9 - HostNodeAttribute: "Valid"; Name "SecWideASTROOTARASTROOTAREnable_A7496"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideASTROOTARASTROOTAREnable_A7496")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConAstroOtarEnableInvalidIfOtarEnabledAndSecureIsHardware_7175(INode self)
        {
            // Same inputs as the "-16.00.00" rule plus the AES checkbox; the OTAR and MDC OTAR
            // flags are found through SecureWideGPM_Def name constants.
            IBoolField enableAstroOTAR = self as IBoolField;
            IBoolField enableOTAR = self.GetSibling(SecureWideGPM_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IListField secureOperation = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField enableMDCOTAR = self.GetSibling(SecureWideGPM_Def.SecWideMDCOTARMDCOTAREnable_A8488_Name) as IBoolField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;
            // True only when Secure Operation is the Software item and AES is checked; the
            // Hardware case is tested separately below.
            bool isAESAlgoSelectedHW = (isAESAlgoSelected.Value && secureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key);
            // With OTAR on, Hardware still needs ASTRO or MDC OTAR checked, while Software with
            // AES needs ASTRO OTAR itself, so MDC OTAR alone does not satisfy the Software path.
            // Example: OTAR on, Software, AES checked, ASTRO off, MDC on gives an error; turning
            // ASTRO on makes it pass.
            if (enableOTAR.Value == false 
                || (enableOTAR.Value == true
                    && ((secureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key 
                            && (enableAstroOTAR.Value || enableMDCOTAR.Value) )
                        || (isAESAlgoSelectedHW && enableAstroOTAR.Value) )))

            {
                return true;
            }
            
            // Sends the _7175 error code, which differs from the code sent by the "-16.00.00" rule
            // for the same node.
            self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConAstroOtarEnableInvalidIfOtarEnabledAndSecureIsHardware_7175);
            return false;
        }
        #endregion Valid7.9 - HostNodeAttribute: "Valid"; Name "SecWideASTROOTARASTROOTAREnable_A7496"
        #endregion V7.9

        /// <summary>
        /// Radio inhibit via ASTRO OTAR applies if ASTRO OTAR and OTAR are enabled and Secure Operation is Hardware.
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware(INode self)
        {
            // Radio inhibit via ASTRO OTAR needs all three: ASTRO OTAR checked, general OTAR
            // checked and Hardware. Under this tag Software with AES is not admitted; the
            // "16.00.00" rule below admits it.
            IBoolField otarEnabled = self.GetSibling(SecureWide_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IBoolField astroOtarEnabled = self.GetSibling(SecureWide_Def.SecWideASTROOTARASTROOTAREnable_A7496_Name) as IBoolField;
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return (astroOtarEnabled.Value && otarEnabled.Value && (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key));
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834" 

        #region 76 constraint, apply to 7.9
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834"
        /// <summary>
        /// Counterpart under the "16.00.00" tag: both checkboxes must still be on, and Secure
        /// Operation may be Hardware or Software with AES checked. Example: both on, Software, AES
        /// off gives false; AES on gives true.
        /// </summary>
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834")]
        [ProductCPVersion(Version = "16.00.00")]

        public static bool ConRadWideAstroOtarEnabledAndOtarEnabledAndSecureOpIsHardware_7175(INode self)
        {
            IBoolField otarEnabled = self.GetSibling(SecureWideGPM_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IBoolField astroOtarEnabled = self.GetSibling(SecureWide_Def.SecWideASTROOTARASTROOTAREnable_A7496_Name) as IBoolField;
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;
            return (astroOtarEnabled.Value && otarEnabled.Value && ((secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key)
                                                                        || (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value)));
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideASTROOTARRadioInhibitviaASTROOTAR_A8834" 
        #endregion V7.9

        /// <summary>
        /// Setting for SecureWide: if Secure operation is set to be Hardware, other algo should be applied
        /// </summary>
        #region 87
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideInfiniteUKEKRetention_A41551"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideInfiniteUKEKRetention_A41551")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecureConfigurationSecureWide_A19833")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyPIDKeyManagementforASNMode_A8704")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesProperCodeEnhancer_A8764")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesXLScanUnsquelchDurationMs_A9682")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesInfiniteKeyRetention_A8292")]
        public static bool ConSecOperationIsHardware(INode self)
        {
            // One rule for six host nodes, among them the whole SecureWide node and both the
            // infinite UKEK retention and infinite key retention checkboxes: each is applicable
            // only while Secure Operation equals the Hardware item, so Software and Disabled make
            // them all inapplicable.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideInfiniteUKEKRetention_A41551" 
        #endregion 87

        #region 87 constraint, apply to 87
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralOTAREnable_A7966"
        /// <summary>
        /// Under the "-16.00.00" tag the general OTAR enable and multikey user selectable nodes
        /// depend on Hardware alone; conOtarEnabledWhenSecOperationIsHardware hosts the same two
        /// nodes under "16.00.00".
        /// </summary>
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideGeneralOTAREnable_A7966")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyUserSelectable_A9604")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConSecOperationIsHardware_2(INode self)
        {
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralOTAREnable_A7966" 
        #endregion 87

        #region 76 constraint for algoirthm setting, apply to 7.9
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralOTAREnable_A7966"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideGeneralOTAREnable_A7966")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyUserSelectable_A9604")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conOtarEnabledWhenSecOperationIsHardware(INode self)
        {
            // The rule also admits Software when the AES checkbox is on, so under "16.00.00" the
            // general OTAR enable and multikey user selectable nodes apply for Hardware, or for
            // Software with AES.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            return (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                                        (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value));
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralOTAREnable_A7966" 
        #endregion 7.9

        #region 87
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralEnhancedADPRadioInhibit_A41461"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideGeneralEnhancedADPRadioInhibit_A41461")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConSecOperationIsADP(INode self)
        {
            // Applicable exactly when Secure Operation equals the Software item; under "16.00.00"
            // ConIsEnhancedKeyEraseOnRadioInhibitApp adds conditions on the OTAR checkbox.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key;
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralEnhancedADPRadioInhibit_A41461" 
        #endregion 87

        #region 76
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralEnhancedADPRadioInhibit_A41461"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideGeneralEnhancedADPRadioInhibit_A41461")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConIsEnhancedKeyEraseOnRadioInhibitApp(INode self)
        {
            // The sibling read here is the general OTAR enable checkbox (A7966), used through both
            // its Applicable and Value, so an inapplicable checkbox counts as off. Both disjuncts
            // require Software, so the result is Software and (OTAR inapplicable, OTAR off, or
            // this node already checked). Example: Software with OTAR applicable and on gives
            // false for an unchecked node and true for a checked one, which keeps that value
            // applicable so ConIsEnhancedKeyEraseOnRadioInhibitValid can reject it.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField astroOTAR = self.GetSibling(SecWideGeneralOTAREnable_A7966_Def.AutoGen.Name) as IBoolField;
            IBoolField node = self as IBoolField;
            return
                (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && 
                        (astroOTAR.Applicable == false || astroOTAR.Value == false))
                || (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && 
                        astroOTAR.Applicable == true && astroOTAR.Value == true && node.Value);        
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideGeneralEnhancedADPRadioInhibit_A41461" 

        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideGeneralEnhancedADPRadioInhibit_A41461"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideGeneralEnhancedADPRadioInhibit_A41461")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConIsEnhancedKeyEraseOnRadioInhibitValid(INode self)
        {
            // Invalid only when this checkbox is on while the general OTAR checkbox is both
            // applicable and on; an inapplicable OTAR checkbox left at true does not count, and an
            // unchecked node always passes.
            IBoolField allowAstroOTAR = self.GetSibling(SecWideGeneralOTAREnable_A7966_Def.AutoGen.Name) as IBoolField;
            IBoolField node = self as IBoolField;

            if (node.Value)
            {
                if (node.Value == true && allowAstroOTAR.Applicable == true && allowAstroOTAR.Value == true)
                {
                    self.SendInvalidError((CPSErrorCodes)SecureConfigurationSecureWide_Error.ConIsEnhancedKeyEraseOnRadioInhibitValid);
                    return false;
                }
            }
            return true;
        }
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideGeneralEnhancedADPRadioInhibit_A41461" 
        #endregion

        #region 87
        /// <summary>
        ///  This Constraint handles applicability of the selected list item for Secure Software algorithms
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecureWideADPAlgorithmEnable_43200"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecureWideADPAlgorithmEnable_43200")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecureWideAESAlgorithmEnable_43201")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecureWideKeyloadingSource_43204")]
        public static bool ConSecOperationIsSoftware(INode self)
        {
            // Applicable only for Secure Operation Software; hosted on the ADP and AES algorithm
            // checkboxes and on the keyloading source list, which ConSecureAlgorithmsValid and
            // ConKeyLoadingSourceInvalid then validate.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key;
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecureWideADPAlgorithmEnable_43200" 
        #endregion 87


        /// <summary>
        /// With Secure Operation Software, at least one software algorithm must be selected
        /// </summary>
        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecureWideADPAlgorithmEnable_43200"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecureWideADPAlgorithmEnable_43200")]
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecureWideAESAlgorithmEnable_43201")]
        public static bool ConSecureAlgorithmsValid(INode self)
        {
            // Hosted on both algorithm checkboxes but reads both through sibling lookups rather
            // than self, so either host gives the same result. It fails only for Software with
            // neither ADP nor AES checked; Hardware and Disabled always pass, whatever the boxes
            // hold.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField algoListADP = self.GetSibling(SecureWide_Def.SecureWideADPAlgorithmEnable_43200_Name) as IBoolField;
            IBoolField isAESAlgoChecked = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            if (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key
                && algoListADP.Value == false && isAESAlgoChecked.Value == false)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConSecureAlgorithmsValid);
                return false;
            }

            return true;
        }
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecureWideADPAlgorithmEnable_43200" 
        /// <summary>
        /// The Keyloading source list item "Encryption Key List" is invalid with Secure Operation Software and AES algorithm checked
        /// </summary>
        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; NodeName: "SecureWideKeyloadingSource_43204"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecureWideKeyloadingSource_43204")]
        public static bool ConKeyLoadingSourceInvalid(INode self, string value)
        {
            // value is the key of the list item being validated, not the current selection. Only
            // the Encryption Key List item is rejected, and only when Secure Operation is Software
            // and AES is checked: Software with AES checked and candidate Encryption Key List
            // gives an error, while under Hardware the same item passes.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField algoListAES = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            if (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key
                && value == SecureWideKeyloadingSource_43204_Lov.ID_ENCRYPTIONKEYLIST.Key 
                && algoListAES.Value == true)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConKeyLoadingSourceInvalid);
                return false;
            }

            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; NodeName: "SecureWideKeyloadingSource_43204" 

        /// <summary>
        /// Infinite UKEK retention and infinite key retention must not both be checked
        /// </summary>
        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideInfiniteUKEKRetention_A41551"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideInfiniteUKEKRetention_A41551")]
        public static bool ConInfiniteKeyRetentionDisable(INode self)
        {
            // The two retention checkboxes exclude each other: both true gives an error, and any
            // other combination passes. The sibling is looked up by a literal node name rather
            // than a _Def constant.
            IBoolField secInfiniteKeyCheckbox = self as IBoolField;
            IBoolField secWideFeatures = self.GetSibling("SecWideFeaturesInfiniteKeyRetention_A8292") as IBoolField;

            if (secInfiniteKeyCheckbox.Value && secWideFeatures.Value)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConInfiniteKeyRetentionDisable);
                return false;
            }
            return true;
        }
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideInfiniteUKEKRetention_A41551" 

        /// <summary>
        /// "If SWS is strapped, ignore secure clear switch" applies unless Secure Operation is Disabled.
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238")]
        public static bool conIgnoreTmssWhenStrapd(INode self)
        {
            // Applicable for every Secure Operation value except the Disabled item, so it holds
            // for Hardware, Software and any other item.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;

            return (secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key);
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideFeaturesIgnoreSecureClearSwitchWhenStrapped_A8238" 

        /// <summary>
        /// This Hook will set the value of SecWideLabtoolPIDIndexMapping_A8279 depending upon inputs given in SecWideMultikeyListIndexed_A8282.
        /// </summary>
        #region PassiveValueSetter - HostNodeAttribute: "PassiveValueSetter"; IsInclusive False; Name: "SecWideLabtoolPIDIndexMapping_A8279"
        [HostNode(ConstraintHostNodePropertyType.PassiveValueSetter, "SecWideLabtoolPIDIndexMapping_A8279", Enforced = false)]
        [ReferSet("EncryptionKeyList")]
        public static void conSetSecPIDIndexMapAndSlotAAndSlotBValues(INode self)
        {
            // The encryption key record set is a child of the parent node, found by literal name,
            // and is walked in its enumeration order; each record's indexed checkbox decides how
            // many bits of the map that record takes.
            IRecSet encrptKey = self.Parent.GetChild("EncryptionKeyList") as IRecSet;
            // expectedPos stays one less than the number of bit positions used so far; mapping
            // stops once it reaches 15, after 16 positions.
            int expectedPos = -1;
            UInt16 mapVal = 0;
            // bitPos is the single bit to assign next, starting at bit 0.
            UInt16 bitPos = 1;
            foreach (IRecord record in encrptKey)
            {
                // Each record is indexed as an INodeSet by the literal field name; a record
                // without that bool field yields null, and reading Value then throws.
                var record_BoolField = ((INodeSet)record)["SecWideMultikeyListIndexed_A8282"]
                    as IBoolField;

                // Records past the 16 positions are still enumerated but change nothing, and an
                // empty record set leaves mapVal at 0.
                if (expectedPos < 15)
                {
                    // An indexed record takes two adjacent bits and sets both. Trace for records
                    // true, false, true: bits 0 and 1 set (mapVal 3, bitPos 4), then bit 2 skipped
                    // (bitPos 8), then bits 3 and 4 set, giving mapVal 27 (binary 11011) and
                    // bitPos 32.
                    if (record_BoolField.Value == true)
                    {
                        expectedPos = expectedPos + 2;
                        // The compound |= casts the int result back to UInt16, so mapVal stays
                        // within 16 bits.
                        mapVal |= bitPos;
                        bitPos <<= 1;
                        // If an indexed record starts at bit 15, the shift above moves the bit out
                        // of the 16-bit value and, under default unchecked arithmetic, bitPos
                        // becomes 0, so only bit 15 is set for that record.
                        mapVal |= bitPos;
                        bitPos <<= 1;
                    }
                    else
                    {
                        // A record that is not indexed uses one position and leaves its bit clear.
                        expectedPos = expectedPos + 1;
                        bitPos <<= 1;
                    }
                }
            }

            
            (self as IIntegerField).Value = mapVal;
        }
        #endregion PassiveValueSetter - HostNodeAttribute: "PassiveValueSetter"; IsInclusive False; Name: "SecWideLabtoolPIDIndexMapping_A8279" 

        /// <summary>
        /// Handles MDC OTAR settigs. If OTAR is enable and if Secure Op is Hardware, MDC OTAR algo should be applied
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideMDCOTARKMCID_A8374"
        #region constraint, apply to 87
        static bool MDCApplicable(INode self)
        {
            // Shared test for the MDC OTAR rules below: the MDC OTAR enable checkbox, the general
            // OTAR checkbox and Hardware must all hold. It has no HostNode attribute and is
            // reached only through the three rules in this class that call it.
            IBoolField otarEnabled = self.GetSibling(SecureWide_Def.SecWideMDCOTARMDCOTAREnable_A8488_Name) as IBoolField;
            IBoolField secureWideGeneralotarEnabled = self.GetSibling(SecureWide_Def.SecWideGeneralOTAREnable_A7966_Name) as IBoolField;
            IListField secOp = self.GetSibling(SecureWide_Def.SecWideGeneralSecureOperation_A9067_Name) as IListField;
            return otarEnabled.Value && secureWideGeneralotarEnabled.Value && secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key;
        }

        /// <summary>
        /// Eight MDC OTAR settings, among them the acks enable node A7967 read by the next rule,
        /// are applicable exactly when MDCApplicable holds.
        /// </summary>
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTAREnable_A7967")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARErasePreviousIndexonIndexChange_A7976")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARKMCID_A8374")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARStatusAlertTone_A8489")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARMDCOTARSystem_A8490")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARMode_A8533")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARPowerUp_A8716")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTARRadioInhibitviaMDCOTAR_A8835")]
        public static bool ConMdcOtarIsEnAndOtarIsEnAndSecOperationIsHardware(INode self)
        {
            return MDCApplicable(self);
        }
        #endregion constraint, apply to 87
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideMDCOTARKMCID_A8374" 

        /// <summary>
        /// Handles MDC OTAR Acks settigs. If OTAR, MDC OTAR and ACKs are enable and if Secure Op is Hardware, MDC OTAR Acks algo should be applied
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideMDCOTAREncryptedOnly_A7971"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMDCOTAREncryptedOnly_A7971")]
        public static bool ConOtarAcksEnIsEnAndMdcOtarIsEnAndOtarIsEnAndSecOperationIsHardware(INode self)
        {
            // The acks checkbox read here (A7967) is itself applicable only when MDCApplicable
            // holds, and this rule repeats that test, so the encrypted-only node needs acks on
            // plus MDC OTAR, OTAR and Hardware. Example: all checkboxes on but Software gives
            // false.
            IBoolField acksEnabled = self.GetSibling(SecureWide_Def.SecWideMDCOTAREnable_A7967_Name) as IBoolField;
            return (acksEnabled.Value && MDCApplicable(self));
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideMDCOTAREncryptedOnly_A7971"


        /// <summary>
        /// MDC OTAR enable is valid only if ASTRO OTAR or MDC OTAR is enabled
        /// </summary>
        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideMDCOTARMDCOTAREnable_A8488"

        #region 87 constraint, apply to 87
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideMDCOTARMDCOTAREnable_A8488")]
        public static bool ConMDCOtarEnableInvalidIfOtarEnabledAndSecureIsHardware(INode self)
        {
            // Reads neither the general OTAR checkbox nor Secure Operation: the only rule is that
            // ASTRO OTAR or the MDC OTAR checkbox held by self is on, so both off always fails.
            IBoolField enableAstroOTAR = self.GetSibling(SecureWide_Def.SecWideASTROOTARASTROOTAREnable_A7496_Name) as IBoolField;
            IBoolField enableMDCOTAR = self as IBoolField;

            if (enableAstroOTAR.Value || enableMDCOTAR.Value)
            {
                return true;
            }

            self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConMDCOtarEnableInvalidIfOtarEnabledAndSecureIsHardware);
            return false;
        }
        #endregion 87 constraint, apply to 87
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideMDCOTARMDCOTAREnable_A8488"


        /// <summary>
        /// Setting for MDCOTAR : the MDC OTAR System selection is invalid while MDC OTAR applies
        /// </summary>
        #region Valid_PrependValue - HostNodeAttribute: "Valid_PrependValue"; NodeName: "SecWideMDCOTARMDCOTARSystem_A8490"
        [HostNode(ConstraintHostNodePropertyType.Valid_PrependValue, "SecWideMDCOTARMDCOTARSystem_A8490")]
        public static bool ConIsMDCOTARSystemSelectionValid(INode self, string prependValue)
        {
            // The outcome depends only on MDCApplicable: whenever MDC OTAR, general OTAR and
            // Hardware all hold, the error is raised and false returned; in every other state it
            // passes.
            if (MDCApplicable(self))
            {
                self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConIsMDCOTARSystemSelectionValid);
                return false;
            }
            return true;
        }
        #endregion Valid_PrependValue - HostNodeAttribute: "Valid_PrependValue"; NodeName: "SecWideMDCOTARMDCOTARSystem_A8490" 

        /// <summary>
        /// All these Constraints should work if Secure Operation other than Disabled is selected in the category of SecWideGeneralSecureOperation_A9067
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideFeaturesNonXLScanUnsquelchDurationms_A8570"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesNonXLScanUnsquelchDurationms_A8570")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyDisplayOnPTT_A7879")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyDisplayOnModeChange_A7877")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyRxHangTimems_A9019")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideMultikeyTxHangTimeMs_A9540")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesPeriodicKeyfailAlertTone_A8695")]
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesClearAlertTones_A9524")]
        public static bool conSecOperationIsNotDisabled(INode self)
        {
            // Shared by eight multikey and feature nodes: applicable unless Secure Operation is
            // the Disabled item, the same test as conIgnoreTmssWhenStrapd.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key;

        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideFeaturesNonXLScanUnsquelchDurationms_A8570" 

        #region 87 SecWideFeaturesInfiniteKeyRetention_A8292
        /// <summary>
        /// SecWideFeaturesDisableHardKeyZeroize_A43046 is applicable only if
        /// the SecureOperation = Software OR the SecureOperation = Hardware AND SecWideFeaturesInfiniteKeyRetention_A8292 = true.
        /// </summary>
        #region Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideFeaturesDisableHardKeyZeroize_A43046"
        [HostNode(ConstraintHostNodePropertyType.Applicable, "SecWideFeaturesDisableHardKeyZeroize_A43046")]
        public static bool ConIsInfiniteKeyRetentionIsEnabled(INode self)
        {

            // Disabled always gives false, Software gives true whatever the retention checkbox
            // holds, and Hardware follows the infinite key retention checkbox, which
            // ConSecOperationIsHardware itself makes applicable only under Hardware.
            IBoolField infiniteKeyRetentionEnabled = self.GetSibling("SecWideFeaturesInfiniteKeyRetention_A8292") as IBoolField;
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            return (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && infiniteKeyRetentionEnabled.Value)
                || (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key);
        }
        #endregion Applicable - HostNodeAttribute: "Applicable"; NodeName: "SecWideFeaturesDisableHardKeyZeroize_A43046"
        #endregion 87
        #region 87 SecWideMultikeyDisplayOnModeChange_A7877
        /// <summary>
        /// SecWideMultikeyDisplayOnModeChange_A7877 allows users to configure the Radio to display either the Key ID or Keyset
        /// Name when the user presses mode change soft-key. Keyset Name is valid only when the Secure Operation is Hardware or Disabled.
        /// </summary>

        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; IsInclusive False; Name: "SecWideMultikeyDisplayOnModeChange_A7877"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecWideMultikeyDisplayOnModeChange_A7877")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConDispListValidityForDispOnMc(INode self, string value)
        {
            // value is the key of the list item being checked. Only Keyset Name can fail, and only
            // when Secure Operation is neither Hardware nor Disabled, as with Software; Key ID and
            // any other item always pass.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;


            if (value == SecWideMultikeyDisplayOnModeChange_A7877_Lov.ID_KEYSETNAME.Key
                 && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                 && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConDispListValidityForDispOnMc);
                return false;
            }

            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; IsInclusive False; Displayname: "Keyset Name"; NodeName: "SecWideMultikeyDisplayOnModeChange_A7877"
        #endregion 87

        #region 7.9 SecWideMultikeyDisplayOnModeChange_A7877
        /// <summary>
        /// SecWideMultikeyDisplayOnModeChange_A7877 allows users to configure the Radio to display either the Key ID or Keyset
        /// Name when the user presses mode change soft-key. Keyset Name is valid only when the Secure Operation is Hardware,
        /// Disabled, or Software with AES.
        /// </summary>
        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; IsInclusive False; Name: "SecWideMultikeyDisplayOnModeChange_A7877"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecWideMultikeyDisplayOnModeChange_A7877")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDispListValidityForDispOnMc_7175(INode self, string value)
        {
            // Same as ConDispListValidityForDispOnMc but also accepts Keyset Name for Software
            // with AES checked. Example: Software, AES unchecked, Keyset Name gives the _7175
            // error; checking AES makes it pass.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            // The negated clause is what admits Software with AES; without it the rule matches the
            // "-16.00.00" one.
            if (value == SecWideMultikeyDisplayOnModeChange_A7877_Lov.ID_KEYSETNAME.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && !( ( secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value ) )
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConDispListValidityForDispOnMc_7175);
                return false;
            }
            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; IsInclusive False; Displayname: "Keyset Name"; NodeName: "SecWideMultikeyDisplayOnModeChange_A7877"
        #endregion 7.9

        #region 87
        /// <summary>
        /// SecWideMultikeyDisplayOnPTT_A7879 allows users to configure the Radio to display either the Key ID or Keyset Name
        /// when the user presses PTT. Keyset Name is valid only when the Secure Operation is Hardware or Disabled.
        /// </summary>
        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; IsInclusive False; Name: "SecWideMultikeyDisplayOnPTT_A7879"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecWideMultikeyDisplayOnPTT_A7879")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConDispListValidityForDispOnPtt(INode self, string index)
        {
            // index holds the key of the candidate list item, compared with the Keyset Name key as
            // in the mode change rule; Keyset Name fails unless Secure Operation is Hardware or
            // Disabled.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;

            if (index == SecWideMultikeyDisplayOnPTT_A7879_Lov.ID_KEYSETNAME.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConDispListValidityForDispOnPtt);
                return false;
            }
            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; Name: "SecWideMultikeyDisplayOnPTT_A7879"
        #endregion 87 SecWideMultikeyDisplayOnPTT_A7879

        #region 7.9
        /// <summary>
        /// SecWideMultikeyDisplayOnPTT_A7879 allows users to configure the Radio to display either the Key ID or Keyset Name
        /// when the user presses PTT. Keyset Name is valid only when the Secure Operation is Hardware, Disabled, or Software with AES.
        /// </summary>
        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; IsInclusive False; Name: "SecWideMultikeyDisplayOnPTT_A7879"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecWideMultikeyDisplayOnPTT_A7879")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDispListValidityForDispOnPtt_7175(INode self, string index)
        {
            // PTT rule under "16.00.00": the negated clause lets Software with AES keep Keyset
            // Name, so only Software without AES, or an item other than Hardware, Disabled and
            // Software, rejects it.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            if (index == SecWideMultikeyDisplayOnPTT_A7879_Lov.ID_KEYSETNAME.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && !( (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value) )                
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConDispListValidityForDispOnPtt_7175);
                return false;
            }
            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; Name: "SecWideMultikeyDisplayOnPTT_A7879"
        #endregion 7.9

        #region 87
        /// <summary>
        ///   SecWideMultikeyDisplayOnSecureSwitchSelect_A7881 allows users to configure the Radio to display either the Key ID
        ///   or Keyset Name when the user presses select switch. Keyset Name is valid only when the Secure Operation is
        ///   Hardware or Disabled.
        /// </summary>
        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; NodeName: "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConDispListValidityForSecSwitchSel(INode self, string value)
        {
            // Finds Secure Operation through the SecureWide_Def name constant rather than the
            // AutoGen name used elsewhere, and reports through SecureWide_Error rather than
            // SecureWideGPM_Error; the Keyset Name rule itself matches the PTT and mode change
            // rules.
            IListField secOp = self.GetSibling(SecureWide_Def.SecWideGeneralSecureOperation_A9067_Name) as IListField;

            if (value == 
                SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_Lov.ID_KEYSETNAME.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWide_Error.ConDispListValidityForSecSwitchSel);
                return false;
            }
            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; Name: "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881"
        #endregion 87 SecWideMultikeyDisplayOnSecureSwitchSelect_A7881

        #region 7.9 SecWideMultikeyDisplayOnSecureSwitchSelect_A7881
        /// <summary>
        ///   SecWideMultikeyDisplayOnSecureSwitchSelect_A7881 allows users to configure the Radio to display either the Key ID
        ///   or Keyset Name when the user presses select switch. Keyset Name is valid only when the Secure Operation is
        ///   Hardware, Disabled, or Software with AES.
        /// </summary>
        #region Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; NodeName: "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881"
        [HostNode(ConstraintHostNodePropertyType.Valid_ItemValue, "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDispListValidityForSecSwitchSel_7175(INode self, string value)
        {
            // Keyset Name on select switch is accepted for Hardware, Disabled, or Software with
            // AES checked; Software without AES fails with the _7175 error.
            IListField secOp = self.GetSibling(SecureWideGPM_Def.SecWideGeneralSecureOperation_A9067_Name) as IListField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            if (value == SecWideMultikeyDisplayOnSecureSwitchSelect_A7881_Lov.ID_KEYSETNAME.Key
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && !( secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value )
                && secOp.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConDispListValidityForSecSwitchSel_7175);
                return false;
            }
            return true;
        }
        #endregion Valid_ItemValue - HostNodeAttribute: "Valid_ItemValue"; NodeName: "SecWideMultikeyDisplayOnSecureSwitchSelect_A7881"
        #endregion 7.9



        /// <summary>
        ///  SecWideMultikeyErasePreviousOnUserChange_A8373 allows users to configure the Radio to erase previous index keys
        ///   when the parameter of SecWideMultikeyUserSelectable_A9604 changes. It may only be checked when Secure Operation is Hardware.
        /// </summary>

        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideMultikeyErasePreviousOnUserChange_A8373"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideMultikeyErasePreviousOnUserChange_A8373")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConEPOUCinvalidWhenSecOpIsDisabledOrADP(INode self)
        {
            // The erase-previous checkbox is always valid when unchecked, and valid when checked
            // only under Hardware; Software or Disabled with it checked fails.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField erasePrevOnUserChange = self as IBoolField;

            if (erasePrevOnUserChange.Value == false ||
                (erasePrevOnUserChange.Value == true && secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key))
            {
                return true;
            }
            self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConEPOUCinvalidWhenSecOpIsDisabledOrADP);
            return false;
        }
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideMultikeyErasePreviousOnUserChange_A8373"
        #region 7.9
        /// <summary>
        ///  SecWideMultikeyErasePreviousOnUserChange_A8373 allows users to configure the Radio to erase previous index keys
        ///   when the parameter of SecWideMultikeyUserSelectable_A9604 changes. It may only be checked when Secure Operation is
        ///   Hardware or Software with AES.
        /// </summary>

        #region Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideMultikeyErasePreviousOnUserChange_A8373"
        [HostNode(ConstraintHostNodePropertyType.Valid, "SecWideMultikeyErasePreviousOnUserChange_A8373")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConEPOUCinvalidWhenSecOpIsDisabledOrADP_7175(INode self)
        {
            // Adds Software with AES checked as a state in which the checkbox may stay on.
            // Example: checked, Software, AES off gives an error, while AES on passes.
            IListField secOp = self.GetSibling(SecWideGeneralSecureOperation_A9067_Def.AutoGen.Name) as IListField;
            IBoolField erasePrevOnUserChange = self as IBoolField;
            IBoolField isAESAlgoSelected = self.GetSibling(SecureWide_Def.SecureWideAESAlgorithmEnable_43201_Name) as IBoolField;

            if (erasePrevOnUserChange.Value == false 
                || (erasePrevOnUserChange.Value == true 
                    && (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key 
                        || (secOp.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && isAESAlgoSelected.Value) ) ))
            {
                return true;
            }
            self.SendInvalidError((CPSErrorCodes)SecureWideGPM_Error.ConEPOUCinvalidWhenSecOpIsDisabledOrADP);
            return false;
        }
        #endregion Valid - HostNodeAttribute: "Valid"; NodeName: "SecWideMultikeyErasePreviousOnUserChange_A8373"
        #endregion 7.9

    }
}

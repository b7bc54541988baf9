/*
 * Decides, for radio-wide settings, whether a field is editable, applicable, visible or valid, and
 * in some cases writes a field's value from other settings. Each public static method is hooked to
 * one or more fields by its HostNode attributes, names the record sets it reads in ReferSet
 * attributes, and receives the hosted node as `self`. It gathers its inputs from sibling fields,
 * from the first record of top-level sets, from the current radio or configuration, or from the
 * radio identity model and option records. Boolean checks return their verdict, and most validity
 * checks call SendInvalidError with a specific error code before returning false. Value setters
 * assign the hosted field or a sibling directly. The class keeps no state of its own, so every
 * result depends only on the document as it stands when the method runs.
 */
namespace ASTRO.RadioFeatures.Constraints.RadioWide
{
    using BL.Core.Interface;
    using ASTRO.RadioFeatures.Constraints.Utility;
    using ASTRO.RadioFeatures.Consts;
    using ASTRO.RadioFeatures.Utility;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.CommonDBConstants;
    using Pritatro.CommonCPS.Server.EntityModel;
    using System;
	using System.Linq;
	using System.Net;

    /// <summary>
    /// the class for external constraint
    /// </summary>
    [ConstraintSettingClass("RadioWide", ConstraintLevel.Radio)]
    public static class RadioWide_External
    {
        #region Frequency bands -- RVT
        /// <summary>
        /// constraint to update ConFrequencyRanageVHFUsedIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRangesVHFUsedinCodeplug_A8481")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConFrequencyRanageVHFUsedIsEditable(INode self)
        {
            // Only the first record of each top-level set is read. The model record decides which
            // branch runs below, and the options record supplies the band settings that both
            // branches use.
            IRecord virtualRadioModel = self.GetRecSetOfTopLevel("VirtualRadioModel")[0];
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];

            IBoolField qa00570vhfA37151Field = virtualRadioOptions.GetField("RadInfoLabtoolQA00570VHF_A37151") as IBoolField;
            // The hosted node is the VHF "used" checkbox itself, and its own current value is part
            // of the result, so the same band settings can make a checked box read-only while an
            // unchecked box stays editable.
            IBoolField targetBoolField = self as IBoolField;
            IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

            // For models where UtilityMack.IsFreon holds, only the VHF option flag and the box
            // matter, and the box is locked only when both are true. Example: option flag true and
            // box true gives false; box false gives true whatever the flag is.
            if (UtilityMack.IsFreon(virtualRadioModel))
            {
                return !qa00570vhfA37151Field.Value || !targetBoolField.Value;
            }

            // An unchecked box is always editable in this branch. A checked box is locked only
            // when a VHF band is configured, either as the primary band or as the secondary band
            // with dual band on.
            if (targetBoolField.Value)
            {
                // All four terms must hold for the box to stay editable: the primary band is
                // neither of the two VHF values, and neither VHF secondary value is active. A
                // secondary value counts only while dual band is on. Example: dual band off with
                // the secondary set to ID_QA00574VHF still passes, because each secondary term is
                // ANDed with the dual band flag.
                if ((radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key) &&
                    (radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key) &&
                    !(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key) &&
                    !(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// constraint to update ConFrequencyRanageUHF1UsedIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConFrequencyRanageUHF1UsedIsEditable(INode self)
        {
            // Same inputs as the VHF check, but the non-IsFreon branch tests the band settings
            // first and consults the box only when a UHF range 1 band is configured.
            IRecord virtualRadioModel = self.GetRecSetOfTopLevel("VirtualRadioModel")[0];
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];

            IBoolField radInfoLabtoolQA00571UHFRange1A42594Field = virtualRadioOptions.GetField("RadInfoLabtoolQA00571UHFRange1_A42594") as IBoolField;
            IBoolField targetBoolField = self as IBoolField;
            IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

            if (UtilityMack.IsFreon(virtualRadioModel))
            {
                // IsFreon models use the UHF range 1 option flag. The result is false only when
                // that flag is on and the box is checked.
                return !radInfoLabtoolQA00571UHFRange1A42594Field.Value || !targetBoolField.Value;
            }

            // No UHF range 1 band configured means editable whatever the box holds. Example:
            // primary ID_QA00571UHFRANGE1 makes the second term false, so control reaches the else
            // branch.
            if ((radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key) &&
                    (radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key) &&
                    !(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) &&
                    !(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key))
            {
                return true;
            }
            else
            {
                // A UHF range 1 band is configured here, so a checked box becomes read-only and an
                // unchecked box stays editable. The outcome is the same as the explicit
                // checked/unchecked split in the VHF method.
                return !targetBoolField.Value;
            }
        }

        /// <summary>
        /// constraint to update ConFrequencyRanageUHF2UsedIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConFrequencyRanageUHF2UsedIsEditable(INode self)
        {
            // UHF range 2 follows the UHF range 1 pattern but tests only one primary value and one
            // secondary value.
            IRecord virtualRadioModel = self.GetRecSetOfTopLevel("VirtualRadioModel")[0];
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];

            IBoolField radInfoLabtoolQA00572UHFRange2A42595Field = virtualRadioOptions.GetField("RadInfoLabtoolQA00572UHFRange2_A42595") as IBoolField;
            IBoolField targetBoolField = self as IBoolField;
            IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

            if (UtilityMack.IsFreon(virtualRadioModel))
            {
                // IsFreon models lock the box only when the UHF range 2 option flag and the box
                // are both true.
                return !radInfoLabtoolQA00572UHFRange2A42595Field.Value || !targetBoolField.Value;
            }

            // Editable unless the primary band is ID_QA00572UHFRANGE2, or dual band is on with
            // secondary ID_QA00576UHFRANGE2. In either of those cases the result depends on the
            // box alone.
            if ((radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key) &&
                   !(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key))
            {
                return true;
            }
            else
            {
                return !targetBoolField.Value;
            }
        }

        /// <summary>
        /// constraint to update ConFrequencyRanage8900MIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConFrequencyRanage8900MIsEditable(INode self)
        {
            // Unlike its neighbours, this check has no model record, no IsFreon branch and no
            // secondary band test. Only the primary band and the box itself are read.
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            IBoolField targetBoolField = self as IBoolField;
            IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;

            // Editable whenever the primary band is not the 8900 value or the box is unchecked.
            // The single locked case is that primary band with the box checked. Example: primary
            // ID_QA048328900MHZ and box true gives false.
            if (radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key || !targetBoolField.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// constraint to update ConFrequencyRanage900MIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConFrequencyRanage900MIsEditable(INode self)
        {
            // The model record is needed only to choose the IsFreon branch. The dual band and
            // secondary band fields are fetched, but only the IsFreon branch and the primary band
            // decide the result.
            IRecord virtualRadioModel = self.GetRecSetOfTopLevel("VirtualRadioModel")[0];
            IRecord virtualRadioOptions = self.GetRecSetOfTopLevel("VirtualRadioOptions")[0];

            IBoolField radInfoLabtoolEnable900MHzA42570Field = virtualRadioOptions.GetField("RadInfoLabtool900MHzEnable_A42570") as IBoolField;
            IBoolField targetBoolField = self as IBoolField;
            IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
            IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;

            // IsFreon models use the 900 MHz enable option: the box is locked only when that
            // option and the box are both true.
            if (UtilityMack.IsFreon(virtualRadioModel))
            {
                return !radInfoLabtoolEnable900MHzA42570Field.Value || !targetBoolField.Value;
            }

            // Other models look only at the primary band. The box is locked only when the primary
            // band is ID_QA03056900MHZ and the box is checked.
            if (radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key || !targetBoolField.Value)
            {
                return true;
            }
            else
            {
                return false;
            }

     }
        #endregion

        #region AdvancedRadioMicAudioSourceForPTT

        /// <summary>
        /// the constraint for RadWideAdvancedRadioMicAudioSourceForPTT's item value
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <param name="value">item value</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid_ItemValue", "AdvancedAuxTransmitSensitivity_A7530")]
        [ReferSet("VirtualRadioModel")]
        public static bool conAuxPttAudioSrcIsAuxTxAndAuxTxSnstvtyIs300mvOrAuxPttAudioSrcIsAuxMic(INode self, string value)
        {
            // ret starts true, so non-mobile models and every other sensitivity item pass without
            // further reads.
            bool ret = true;

            // The model comes from the radio identity record rather than from the first record of
            // a top-level set.
            bool isMobile = UtilityMack.IsMobile(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel"));
            // `value` is the candidate list item being offered, not the stored field value. Only
            // the ID_P_80MV item is restricted, and only on mobile models.
            if (isMobile && value == AdvancedAuxTransmitSensitivity_A7530_Lov.ID_P_80MV.Key)
            {
                IListField radWideAdvancedAuxPTTAudioSourceA7529Field = self.GetSibling("RadWideAdvancedAuxPTTAudioSource_A7529") as IListField;
                // The item is refused when the sibling AUX PTT audio source is the AUX TX choice.
                // Example: mobile model, value ID_P_80MV and source ID_AUX_TX gives ret false.
                if (radWideAdvancedAuxPTTAudioSourceA7529Field.Value == RadWideAdvancedAuxPTTAudioSource_A7529_Lov.ID_AUX_TX.Key)
                {
                    ret = false;
                }
            }

            // The error is sent before returning false, so a refused item always comes with its
            // error code.
            if (!ret)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailAuxPttAudioSrcIsAuxTxAndAuxTxSensitivity);
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region Radio Lock

        /// <summary>
        /// the constraint for radWideUserInformationandPasswordsRadioLock's applicable.
        /// radWideUserInformationandPasswordsRadioLock Security = Software (disables before passes)
        /// SecOper== Hardware AND RadioLock =Enabled
        /// SecOper== NA AND Radiolock==NoAction 
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Applicable", "RadWideUserInformationandPasswordsSecureHardwareAutoLogin_A7508")]
        [ReferSet("SecureWide")]
        [ReferSet("VirtualRadioModel")]
        public static bool conSecHwForMobAndSecHwAndRadLockIsEnAndTacticalInhIsDisForPor(INode self)
        {
            // Secure operation is read from the first SecureWide record. Radio lock and tactical
            // inhibit are siblings of the hosted field.
            IListField secWideGeneralSecureOperationA9067Field = self.GetRecSetOfTopLevel("SecureWide")[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField radWideUserInfoRadioLockA8836Field = self.GetSibling("RadWideUserInformationandPasswordsRadioLock_A8836") as IBoolField;
            IBoolField radWideUserInfoTacticalInhEnableA34405Field = self.GetSibling("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405") as IBoolField;

            // Applicable only when radio lock is on, secure operation is the hardware choice and
            // tactical inhibit is off; every other combination returns false. Example: lock on,
            // hardware and inhibit on gives false.
            if (!(radWideUserInfoRadioLockA8836Field.Value && (secWideGeneralSecureOperationA9067Field.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) && !radWideUserInfoTacticalInhEnableA34405Field.Value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// the constraint for RadWideUserInformationandPasswordsMandatoryPassword_A8461,
        /// RadWideUserInformationandPasswordsMaximumPasswordLength_A8477,RadWideUserInformationandPasswordsUnlockPassword_A8690's
        /// applicable
        /// RadWideUserInformationandPasswordsMandatoryPassword_Disabled==true
        /// SecOper==DISABLE AND RadioLock== True
        /// SecOper==Software AND RadioLock== True
        /// SecOper==Hardware AND RadioLock== True
        /// SecOper==ADP(optional) AND RadioLock== True
        /// NO ACTION
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Applicable", "RadWideUserInformationandPasswordsMandatoryPassword_A8461")]
        [HostNode("Applicable", "RadWideUserInformationandPasswordsMaximumPasswordLength_A8477")]
        [HostNode("Applicable", "RadWideUserInformationandPasswordsUnlockPassword_A8690")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool conRadLockisEnAndSecOperIsDisOrSecOperIsADP(INode self)
        {
            // Serves the same three host fields as the next method under a different
            // ProductCPVersion value. This variant does not read the radio lock field.
            IListField secWideGeneralSecureOperationA9067Field = self.GetRecSetOfTopLevel("SecureWide")[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField radWideUserInfoTacticalInhEnableA34405Field = self.GetSibling("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405") as IBoolField;

            // True when secure operation is disabled or software, or when tactical inhibit is on
            // and operation is anything but disabled. Example: hardware with inhibit off gives
            // false; hardware with inhibit on gives true; disabled gives true whatever the inhibit
            // value.
            if (secWideGeneralSecureOperationA9067Field.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key ||
                secWideGeneralSecureOperationA9067Field.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key ||
                (radWideUserInfoTacticalInhEnableA34405Field.Value && (secWideGeneralSecureOperationA9067Field.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// the constraint for RadWideUserInformationandPasswordsMandatoryPassword_A8461,
        /// RadWideUserInformationandPasswordsMaximumPasswordLength_A8477,RadWideUserInformationandPasswordsUnlockPassword_A8690's
        /// applicable
        /// applicable unless SecOper==Hardware AND Tactical Inhibit is disabled
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Applicable", "RadWideUserInformationandPasswordsMandatoryPassword_A8461")]
        [HostNode("Applicable", "RadWideUserInformationandPasswordsMaximumPasswordLength_A8477")]
        [HostNode("Applicable", "RadWideUserInformationandPasswordsUnlockPassword_A8690")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conRadLockisEnAndSecOperIsDisOrSecOperIsADP_7175(INode self)
        {
            // Same host fields and inputs as the previous method, with a simpler rule keyed only
            // on the hardware choice.
            IListField secWideGeneralSecureOperationA9067Field = self.GetRecSetOfTopLevel("SecureWide")[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField radWideUserInfoTacticalInhEnableA34405Field = self.GetSibling("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405") as IBoolField;

            // Applicable for every operation other than hardware; with hardware it follows
            // tactical inhibit. Example: an operation value other than disabled, software or
            // hardware, with inhibit off, gives true here but false in the previous method.
            if (secWideGeneralSecureOperationA9067Field.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key ||
                (radWideUserInfoTacticalInhEnableA34405Field.Value))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// the constraint for radWideUserInformationandPasswordsRadioLockRadioInhibitOnDeadlock's applicable.
        /// 
        ///  Hardware and Software=======true
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>base on radio Lock is enabled and Secure Operation</returns>
        [HostNode("Applicable", "radWideUserInformationandPasswordsRadioLockRadioInhibitOnDeadlock_A3584")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Product = ProductFamily.CPT, Version = "20.00.00")]
        public static bool conRadioLockisEnabledSecureOperationisHardwareorSoftware(INode self)
        {
            // Secure operation comes from the first SecureWide record and radio lock from a
            // sibling field.
            IListField secWideGeneralSecureOperationA9067Field = self.GetRecSetOfTopLevel("SecureWide")[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField radWideUserInfoRadioLockA8836Field = self.GetSibling("RadWideUserInformationandPasswordsRadioLock_A8836") as IBoolField;

            // Any secure operation except disabled counts, but radio lock must also be on.
            // Example: software with lock on gives true; hardware with lock off gives false.
            if (secWideGeneralSecureOperationA9067Field.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key && radWideUserInfoRadioLockA8836Field.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// the constraint for radWideUserInformationandPasswordsRadioLockForceChangePassword's applicable.
        /// 
        ///  Hardware=====true
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>base on radio Lock is enabled and Secure Operation</returns>
        [HostNode("Applicable", "radWideUserInformationandPasswordsRadioLockForceChangePassword_A3583")]
        [ReferSet("SecureWide")]
        [ProductCPVersion(Product = ProductFamily.CPT, Version = "20.00.00")]
        public static bool conRadioLockisEnabledSecureOperationisHardware(INode self)
        {
            // Reads the same two inputs as the previous method but accepts only the hardware
            // operation.
            IListField secWideGeneralSecureOperationA9067Field = self.GetRecSetOfTopLevel("SecureWide")[0].GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            IBoolField radWideUserInfoRadioLockA8836Field = self.GetSibling("RadWideUserInformationandPasswordsRadioLock_A8836") as IBoolField;

            // Both conditions are required. Example: software with lock on gives false, while
            // hardware with lock on gives true.
            if (secWideGeneralSecureOperationA9067Field.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key && radWideUserInfoRadioLockA8836Field.Value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Location

        /// <summary>
        /// the constraint for RadWideLocationUserSelectableLocationEnable's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideLocationUserSelectableLocationEnable_A9605")]
        [ReferSet("PortableControl")]
        [ReferSet("PortableButton")]
        [ReferSet("AccessoryButtons")]
        [ReferSet("PortableConvSelectedMenuItems")]
        [ReferSet("PortableTrunkingSelectedMenuItems")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConUserSelectableLocationEnableIsValid_Portable(INode self)
        {
            // An unchecked location enable needs no supporting button or menu entry, so it passes
            // before the model is read.
            if (false == (self as IBoolField).Value)
            {
                return true;
            }

            IRecord virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // Non-portable models skip every scan and pass here; the mobile variant below handles
            // mobile models.
            bool isPortable = UtilityMack.IsPortable(virtualRadioModel);
            if (isPortable)
            {
                // One flag for each place a location entry can appear. Any single flag being true
                // is enough to pass.
                bool hasLocationBtn = false;
                bool hasLocationAccBtn = false;
                bool hodPortLocMenuItem = false;
                bool hasTrunkingLocBtns = false;
                // Only the first PortableControl record is used, and its buttons, accessory
                // buttons and menu lists are read as its children.
                IRecord portableControl = self.GetRecSetOfTopLevel("PortableControl")[0];
                IRecSet portableBtns = portableControl.GetChild("PortableButton") as IRecSet;
                foreach (IRecord portableBtn in portableBtns)
                {
                    IListField btnTrunkingPortableButtonFeaturA19546Fld = portableBtn.GetField("BtnTrunkingPortableButtonFeature_A19546") as IListField;
                    IListField btnGeneralConventionalFeatureA19544Fld = portableBtn.GetField("BtnGeneralConventionalFeature_A19544") as IListField;

                    // A button counts if either its trunking feature or its conventional feature
                    // is set to location. The scan stops at the first match.
                    if (btnTrunkingPortableButtonFeaturA19546Fld.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_LOCATION.Key ||
                        btnGeneralConventionalFeatureA19544Fld.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_LOCATION.Key)
                    {
                        hasLocationBtn = true;
                        break;
                    }
                }

                IRecSet portableAccBtns = portableControl.GetChild("AccessoryButtons") as IRecSet;
                foreach (IRecord portableAccBtn in portableAccBtns)
                {
                    IListField radErgoCfgRSMlConventionalFeatureA19640Fld = portableAccBtn.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as IListField;
                    IListField radErgoCfgRSMlTrunkingFeatureA19742Fld = portableAccBtn.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as IListField;
                    // Accessory buttons follow the same rule with their own conventional and
                    // trunking feature lists, and also stop at the first match.
                    if (radErgoCfgRSMlConventionalFeatureA19640Fld.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_LOCATION.Key ||
                        radErgoCfgRSMlTrunkingFeatureA19742Fld.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_LOCATION.Key)
                    {
                        hasLocationAccBtn = true;
                        break;
                    }
                }

                IRecSet portableConvSelectedMenuItems = portableControl.GetChild("PortableConvSelectedMenuItems") as IRecSet;
                // The menu item loops do not break, so they visit every record. The result is
                // unchanged because the flags only ever become true.
                foreach (IRecord portableConvSelectedMenuItem in portableConvSelectedMenuItems)
                {
                    IListField fld = portableConvSelectedMenuItem.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                    if (fld.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_LOC.Key)
                    {
                        hodPortLocMenuItem = true;
                    }
                }

                IRecSet portableTrunkingSelectedMenuItems = portableControl.GetChild("PortableTrunkingSelectedMenuItems") as IRecSet;
                foreach (IRecord portableTrunkingSelectedMenuItem in portableTrunkingSelectedMenuItems)
                {
                    IListField fld = portableTrunkingSelectedMenuItem.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                    if (fld.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_LOC.Key)
                    {
                        hasTrunkingLocBtns = true;
                    }
                }

                // Passes if a location entry exists in any of the four places. Example: no button
                // has location but one trunking menu item is ID_LOC, which gives true.
                if (hasLocationBtn == true || hasLocationAccBtn == true || hodPortLocMenuItem == true || hasTrunkingLocBtns == true)
                {
                    return true;
                }
                else
                {
                    // With the enable set and no location entry anywhere, the error is sent and
                    // the check fails.
                    self.SendInvalidError(CPSErrorCodes.ConstFailReqLocationInMenuHotKeyAccKey);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// the constraint for RadWideLocationUserSelectableLocationEnable's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideLocationUserSelectableLocationEnable_A9605")]
        [ReferSet("MobileControl")]
        [ReferSet("MobileConvSelectedMenuItems")]
        [ReferSet("MobileTrunkingSelectedMenuItems")]
        [ReferSet("VirtualRadioModel")]
        public static bool ConUserSelectableLocationEnableIsValid_Mobile(INode self)
        {
            // An unchecked enable passes at once, as in the portable variant.
            if (false == (self as IBoolField).Value)
            {
                return true;
            }

            IRecord virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            bool isMobile = UtilityMack.IsMobile(virtualRadioModel);
            // Non-mobile models pass here. Mobile models are checked only against menu items,
            // because no button or accessory lists are read.
            if (isMobile)
            {
                bool hodMobLocMenuItem = false;
                bool hasTrunkingLocBtns = false;
                IRecord mobileControl = self.GetRecSetOfTopLevel("MobileControl")[0];
                // Only the first MobileControl record is used. Its conventional and trunking
                // selected menu lists are each scanned in full.
                IRecSet mobConvSelectedMenuItems = mobileControl.GetChild("MobileConvSelectedMenuItems") as IRecSet;
                foreach (IRecord mobConvSelectedMenuItem in mobConvSelectedMenuItems)
                {
                    IListField fld = mobConvSelectedMenuItem.GetField("DispMenuConventionalSelectedMenuItems_A21736") as IListField;
                    if (fld.Value == DispMenuConventionalSelectedMenuItems_A21736_Lov.ID_LOC.Key)
                    {
                        hodMobLocMenuItem = true;
                    }
                }

                IRecSet mobTrunkingSelectedMenuItems = mobileControl.GetChild("MobileTrunkingSelectedMenuItems") as IRecSet;
                foreach (IRecord mobTrunkingSelectedMenuItem in mobTrunkingSelectedMenuItems)
                {
                    IListField fld = mobTrunkingSelectedMenuItem.GetField("DispMenuTrunkingSelectedMenuItems_A21735") as IListField;
                    if (fld.Value == DispMenuTrunkingSelectedMenuItems_A21735_Lov.ID_LOC.Key)
                    {
                        hasTrunkingLocBtns = true;
                    }
                }

                // Either menu list containing ID_LOC is enough to pass.
                if (hodMobLocMenuItem == true || hasTrunkingLocBtns == true)
                {
                    return true;
                }
                else
                {
                    // Mobile failures use a separate error code from the portable variant.
                    self.SendInvalidError(CPSErrorCodes.ConstFailReqLocationInMenuHotKeyAccKey_Mobile);
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Dig analog balance
        /// <summary>
        /// the constraint for RadWideLabtoolDigitalAnalogBalance's value
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <param name="value">item value</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid_ItemValue", "RadWideLabtoolDigitalAnalogBalance_A7851")]
        [ReferSet("RadioProfiles")]
        public static bool conDigAnalogBalNoAGCChannelEnabled(INode self, string value)
        {
            // A null profile set is treated as having no profiles. Any item other than the
            // radio-wide balance value passes.
            IRecSet radioProfiles = self.GetRecSetOfTopLevel("RadioProfiles");
            if (null != radioProfiles && value == RadWideLabtoolDigitalAnalogBalance_A7851_Lov.ID_RADIOWIDE.Key)
            {
                foreach (IRecord radioProfile in radioProfiles)
                {
                    IBoolField radProfAudioSetAnalogAGC1A7540 = radioProfile.GetField("RadProfAudioSettingsAnalogAGC1_A7440") as IBoolField;
					IBoolField radProfAudioSetAnalogAGC2A7539 = radioProfile.GetField("RadProfAudioSettingsAnalogAGC2_A7439") as IBoolField;
                    IBoolField radProfAudioSetDigitalAGC1A7854 = radioProfile.GetField("RadProfAudioSettingsDigitalAGC1_A7854") as IBoolField;
                    IBoolField radProfAudioSetDigitalAGC2A7853 = radioProfile.GetField("RadProfAudioSettingsDigitalAGC2_A7853") as IBoolField;

                    // Any single profile with any one of its four analog or digital AGC flags on
                    // refuses the radio-wide item, and the first such profile ends the scan.
                    // Example: three profiles where the second has digital AGC 2 on gives an error
                    // and false.
                    if (radProfAudioSetAnalogAGC1A7540.Value || radProfAudioSetAnalogAGC2A7539.Value ||
                        radProfAudioSetDigitalAGC1A7854.Value || radProfAudioSetDigitalAGC2A7853.Value)
                    {
                        self.SendInvalidError(CPSErrorCodes.ConstFailReqDigAnalogNoAGCChannelEnabled);
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        #region Power ON channel selector & Switch table sync
        /// <summary>
        /// the constraint for RadWideLabtoolChannelSelectorOnSwitch's passive value setter
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("PassiveValueSetter", "RadWideLabtoolChannelSelectorOnSwitch_A19551")]
        [ReferSet("PortableControl")]
        [ReferSet("Switches")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Product = ProductFamily.WPV)]
        public static void ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB(INode self)
        {
            // The target is fetched as the sibling that has the hosted field's own name, and that
            // sibling is the field this setter writes.
            IBoolField targetBool = self.GetSibling("RadWideLabtoolChannelSelectorOnSwitch_A19551") as IBoolField;
            IRecSet switchs = (self.GetRecSetOfTopLevel("PortableControl")[0].GetChild("Switches") as IRecSet);
            // Only the first Switches record under the first PortableControl record is read.
            IRecord switchsRecSet = switchs[0];
            string swithGeneralRotaryCntlA8984FldVal = (switchsRecSet.GetField("SwitchGeneralRotaryControl_A8984") as IListField).Value;
            IListField switchCnvSwitchesPstn1A7734Fld = switchsRecSet.GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
            IListField switchCnvSwitchesPstn3A7737Fld = switchsRecSet.GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;

            // Any one of three switch settings selecting a channel choice turns the flag on:
            // switch position 1, switch position 3, or the rotary control set to channel
            // sub-select.
            if (switchCnvSwitchesPstn1A7734Fld.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_CHANNELSELECT.Key ||
                switchCnvSwitchesPstn3A7737Fld.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_CHANNELSELECT.Key ||
                swithGeneralRotaryCntlA8984FldVal == SwitchGeneralRotaryControl_A8984_Lov.ID_CHANNELSUBSELECT.Key)
            {
                var virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
                bool isWWPR = UtilityMack.IsWorldWidePro(virtualRadioModel);
                bool isSPRC7260 = UtilityMack.IsProductModelIdEqual(ProductModelId.PMTP8750, virtualRadioModel);
                // For models where IsWorldWidePro holds, or whose model id equals PMTP8750, the
                // flag is left untouched and keeps whatever value it already had. Only the else
                // branch below clears it.
                if (!isWWPR && !isSPRC7260)
                {
                    targetBool.Value = true;
                }
            }
            else
            {
                // No switch selects a channel, so the flag is cleared for every model.
                targetBool.Value = false;
            }
        }

        #endregion

		#region Wide & Narrow Siren/P.A.
        /// <summary>
        /// the constraint for RadWideLabtoolSirenPaSystemLookup's functions.
        /// 
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("PassiveValueSetter", "RadWideLabtoolSirenPaSystemLookup_A9143")]
        [ReferSet("RadioErgonomicsWide")]
        public static void conSetSirenPASystemLookupAndSirenPAOnly_SirenPaSystemLookup(INode self)
        {
            // Turns the siren/P.A. operation list into a boolean: false only for the disabled
            // choice and true for every other choice.
            string sirenOp = (self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWidePASirenSirenOperation_A9139") as IListField).Value;

            if (sirenOp == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key)
            {
                (self as IBoolField).Value = false;
                return;
            }

            (self as IBoolField).Value = true;
        }

        /// <summary>
        /// the constraint for RadWideLabtoolSirenPaOnly's functions.
        /// 
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("PassiveValueSetter", "RadWideLabtoolSirenPaOnly_A9142")]
        [ReferSet("RadioErgonomicsWide")]
        public static void conSetSirenPASystemLookupAndSirenPAOnly_SirenPaOnly(INode self)
        {
            // True only for the P.A.-only choice. Together with the previous setter, one operation
            // value fixes both flags; for example, P.A.-only sets both true and disabled sets both
            // false.
            string sirenOp = (self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWidePASirenSirenOperation_A9139") as IListField).Value;

            if (sirenOp == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_PAONLY.Key)
            {
                (self as IBoolField).Value = true;
                return;
            }

            (self as IBoolField).Value = false;
        }
        #endregion

		#region PRA changes
		/// <summary>
		/// the constraint to update IsNew780_919MHzBandTxPWRVisible field
		/// </summary>
		/// <param name="self">Target node.</param>
		/// <returns>if return true then visible, else invisiable</returns>
		[HostNode("Visible", "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851")]
		[HostNode("Editable", "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851")]
		[ReferSet("VirtualRadioOptions")]
		[ProductCPVersion(Version = "-15.00.00")]
		public static bool ConIs7800BandVisibility(INode self)
		{
			// The band options come from the radio identity record. The frequency range flags come
			// from the first record of the set that holds the hosted node.
			IRecord virtualRadioOptions = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
			IRecord radioWide = self.RecSet[0];

			IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
			IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
			IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
			IBoolField radInfoFrequencyRangesAllowInvalidFrequenciesA12493Field = radioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
			IBoolField radInfoFrequencyRanges7800MHzUsedinCodeplugA8512Field = radioWide.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
			IBoolField radInfoFrequencyRangesOpenFrequencyA22699Field = radioWide.GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField;

			// Visible and editable when 7800 is the primary band, when it is the secondary band
			// with dual band on, when invalid frequencies are allowed and 7800 is used, or when
			// open frequency is on. Any one of these is enough.
			if (((radInfoLabtoolPrimaryBandsA23987Field.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key) ||
				(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
				(radInfoFrequencyRangesAllowInvalidFrequenciesA12493Field.Value && radInfoFrequencyRanges7800MHzUsedinCodeplugA8512Field.Value) ||
				radInfoFrequencyRangesOpenFrequencyA22699Field.Value))
			{
				return true;
			}

			// Otherwise the field stays available only while it already holds the new band plan
			// value, so a stored ID_NEW is still shown. Example: none of the conditions hold and
			// the value is ID_NEW, which gives true; any other value gives false.
			return (self as IListField).Value == RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov.ID_NEW.Key;
		}
		#endregion

		#region PRA changes
		/// <summary>
		/// the constraint to update IsNew780_919MHzBandTxPWRVisible field
		/// </summary>
		/// <param name="self">Target node.</param>
		/// <returns>if return true then visible, else invisiable</returns>
		[HostNode("Visible", "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851")]
		[HostNode("Editable", "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851")]
		[ReferSet("VirtualRadioOptions")]
		[ReferSet("VirtualRadioModel")]
		[ProductCPVersion(Version = "15.00.00")]
		public static bool ConIs7800BandVisibility_717(INode self)
		{
			// Same inputs as the previous variant, plus the 700 MHz and 800 MHz "used" flags, the
			// single 700/800 option list and the model record.
			IRecord virtualRadioOptions = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
			IRecord radioWide = self.RecSet[0];

			IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
			IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
			IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;
			IBoolField radInfoFrequencyRangesAllowInvalidFrequenciesA12493Field = radioWide.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
			IBoolField radInfoFrequencyRanges7800MHzUsedinCodeplugA8512Field = radioWide.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
			IBoolField radInfoFrequencyRangesOpenFrequencyA22699Field = radioWide.GetField("RadInfoFrequencyRangesOpenFrequency_A22699") as IBoolField;
			IBoolField radInfoFrequencyRangesAllowInvalidFrequenciesUHFUsedA42551Field = self.GetSibling("RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551") as IBoolField;
			IBoolField radInfoFrequencyRangesAllowInvalidFrequenciesUHFUsedA42552Field = self.GetSibling("RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552") as IBoolField;
			IListField radInfoLabtoolQA00569_7800MHZ_A42596Field = virtualRadioOptions.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;
			

			var virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
			// On IsFreon models the 700 value or the combined 7800 value counts for 700, and the
			// 800 value or 7800 counts for 800, so the 7800 choice sets both variables. On other
			// models both variables are false.
			var is700MHZorSelectUHFFreqBandSelectedFreon =
			UtilityMack.IsFreon(virtualRadioModel) &&
			(radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key ||
			 radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key);

			var is800MHZorSelectUHFFreqBandSelectedFreon =
			UtilityMack.IsFreon(virtualRadioModel) &&
			(radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key ||
			 radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key);
			// The primary band test applies only to non-IsFreon models. The secondary band, 7800
			// invalid frequency and open frequency tests apply to every model, and the 700/800
			// "used" flags count only on IsFreon models with invalid frequencies allowed.
			if (is700MHZorSelectUHFFreqBandSelectedFreon ||
				is800MHZorSelectUHFFreqBandSelectedFreon ||
				(!UtilityMack.IsFreon(virtualRadioModel) &&	(radInfoLabtoolPrimaryBandsA23987Field.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key)) ||
				(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
				(radInfoFrequencyRangesAllowInvalidFrequenciesA12493Field.Value && radInfoFrequencyRanges7800MHzUsedinCodeplugA8512Field.Value) ||
				(UtilityMack.IsFreon(virtualRadioModel) && radInfoFrequencyRangesAllowInvalidFrequenciesA12493Field.Value && (radInfoFrequencyRangesAllowInvalidFrequenciesUHFUsedA42551Field.Value||radInfoFrequencyRangesAllowInvalidFrequenciesUHFUsedA42552Field.Value )) ||
				radInfoFrequencyRangesOpenFrequencyA22699Field.Value)
			{
				return true;
			}

			// As in the previous variant, a field that already holds ID_NEW stays available when
			// none of the conditions hold.
			return (self as IListField).Value == RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov.ID_NEW.Key;
		}

		#endregion

		#region PowerOn zone selector
		/// <summary>
		/// the constraint for RadWideLabtoolZoneSelectorOnSwitch's passive value setter
		/// </summary>
		/// <param name="self">Target node.</param>
		[HostNode("PassiveValueSetter", "RadWideLabtoolZoneSelectorOnSwitch_A19550")]
		[ReferSet("Switches")]
		[ReferSet("PortableControl")]
		[ReferSet("PortableButton")]
		[ProductCPVersion(Product = ProductFamily.WPV)]
		public static void ConUpdateFieldsDepOnCnvButton(INode self)
		{

			// Update target boll field
			IBoolField targetBool = self as IBoolField;

			// check if ZONEBANKUP/ZONEBANKDOWN in portable buttons -> if yes, return
			IRecSet btns = (self.GetRecSetOfTopLevel("PortableControl")[0].GetChild("PortableButton") as IRecSet);
			// Any portable button with zone bank up or down as its conventional feature sets the
			// flag and returns before the switches are read.
			foreach (IRecord btn in btns)
			{
				IListField btnCnvFeatureField = btn.GetField("BtnGeneralConventionalFeature_A19544") as IListField;
				if (btnCnvFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKUP.Key ||
					btnCnvFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_ZONEBANKDOWN.Key)
				{
					targetBool.Value = true;
					return;
				}
			}

			//check if ZONESELECT or ZONESYSSELECT in switch position 1, switch position 3 -> if yes, return
			IRecSet switchs = (self.GetRecSetOfTopLevel("PortableControl")[0].GetChild("Switches") as IRecSet);
			// Only the first Switches record is read, for the rotary control and for switch
			// positions 1 and 3.
			var swithGeneralRotaryCntlA8984FldVal = (switchs[0].GetField("SwitchGeneralRotaryControl_A8984") as IListField).Value;
			IListField switchCnvSwitchesPstn1A7734Fld = switchs[0].GetField("SwitchConventionalSwitchesPosition1_A7734") as IListField;
			IListField switchCnvSwitchesPstn3A7737Fld = switchs[0].GetField("SwitchConventionalSwitchesPosition3_A7737") as IListField;
			// A zone choice on switch position 1 or 3, or a zone/system choice on the rotary
			// control, sets the flag. Example: no zone bank button but position 3 is ID_ZONESELECT
			// gives true.
			if (switchCnvSwitchesPstn1A7734Fld.Value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_ZONESELECT.Key ||
				switchCnvSwitchesPstn3A7737Fld.Value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key ||
				swithGeneralRotaryCntlA8984FldVal == SwitchGeneralRotaryControl_A8984_Lov.ID_ZONESYSSELECT.Key)
			{
				targetBool.Value = true;
				return;
			}

			// Otherwise, clear the zone selector flag
			targetBool.Value = false;
		}
		#endregion

        #region DVRS & DVRSRFModemAppAvailable
        /// <summary>
        /// the constraint for RadWideAdvancedRFModem_A8972 field
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return false, then constraint failed</returns>
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Applicable", "RadWideAdvancedRFModem_A8972")]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSIsEnAndRFModemApp(INode self)
        {
            // The hosted node is the RF modem list, and its current value is part of the result.
            IListField listField = self as IListField;

            // The DVRS hardware enable is read from the first DVRSWide record.
            bool isDvrsEnable = (bool)(self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField).Value;
            // Not applicable only when DVRS hardware is on and the modem already holds the
            // disabled choice. DVRS off, or any other modem value, keeps the field applicable.
            if (isDvrsEnable && (listField.Value == RadWideAdvancedRFModem_A8972_Lov.ID_DISABLED.Key))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// the constraint for RadWideAdvancedRFModem_A8972 field
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return false, then constraint failed</returns>
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadWideAdvancedRFModem_A8972")]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSIsEnAndRFModemApp_V1200(INode self)
        {
            IListField listField = self as IListField;

            // isFullside is true only when the dual radio selection is the standalone choice.
            bool isFullside = ((self.GetSibling("RadWideDualRadioSelection_A42236")) as IListField).Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
            bool isDvrsEnable = (bool)(self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField).Value;
            // Any selection other than standalone makes the field not applicable, whatever the
            // DVRS setting. Example: standalone, DVRS on and modem disabled gives false;
            // standalone with DVRS off gives true.
            if (!isFullside || (isDvrsEnable && (listField.Value == RadWideAdvancedRFModem_A8972_Lov.ID_DISABLED.Key)))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// the constraint for RadWideAdvancedRFModem_A8972's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <param name="value">item value</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid_ItemValue", "RadWideAdvancedRFModem_A8972")]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSIsEnAndRFModemValid(INode self, string value)
        {
            // The candidate item is checked against the first DVRSWide record's hardware enable.
            bool isDvrsEnable = (bool)(self.GetRecSetOfTopLevel("DVRSWide")[0].GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField).Value;
            // With DVRS hardware on, every item except disabled is refused with an error; with
            // DVRS off, every item passes.
            if (isDvrsEnable && value != RadWideAdvancedRFModem_A8972_Lov.ID_DISABLED.Key)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailReqDVRSIsEnableAndRFModemValid);
                return false;
            }
            return true;
        }
        #endregion

        #region MultiBandAvai for BasilVHF768
        /// <summary>
        /// the constraint for RadWideFeaturesExtRFRoute_A43020 Editable
        /// </summary>
        [HostNode("Editable", "RadWideFeaturesExtRFRoute_A43020")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConMultiBandAvai(INode self)
        {
            // Both identity records are looked up with GetRadioIdentityModelOptionRecord. If
            // either is null the field stays editable.
            IRecord virRadio = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            IRecord virRadioOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            bool retval = true;
            if ((virRadio != null) && (virRadioOption != null))
            {
                // The product model id is an integer field compared against ProductModelId values
                // cast to int. Ids not listed below leave the result true.
                int prodModId = (virRadio.GetField("RadInfoLabtoolProductModelIdentifier_A37178") as IIntegerField).Value;
                // For these two model ids, editing needs a secondary band other than the none
                // choice.
                if ((int)(ProductModelId.ManhattanXE) == prodModId ||
                    ((int)ProductModelId.Manhattan_APX) == prodModId)
                {
                    if ((virRadioOption.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField).Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_NONE.Key)
                    {
                        retval = false;
                    }
                }

                // For these two model ids, editing needs at least two bands, counted across three
                // option flags and the 700/800 list.
                if ((int)(ProductModelId.R56) == prodModId ||
                    ((int)ProductModelId.CommandCentral) == prodModId)
                {
                    bool qa00570Vhfa37151 = (bool)(virRadioOption.GetField("RadInfoLabtoolQA00570VHF_A37151") as IBoolField).Value;
                    bool qa00571UhfRange1a42594 = (bool)(virRadioOption.GetField("RadInfoLabtoolQA00571UHFRange1_A42594") as IBoolField).Value;
                    bool qa00572UhfRange2a42595 = (bool)(virRadioOption.GetField("RadInfoLabtoolQA00572UHFRange2_A42595") as IBoolField).Value;
                    // The 700/800 list counts as one band whenever it holds anything but the none
                    // choice.
                    bool ga00569700800MHz = (virRadioOption.GetField("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField).Value 
						!= RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_NONE.Key;

                    // Each boolean becomes 0 or 1 before summing. Example: VHF true, both UHF
                    // flags false and the list at ID_NONE gives a sum of 1, so the result is
                    // false; adding UHF range 1 gives 2, so the field is editable.
                    if ((Convert.ToInt32(qa00570Vhfa37151) + Convert.ToInt32(qa00571UhfRange1a42594) + Convert.ToInt32(qa00572UhfRange2a42595) + Convert.ToInt32(ga00569700800MHz)) <= 1)
                    {
                        retval = false;
                    }
                }
            }

            return retval;
        }
        #endregion

        #region Check Capacity+ supports more than 3 bands when SW setting is added
        /// <summary>
        /// the constraint for RadWideFeaturesExtRFRoute_A43020's Valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <param name="value">item value</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid_ItemValue", "RadWideFeaturesExtRFRoute_A43020")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConExtRFRouteBandSelect(INode self, string value)
        {
            // Identity records are read as in ConMultiBandAvai. A missing record skips every
            // check, and any candidate passes.
            IRecord virRadio = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            IRecord virRadioOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            bool retVal = true;
            if ((virRadio != null) && (virRadioOption != null))
            {                
                int prodModId = (virRadio.GetField("RadInfoLabtoolProductModelIdentifier_A37178") as IIntegerField).Value;
                if ((int)(ProductModelId.ManhattanXE) == prodModId ||
                    ((int)ProductModelId.Manhattan_APX) == prodModId)
                {
                    // For the two Manhattan model ids, the candidate route is matched against the
                    // primary and secondary band lists.
                    string radInfoLabtoolPrimaryBands_A23987 = (virRadioOption.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField).Value;
                    string radInfoLabtoolSecondaryBands_A23988 = (virRadioOption.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField).Value;
                    // The 7800 route needs 7800 as either the primary or the secondary band. The
                    // dual band flag is not consulted here.
                    if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_7800.Key)
                    {
                        if (radInfoLabtoolPrimaryBands_A23987 != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key &&
                            radInfoLabtoolSecondaryBands_A23988 != RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key)
                        {
                            retVal = false;
                        }
                    }
                    else if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_UHF.Key)
                    {
                        // The UHF route needs a UHF range 1 or range 2 value in either the primary
                        // or the secondary band. Example: primary ID_QA00570VHF with secondary
                        // ID_QA00576UHFRANGE2 passes.
                        if (radInfoLabtoolPrimaryBands_A23987 != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key &&
                            radInfoLabtoolPrimaryBands_A23987 != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key &&
                            radInfoLabtoolSecondaryBands_A23988 != RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key &&
                            radInfoLabtoolSecondaryBands_A23988 != RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key)
                        {
                            retVal = false;
                        }
                    }
                    else if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_VHF.Key)
                    {
                        // For these model ids the VHF route is always accepted and the all-bands
                        // route is always refused. Route values not listed leave retVal unchanged.
                        retVal = true;                       
                    }
                    else if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_ALLBANDS.Key)
                    {
                        retVal = false;                      
                    }

                }

                // For these two model ids, each route is matched against the per-band option flags
                // rather than the band lists.
                if ((int)(ProductModelId.R56) == prodModId ||
                    ((int)ProductModelId.CommandCentral) == prodModId)
                {
                    bool qa00570Vhfa37151 = (bool)(virRadioOption.GetField("RadInfoLabtoolQA00570VHF_A37151") as IBoolField).Value;
                    bool qa00571UhfRange1a42594 = (bool)(virRadioOption.GetField("RadInfoLabtoolQA00571UHFRange1_A42594") as IBoolField).Value;
                    bool qa00572UhfRange2a42595 = (bool)(virRadioOption.GetField("RadInfoLabtoolQA00572UHFRange2_A42595") as IBoolField).Value;
                    bool ga00569700800MHz = (virRadioOption.GetField("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField).Value 
						!= RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_NONE.Key;

                    // The 7800 route needs the 700/800 list to be anything other than none.
                    // Example: list at ID_NONE gives false.
                    if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_7800.Key)
                    {
                        if(!ga00569700800MHz)
                        {
                            retVal = false;
                        }
                    }
                    else if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_UHF.Key)
                    {
                        // The UHF route needs either UHF option flag, and the VHF route needs the
                        // VHF flag. The all-bands route is always accepted for these models.
                        if(!(qa00571UhfRange1a42594 || qa00572UhfRange2a42595))
                        {
                            retVal = false;
                        }
                    }
                    else if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_VHF.Key)
                    {
                        if(!qa00570Vhfa37151)
                        {
                            retVal = false;
                        }
                    }
                    else if (value == RadWideFeaturesExtRFRoute_A43020_Lov.ID_ALLBANDS.Key)
                    {
                        retVal = true;
                    }

                }
            }

            // The error is sent once, after both model checks, and only when retVal ended false.
            if (!retVal)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailMinBandsExceededInPdmCodeplug);
            }
            return retVal;
        }

        #endregion
        #region PIN Password Element
        /// <summary>
        /// the constraint for PIN Password Element's passive value setter
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("PassiveValueSetter", "RadWideLabtoolEncryptedPINPassword_A41702")]
        [ReferSet("Radios")]
        public static void conPINPasswordValueSetter(INode self)
        {            
            // Copies the user PIN password from the current radio record into the hosted string
            // field.
            string pinPassword = (self.Document.CurRadio.GetField("RadWideUserInformationandPINPassword_41303")as IStrField).Value;
            // A null source is turned into an empty string, so the target never receives null.
            pinPassword = string.IsNullOrEmpty(pinPassword) ? "" : pinPassword;
            (self as IStrField).Value = pinPassword;
        }
        #endregion 
        
        #region Doing the ip validation check internal and external to radio.

        /// <summary>
        /// the constraint for RadWideBluetoothBluetoothPANNetworkAddress's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideBluetoothBluetoothPANNetworkAddress_41983")]
        [ReferSet("DataWide")]
        public static bool ConBluetoothPANNetworkBaseAddressValidity_DataWide(INode self)
        {
            // IPAddress.Parse throws FormatException for text that is not an IP address.
            // GetAddressBytes returns 4 bytes for IPv4 or 16 for IPv6.
            byte[] checkingipbytes = IPAddress.Parse((self as IStrField).Value).GetAddressBytes();
            IRecord basewide = self.GetRecSetOfTopLevel("DataWide")[0];

            // Only the first DataWide record is passed, with null for the profile set and the
            // radio. The other Bluetooth PAN validators pass different arguments and report their
            // own error codes.
            if (ConstraintUtility.CheckIPConflictionWithAllIPs(self, checkingipbytes, basewide, null, null))
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.ConstFailIPConflictionBTBaseIP);
            return false;
        }

        /// <summary>
        /// the constraint for RadWideBluetoothBluetoothPANNetworkAddress's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideBluetoothBluetoothPANNetworkAddress_41983")]
        [ReferSet("DataProfiles")]
        [ReferSet("Radios")]
        public static bool ConBluetoothPANNetworkBaseAddressValidity_DataProfile(INode self)
        {
            // Same parsing as the DataWide variant. Here the data profile set and the current
            // radio are the comparison inputs.
            byte[] checkingipbytes = IPAddress.Parse((self as IStrField).Value).GetAddressBytes();
            IRecSet dataprofset = self.GetRecSetOfTopLevel("DataProfiles");
            IRecord radio = self.Document.CurRadio;

            // The DataWide argument is null in this call, and a conflict is reported with the data
            // profile error code.
            if (ConstraintUtility.CheckIPConflictionWithAllIPs(self, checkingipbytes, null, dataprofset, radio))
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.ConstFailIPConflictionBTBaseIP_DataProfile);
            return false;
        }

        /// <summary>
        /// the constraint for RadWideLocationSystemManagedGeofence's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideLocationSystemManagedGeofence_43042")]
        [ReferSet("DataProfiles")]
        public static bool ConSystemManagedGeofenceValid(INode self)
        {
            // retVal starts false, so a checked field fails unless some profile meets the rule
            // below.
            bool retVal = false;
            // An unchecked geofence setting always passes.
            if ((self as IBoolField).Value == false)
            {
                retVal = true;
            }
            else
            {
                // A null profile set leaves retVal false, so a checked field then fails. The loop
                // does not stop early, but the result is the same because retVal only ever becomes
                // true.
                IRecSet dataprofiles = self.GetRecSetOfTopLevel("DataProfiles");
                if (null != dataprofiles)
                {
                    foreach (IRecord dataprof in dataprofiles)
                    {
                        // At least one data profile with ARS mode set to enhanced server is enough
                        // to pass.
                        if ((dataprof.GetField("DataProfFeaturesARSMode_A7465") as IListField).Value ==
                            DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
                        {
                            retVal = true;
                        }
                    }
                }
            }

            // The error is sent only on failure, once per check.
            if (!retVal)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailIPConflictionSystemManagedGeofence);
            }

            return retVal;
        }

        /// <summary>
        /// the constraint for RadWideLocationSystemManagedGeofence's applicable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then it is applicable</returns>
        [HostNode("Applicable", "RadWideLocationSystemManagedGeofence_43042")]
        [ReferSet("DataProfiles")]
        public static bool ConSystemManagedGeofenceApplicable(INode self)
        {
            // The geofence field's own value is re-read from the first RadioWide record alongside
            // the location enable.
            IRecord radioWide = (self.GetRecSetOfTopLevel("RadioWide"))[0];
            IBoolField locationEnable = (radioWide.GetField("RadWideLocationLocationEnable_A8448")) as IBoolField;
            IBoolField systemManagedGeofence = (radioWide.GetField("RadWideLocationSystemManagedGeofence_43042")) as IBoolField;

            // Not applicable unless location is enabled. A geofence already set to true stays
            // applicable whatever the data profiles hold; otherwise at least one enhanced-server
            // profile is needed.
            if (locationEnable.Value == true)
            {
                if (systemManagedGeofence.Value == true)
                {
                    return true;
                }

                IRecSet dataprofiles = self.GetRecSetOfTopLevel("DataProfiles");
                if (null != dataprofiles)
                {
                    foreach (IRecord dataprof in dataprofiles)
                    {
                        if ((dataprof.GetField("DataProfFeaturesARSMode_A7465") as IListField).Value ==
                            DataProfFeaturesARSMode_A7465_Lov.ID_ENHANCEDSERVER.Key)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// the constraint for RadWideBluetoothBluetoothPANNetworkAddress's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideBluetoothBluetoothPANNetworkAddress_41983")]
        [ReferSet("Radios")]
        public static bool ConBluetoothPANNetworkBaseAddressValidity_Radio(INode self)
        {
            // This third Bluetooth PAN variant passes only the current radio, with null for both
            // DataWide and the profile set.
            byte[] checkingipbytes = IPAddress.Parse((self as IStrField).Value).GetAddressBytes();
            IRecord radio = self.Document.CurRadio;

            if (ConstraintUtility.CheckIPConflictionWithAllIPs(self, checkingipbytes, null, null, radio))
            {
                return true;
            }

            self.SendInvalidError(CPSErrorCodes.ConstFailIPConflictionBTBaseIP_Radio);
            return false;
        }
        #endregion

        #region Change SoftID username size depends on SoftID status
        /// <summary>
        /// the constraint for RadWideUserInformationandPasswordsSoftIDUsernameDisplayTextSize's passive value setter to set length dynamically
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("PassiveValueSetter", "RadWideUserInformationandPasswordsSoftIDUsernameDisplayTextSize_A23453")]
        [ReferSet("ConventionalWide")]
        public static void conChangeLengthOfSoftIDUsername(INode self)
        {
            // The soft ID feature is read from the first ConventionalWide record.
            IBoolField enableFld = ((self.GetRecSetOfTopLevel("ConventionalWide")[0]).GetField("CnvWideFeaturesSoftIDFeature_A9168")) as IBoolField;
            IListField lengthFld = self as IListField;

            // Soft ID on sets the ID_8 list choice and soft ID off sets ID_20. List keys are
            // written, not numeric lengths.
            if (enableFld.Value)
            {
                lengthFld.Value = RadWideUserInformationandPasswordsSoftIDUsernameDisplayTextSize_A23453_Lov.ID_8.Key;
                return;
            }

            lengthFld.Value = RadWideUserInformationandPasswordsSoftIDUsernameDisplayTextSize_A23453_Lov.ID_20.Key;
            return;
        }
        #endregion

        #region LTE/4G (2009 SC) - Disable LTE button in radio model if no profile has LTE enable
        /// <summary>
        /// the constraint LTEHWUsed's passive value setter.
        /// </summary>
        /// <param name="self">the target node.</param>
        [HostNode("PassiveValueSetter", "RadWideLabtoolLTEUsed_A42064")]
        [ReferSet("DataProfiles")]
        public static void conDataProfileLTEValueSetter(INode self)
        {
            // The profiles come from the DataProfiles set, even though the variables are named as
            // radio profiles.
            bool anyLTEEnabled = false;
            IRecSet radioProfiles = self.GetRecSetOfTopLevel("DataProfiles");
            IBoolField lteHWUsedFld = self.GetSibling("RadWideLabtoolLTEUsed_A42064") as IBoolField;

            foreach (IRecord radioProfile in radioProfiles)
            {
                IListField radioProfTypeFld = radioProfile.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
                IBoolField lteEnableFld = radioProfile.GetField("DataProfLTEEnabled_A42075") as IBoolField;
                // Only profiles whose type is one of the three broadband types count, and LTE
                // enable on any other type is ignored. The first enabled broadband profile ends
                // the scan.
                if (radioProfTypeFld.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key ||
                    radioProfTypeFld.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                    radioProfTypeFld.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                {
                    if (lteEnableFld.Value == true)
                    {
                        anyLTEEnabled = true;
                        break;
                    }
                }
            }

            // The LTE-used flag is written only when it differs from the computed value, so an
            // unchanged value is not rewritten. Example: no broadband profile has LTE on and the
            // flag is true, so it is set to false.
            if (anyLTEEnabled != lteHWUsedFld.Value)
            {
                lteHWUsedFld.Value = anyLTEEnabled;
            }
        }
        #endregion

        #region Target zone and channel on off hook
        /// <summary>
        /// the constraint for RadWideFeaturesTargetZoneOnOffHook's record valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <param name="record">the selected zone record</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid_Record", "RadWideFeaturesTargetZoneOnOffHook_A42355")]
        [ReferSet("Zones")]
        public static bool conIsTargetZoneValid(INode self, IRecord record)
        {
            // `record` is the candidate zone being offered as the target. A dynamic zone is
            // refused with an error.
            IBoolField dynamicZoneEnableFld = record.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
            if (dynamicZoneEnableFld.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailTargetZoneIsDynamicZone);
                return false;
            }

            return true;
        }

        /// <summary>
        /// the constraint for RadWideFeaturesZoneCloneEnable's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideFeaturesZoneCloneEnable_43130")]
        [ReferSet("Zones")]
        public static bool ConRadioWideZoneCloneEnableIsValid(INode self)
        {
            // The zones are taken from the current configuration's Zones child rather than from a
            // top-level set lookup.
            IBoolField zoneCloneEnableFld = self as IBoolField;
            IRecSet zones = zoneCloneEnableFld.Document.CurConfiguration.GetChild("Zones") as IRecSet;

            // Zone clone off always passes.
            if (!zoneCloneEnableFld.Value)
            {
                return true;
            }

            // With zone clone on, at least one zone must have zone cloning enabled; the first such
            // zone passes the check.
            foreach (IRecord zone in zones)
            {
                if ((zone.GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField).Value)
                {
                    return true;
                }
            }

            // No zone had cloning enabled, so the error is sent.
            self.SendInvalidError(CPSErrorCodes.ConstFailZoneCloneEnableNoZoneCloningEnabled);
            return false;
        }

        /// <summary>
        /// the constraint for RadWideFeaturesTargetChanOnOffHook's applicable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then it is applicable</returns>
        [HostNode("Applicable", "RadWideFeaturesTargetChanOnOffHook_A42356")]
        [ReferSet("Zones")]
        public static bool conIsTargetChannelApplicable(INode self)
        {
            IBoolField chanChangeEnableFld = self.GetSibling("RadWideFeaturesChanChangeOnOffHookEnable_A42354") as IBoolField;
            IRefField targetZoneFld = self.GetSibling("RadWideFeaturesTargetZoneOnOffHook_A42355") as IRefField;

            // Needs channel change on and a selected target zone that is not dynamic. Because &&
            // short-circuits, a null SelRecord returns false before its fields are read.
            if (chanChangeEnableFld.Value && targetZoneFld.SelRecord != null &&
                !(targetZoneFld.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Frequency bands 700/800/7800
        /// <summary>
        /// constraint to update ConFrequencyRanage700MIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConFrequencyRanage700MIsEditable(INode self)
        {
            // Both inputs are the 700/800 option list from the radio identity record and the
            // hosted checkbox.
            IRecord virtualRadioOptions = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField targetBoolField = self as IBoolField;
            IListField radInfoLabtoolQA00569_7800MHZ_A42596Field = virtualRadioOptions.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;

            // Locked only when the option is the 700 or the combined 7800 choice and the box is
            // checked. Example: 7800 option with the box unchecked gives true.
            if ((radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key ||
                 radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key) && targetBoolField.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// constraint to update ConFrequencyRanage800MIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConFrequencyRanage800MIsEditable(INode self)
        {
            IRecord virtualRadioOptions = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField targetBoolField = self as IBoolField;
            IListField radInfoLabtoolQA00569_7800MHZ_A42596Field = virtualRadioOptions.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;

            // The 800 check mirrors the 700 one: the 800 or 7800 choice with the box checked gives
            // false.
            if ((radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key ||
                 radInfoLabtoolQA00569_7800MHZ_A42596Field.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key) && targetBoolField.Value)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// constraint to update ConFrequencyRanage7800MIsEditable
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true then it is editable, else it is uneditable</returns>
        [HostNode("Editable", "RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConFrequencyRanage7800MIsEditable(INode self)
        {
            IRecord virtualRadioOptions = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField targetBoolField = self as IBoolField;
            IListField radInfoLabtoolPrimaryBandsA23987Field = virtualRadioOptions.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField radInfoLabtoolSecondaryBandsA23988Field = virtualRadioOptions.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField radInfoLabtoolDualBandEnableA23986Field = virtualRadioOptions.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;

            // No 7800 band as primary, or as secondary with dual band on, means editable whatever
            // the box holds.
            if ((radInfoLabtoolPrimaryBandsA23987Field.Value != RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key) &&
                !(radInfoLabtoolDualBandEnableA23986Field.Value && radInfoLabtoolSecondaryBandsA23988Field.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key))
            {
                return true;
            }
            else
            {
                // With a 7800 band configured, a checked box is locked and an unchecked one stays
                // editable.
                return !targetBoolField.Value;
            }
        }
        #endregion

        #region Active RSM internal mic if no BT mic
        /// <summary>
        /// the constraint for RadWideBluetoothActiveRSMInternalMicIfNotBtMic's passive value setter
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("PassiveValueSetter", "RadWideBluetoothActiveRSMInternalMicIfNotBtMic_A41576", Enforced = false)]
        [ReferSet("RadioErgonomicsWide")]
        public static void ConSyncNewToActiveRSMInternalMicIfNoBTMic(INode self)
        {
            IBoolField targetBoolField = self as IBoolField;
            IListField activeMicForBTPTTFld = self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetChild("RadErgoWideAdvancedActiveMicForBTPTT_43051") as IListField;

            // Wireless-mic-only forces the flag false and any other choice forces it true. Each
            // write happens only when the value differs.
            if (activeMicForBTPTTFld.Value == RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMICONLY.Key)
            {
                if (targetBoolField.Value)
                {
                    targetBoolField.Value = false;
                }
            }
            else if (!targetBoolField.Value)
            {
                targetBoolField.Value = true;
            }
        }
        #endregion

        #region Add for Skipping FPP constraints after Zone cloning input through constraint
        /// <summary>
        /// the constraint of "pass for FPP constraints to skip FPP settings during Zone Clone if ZoneCloneEnable" check validation
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <param name="value">whether is zone clone enable or not ?</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("PreCheck4SetValue", "RadWideFeaturesZoneCloneEnable_43130")]
        [ReferSet("RadioWide")]
        [ReferSet("ASTROConvPersonality")]
        [ReferSet("ConventionalSystem")]
        [ReferSet("ASTROTalkgroupList")]
        [ReferSet("TalkgroupTable")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conZoneCloneEnabledCanBeCheck_precheck(INode self, bool value)
        {
            // The configuration is reached through the hosted node's document rather than through
            // a top-level set lookup.
            IRecord config = (self as IBoolField).Document.CurConfiguration;

            // Only an attempt to turn zone clone on is checked; setting it false always passes.
            if (value)
            {
                IRecSet convSys = config.GetChild("ConventionalSystem") as IRecSet;
                IRecSet tgList = config.GetChild("ASTROTalkgroupList") as IRecSet;

                // Both the conventional system set and the talkgroup list set must have room for
                // one more record. Each shortfall registers its own error-level message and
                // refuses the change.
                if (!convSys.CanAppendRecords(1))
                {
                    self.RegisterConcreteMessage(MessageLevel.Error, CPSErrorCodes.ConstWarningForZoneClone);
                    return false;
                }
                if (!tgList.CanAppendRecords(1))
                {
                    self.RegisterConcreteMessage(MessageLevel.Error, CPSErrorCodes.ConstWarningForZoneClone1);
                    return false;
                }

                int dynTgNum = 0;
                int dynTgMaxNum = 0;
                // Sums TotalNum over the TalkgroupTable of every talkgroup list. MaxPoolNum is
                // overwritten on each pass, so the value from the last list visited is the one
                // used. First throws InvalidOperationException if a record has no TalkgroupTable
                // entry.
                foreach (IRecord conventionalSystem in tgList)
                {
                    IRecSet conTgTable = conventionalSystem.SetsCollection.Where(kk => kk.Key.Equals("TalkgroupTable")).First().Value as IRecSet;
                    dynTgNum += conTgTable.TotalNum;
                    dynTgMaxNum = conTgTable.MaxPoolNum;
                }

                // The total plus 240 must not exceed the pool maximum. Example: tables of 100 and
                // 50 with a maximum of 400 give 390, which passes; with a maximum of 380 it fails.
                // With no talkgroup lists, both values stay 0 and 240 > 0 refuses the change.
                if ((dynTgNum + 240) > dynTgMaxNum)
                {
                    self.RegisterConcreteMessage(MessageLevel.Error, CPSErrorCodes.ConstWarningForZoneClone1);
                    return false;
                }
            }

            return true;
        }
        #endregion
        #region CloneEnable whether applicable uses zone to default Zero Clone Protection.
        /// <summary>        
        /// the constraint for RadWideFeaturesZoneCloneEnable_43130 field
        /// not applicable when the first zone is a dynamic zone
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return false, then constraint failed</returns>
        [HostNode("Applicable", "RadWideFeaturesZoneCloneEnable_43130")]
        [ReferSet("Zones")]
        public static bool RadWideFeaturesZoneCloneEnable_43130(INode self)
        {                          
            // Only the first record of the Zones set is read. If that zone is dynamic, zone clone
            // enable is not applicable.
            bool isdynamiczoneenable = (bool)((self.GetRecSetOfTopLevel("Zones")[0]).GetField("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField).Value;
            if (isdynamiczoneenable)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region Invalidate Protected Zone Password, If "Zone Clone Enable = Enable" and "Protected Zone Password - empty string".
        /// <summary>
        /// the constraint for RadWideUserInformationandPasswordsProtectedZonePassword_A8766's valid
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideUserInformationandPasswordsProtectedZonePassword_A8766")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConProtectedZonePasswordCannotBeEmptyIfFPPEnabledValid(INode self)
        {

            // The protection capability flag comes from the first VirtualRadioOptions record. The
            // FPP enable and zone clone enable are siblings of the password field.
            IBoolField enableProtectionFlag = (self.GetRecSetOfTopLevel("VirtualRadioOptions")[0].GetField("RadInfoLabtoolQ53NonFEDFPPAndZoneClone_A8799") as IBoolField);
            IBoolField ZnChanCfgFPPProtectionFPPEnable = self.GetSibling("ZnChanCfgFPPProtectionFPPEnable_A8142") as IBoolField;
            IBoolField WideFeaturesZoneCloneEnable = self.GetSibling("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
            IStrField ProtectedZonePassword = self as IStrField;

            // First rule: when the option flag and FPP are both on, an empty password fails with
            // the first error code. The Length check assumes Value is not null.
            if (enableProtectionFlag.Value && ZnChanCfgFPPProtectionFPPEnable.Value && ProtectedZonePassword.Value.Length == 0)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailProtectedZonePasswordEmpty);
                return false;
            }

            // Second rule: zone clone on with an empty password fails with a separate error code.
            // Example: option flag off, FPP on and zone clone on with an empty password reaches
            // this rule and fails.
            if (WideFeaturesZoneCloneEnable.Value && ProtectedZonePassword.Value.Length == 0)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailProtectedZonePasswordEmpty_NonFEDFPPCapable);
                return false;
            }

            return true;
        }
        #endregion
        #region Radio wide dynamic icons - set not editable for Broadside/H93.
        /// <summary>
        /// the constraint for RadWideFeatureDynamicIcons & IsolatedGCAIAccessoryPlugAndPlayDisable_42927's ConNotEditable
        /// 
        /// </summary>
        /// <param name="self">Target node.</param>
        [HostNode("Editable", "RadWideFeatureDynamicIcons_A42963")]
        [HostNode("Editable", "IsolatedGCAIAccessoryPlugAndPlayDisable_42927")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConNotEditable(INode self)
        {
            // The model number string comes from the radio identity model record.
            IStrField virtualModelNo = (self.GetRadioIdentityModelOptionRecord("VirtualRadioModel").GetField("RadInfoGeneralModelNumber_A8539")) as IStrField;
            // Ordinal prefix comparison, so the check is case-sensitive and ignores culture. Model
            // numbers starting with H92 or H93 make both host fields read-only.
            if (virtualModelNo.Value.StartsWith("H92", StringComparison.Ordinal) || virtualModelNo.Value.StartsWith("H93", StringComparison.Ordinal))
            {
                return false;
            }

            return true;
        }
        #endregion
        #region Bluetooth PAN IP must not conflict with IP ClassMarks when IP Monitoring or Cloning is enabled.
        /// <summary>
        /// the constraint for RadWideBluetoothBluetoothPANNetworkAddress's valid zone clone
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideBluetoothBluetoothPANNetworkAddress_41983")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConBluetoothPANNetworkBaseAddressValidity_ZoneClone(INode self)
        {
            // The whole decision is delegated to
            // ConstraintUtility.CheckIPConflictionWithZoneCloneFeature, and this method only adds
            // the error code on failure.
            if (ConstraintUtility.CheckIPConflictionWithZoneCloneFeature(self))
            {
                return true;
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailIPConflictionWithZoneClone);
                return false;
            }
        }
        #endregion
        #region PCIR5.17 - once Dynamic cnv id enabled, hide DVRS in all same ECP conventional systems
        /// <summary>
        /// the constraint for RadWideConventionalDynamicIDWithPassword's applicable
        /// </summary>
        /// <param name="self">Target node.</param>
        [ProductCPVersion(Product = ProductFamily.CPT, Version = "20.00.00")]
        [HostNode("Applicable", "RadWideConventionalDynamicIDWithPassword_A43705")]
        [ReferSet("DVRSWide")]
        [ReferSet("ConventionalSystem")]
        public static bool ConDynamicIDIsEnableInAnyConvSystem(INode self)
        {            
            // The configuration is reached through the hosted string field's document.
            IRecord tgtConfiguration = (self as IStrField).Document.CurConfiguration;            
            bool recEnable = false;
            // Every conventional system is visited, and no early exit is taken even after a match.
            foreach (IRecord conventionalsystem in (tgtConfiguration.GetChild("ConventionalSystem") as IRecSet))
            {
                IBoolField DynamicIDEnableFld = conventionalsystem.GetField("CnvSysFeaturesDynamicIDEnable_A40100") as IBoolField;
                if (DynamicIDEnableFld.Value)
                {
                    // A system counts only if its dynamic ID enable is on and both the internal
                    // and the external ConDVRSIsEnAndDynamicIDApp checks return true for that
                    // system's dynamic ID field.
                    if (ASTRO.RadioFeatures.Constraints.ConventionalConfiguration.ConventionalSystem_Internal.ConDVRSIsEnAndDynamicIDApp(DynamicIDEnableFld) &&
                        ASTRO.RadioFeatures.Constraints.ConventionalConfiguration.ConventionalSystem_External.ConDVRSIsEnAndDynamicIDApp(DynamicIDEnableFld))
                    {
                        recEnable = true;
                    }
                }
            }
            return recEnable;
        }
        #endregion PCIR5.17 - once Dynamic cnv id enabled, hide DVRS in all same ECP conventional systems

        #region 10 digit length for radio lock allowed only if protocol is PCI_R11.00 or greater
        
        /// <summary>
        /// the constraint for radWideUserInformationandPasswordsMaximumPasswordLength
        /// the field "radWideUserInformationandPasswordsMaximumPasswordLength" allows 10 digit
        /// for PCI_R11.00 else only 8 digit
        /// </summary>
        /// <param name="self">Target node.</param>
        /// <returns>if return true, then constraint passed</returns>
        [HostNode("Valid", "RadWideUserInformationandPasswordsMaximumPasswordLength_A8477")]
        [ReferSet("VirtualRadioOptions")]
        public static bool conSetRadioLockPasswordLengthBasedOnPCIValidity(INode self)
        {
            // The hosted node is the maximum password length, read as an integer.
            IIntegerField currentNode = self as IIntegerField;
            IBoolField isPci11 = (self.GetRecSetOfTopLevel("VirtualRadioOptions")[0].GetField("TEN_DIGIT_RL_PSWD_capable_43711") as IBoolField);

            // Lengths above 8 need the ten-digit capability flag from the first
            // VirtualRadioOptions record. Example: 10 with the flag false sends the error and
            // fails; 8 always passes, and 10 with the flag true passes.
            if (currentNode.Value > 8 && !isPci11.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ConstFailSetRadioLockPasswordLimit);
                return false;
            }

            return true;
        }

        #endregion

    }
}

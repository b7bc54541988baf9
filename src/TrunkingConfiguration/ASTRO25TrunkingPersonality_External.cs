/*
 * Holds the constraint rules for a trunking personality record. Each public static method is a
 * predicate or value setter. Its HostNode attributes name the field and rule kind it serves
 * (Applicable, Editable, Valid, Valid_Record, Valid_ItemValue, PreCheck4SetValue,
 * PassiveValueSetter, ActiveValueSetter). ReferSet names the record sets it reads, and
 * ProductCPVersion gives the version range in which that variant applies, so several
 * near-identical methods exist per field. The rules read sibling fields of the personality, follow
 * reference fields to the selected trunking system, its fixed network equipment, key profiles,
 * data profiles and channels, and read the first record of top-level sets such as SecureWide,
 * DVRSWide and RadioWide. Most rejections also report a numeric error code through
 * INodeInteraction. Private helpers at the end hold the shared transmit-frequency grid check and
 * the conventional revert-channel check.
 */
using ASK.Interface;
using ASTRO.RadioFeatures.Constraints.ASKControl;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using BL.Core.Interface;
using BL.Utility;
using CommonASK;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    /// <summary>
    /// ASTRO.RadioFeatures.Constraints.TrunkingConfiguration ASTRO25TrunkingPersonality_External Constraints.
    /// </summary>
    [ConstraintSettingClass("ASTRO25TrunkingPersonality", ConstraintLevel.CPEConfiguration)]
    public static class ASTRO25TrunkingPersonality_External
    {
        /// <summary>
        /// ASTRO25TrunkingPersonality_External.conReturnTrue
        /// </summary>
        /// <param name="self">self field</param>
        /// <returns>true if rule is on.</returns>
        [HostNode("Applicable", "TrkPerFeaturesHotKeypadDTMF_A8209")]
        [ReferSet("VirtualRadioModel")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "14.00.00-14.01.00")]
        public static bool conReturnTrue(INode self)
        {
            // Hot keypad applicability for versions 14.00.00 up to 14.01.00: false only when the
            // VirtualRadioModel identity record passes the IsFreon check, true for every other
            // model. Note the inverted sense: returning false here makes the field not applicable.
            if (self.GetRadioIdentityModelOptionRecord("VirtualRadioModel").IsFreon())
            {
                /* For Freon radios, code should not be hidden */
                return false;
            }
            // Any model that fails the IsFreon check reaches this line, so the field stays
            // applicable for it.
            return true;
        }

        /// <summary>
        /// Make legacy version of trunkingpersonality always on.
        /// </summary>
        /// <param name="self">self field</param>
        /// <returns>true if rule is on.</returns>
        [HostNode("Applicable", "TrkPerFeaturesHotKeypadDTMF_A8209")]
        [ReferSet("VirtualRadioModel")]
        [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "14.01.00")]
        public static bool conReturnTrueR140100(INode self)
        {
            // From 14.01.00 the same field is applicable unconditionally; no record is read, so
            // the VirtualRadioModel ReferSet has no effect on the result.
            return true;
        }

        /// <summary>
        /// Determines if System Type is SmartZone.
        /// </summary>
        /// <param name="self">Current checked field</param>
        [HostNode("Applicable", "TrkPerPreferredSitesIgnoreSiteResourcePreference_A8239")]
        [HostNode("Applicable", "TrkPerPreferredSitesSiteListType_A43581")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConTrkSysAmssIsSmartZone(INode self)
        {
            // Walks personality → selected trunking system → its selected fixed network equipment
            // record → coverage type. A missing system or missing equipment record ends the walk
            // and the method returns false, so both preferred-site fields are not applicable until
            // both references are filled.
            var r = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (r != null)
            {
                // The system record exposes the equipment reference through GetField, while the
                // coverage type on the equipment record is read with GetChild; both return the
                // named field node.
                var tN = ((IRefField)r.GetField("TrkSysFixedNetworkEquipment_42165")).SelRecord;
                if (tN != null)
                {
                    var cL = (IListField)tN.GetChild("TrkSysGeneralCoverageType_A7782");
                    // Exactly four coverage keys count as a match: SMARTZONE_1, SMARTZONEOMNILINK,
                    // INTERWACNROAMING and INTRAWACNROAMING. Any other coverage value, including
                    // an empty one, gives false.
                    return cL.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key || cL.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key || cL.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key || cL.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key;
                }
            }

            // Reached when either reference in the chain is empty.
            return false;
        }


        /// <summary>
        /// ASTRO25TrunkingPersonality_External.conTgKeyApplicable_SecureWide
        /// </summary>
        /// <param name="self">self field</param>
        /// <returns>true if secure operation is hardware or software.</returns>
        [HostNode("Applicable", "TrkEmerProfGeneralKeySelect_A8970")]
        [HostNode("Applicable", "TrkEmerProfGeneralSecureClearStrapping_A9092")]
        [ReferSet("SecureWide")]
        public static bool conTgKeyApplicable_SecureWide(INode self)
        {
            // Only the first record of the top-level SecureWide set is read; indexing [0] expects
            // that set to hold at least one record.
            var secureWideOption = (IListField)((IRecord)self.GetRecSetOfTopLevel("SecureWide")[0]).GetField("SecWideGeneralSecureOperation_A9067");
            // True only for the HARDWARE or SOFTWARE secure operation keys, so a DISABLED or any
            // other value hides the emergency key select and secure/clear strapping fields.
            return ((secureWideOption.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key) ||
                    (secureWideOption.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key));
        }

        /// <summary>
        /// TrkEmerProfGeneralKeySelect
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">The reference record to be validated.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid_Record", "TrkEmerProfGeneralKeySelect_A8970")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("EncryptionKeyList")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConKeySelect8970IsValid(INode self, IRecord refRecord)
        {
            // Record validation of the emergency key select for versions up to 16.00.00. The order
            // matters: a missing system is an error (101600501); with multikey OTAR off any key is
            // accepted; several SecureWide and data settings can also accept early; then a KMF
            // profile must be selected (101600502), and finally refRecord must appear in that
            // profile's hardware key reference list (101600503).
            var asTRO25Sys = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (asTRO25Sys == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600501);
                // The rest of the method dereferences the system record, so it must stop here when
                // no system is selected.
                return false;
            }

            // The multikey OTAR flag on the trunking system gates the whole key-list check; when
            // it is false every candidate key record is valid.
            var multikeyASTROOTAR = ((IBoolField)asTRO25Sys.GetField("TrkSysSecureMultikeyASTROOTAR_A7494")).Value;
            if (!multikeyASTROOTAR)
                return true;

            var trkGeneralDataProfileSelection = (IRefField)asTRO25Sys.GetField("TrkSysGeneralDataProfileSelection_A19449");
            // SecureWide is a top-level set, and only its first record supplies the secure
            // operation and the two OTAR enable flags.
            var secWideTopRecSet = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secWideGeneralSecureOperation = (IListField)secWideTopRecSet.GetField("SecWideGeneralSecureOperation_A9067");
            var secWideOTARASTROOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            var secWideGeneralOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideGeneralOTAREnable_A7966");

            // Any single condition here accepts the key without consulting the KMF profile: secure
            // operation not HARDWARE, data profile value equal to DATADISABLED, ASTRO OTAR
            // disabled, or general OTAR disabled. Example: HARDWARE, data enabled, ASTRO OTAR on
            // and general OTAR off returns true.
            if (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key || trkGeneralDataProfileSelection.Value == TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key
                || !secWideOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
                return true;

            // Only reached when hardware secure operation with data and both OTAR switches is
            // active, so the key must be traced through the multikey KMF profile.
            var multikeyKMFProfileIndex = (IRefField)asTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382");
            var kMFProfile = multikeyKMFProfileIndex.SelRecord;
            if (kMFProfile == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600502);
                // Without a KMF profile there is no hardware key list to match against, so the key
                // cannot be confirmed.
                return false;
            }

            var secHardwareEncryptionKeyReferencesList = (IRecSet)kMFProfile.GetChild("SecureHardwareEncryptionKeyReferencesList");
            // Compares each list entry's referenced key record with refRecord by reference; the
            // first match accepts. An empty list falls through to error 101600503.
            foreach (var record in secHardwareEncryptionKeyReferencesList)
            {
                var recordRef = ((IRefField)record.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")).SelRecord;
                if (refRecord == recordRef)
                    return true;
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600503);
            // Reached when no entry references refRecord.
            return false;
        }

        /// <summary>
        /// TrkEmerProfGeneralKeySelect
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">The reference record to be validated.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid_Record", "TrkEmerProfGeneralKeySelect_A8970")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("EncryptionKeyList")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        [ProductCPVersion(Version = "16.00.00-20.00.00")]
        public static bool ConKeySelect8970IsValid_7175(INode self, IRecord refRecord)
        {
            // Variant for versions 16.00.00 to 20.00.00. It follows the same order and error codes
            // as the earlier variant; it differs only in the early-accept test below, which also
            // accepts software secure operation with AES.
            var asTRO25Sys = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (asTRO25Sys == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600501);
                // Stops before the system record is dereferenced; the error code matches the
                // earlier variant.
                return false;
            }

            var multikeyASTROOTAR = ((IBoolField)asTRO25Sys.GetField("TrkSysSecureMultikeyASTROOTAR_A7494")).Value;
            // Same gate as before: without multikey OTAR on the system every key is accepted.
            if (!multikeyASTROOTAR)
                return true;

            var trkGeneralDataProfileSelection = (IRefField)asTRO25Sys.GetField("TrkSysGeneralDataProfileSelection_A19449");
            var secWideTopRecSet = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secWideGeneralSecureOperation = (IListField)secWideTopRecSet.GetField("SecWideGeneralSecureOperation_A9067");
            var secWideOTARASTROOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            var secWideGeneralOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideGeneralOTAREnable_A7966");
            // The AES flag is read from the same first SecureWide record and only matters when
            // secure operation is SOFTWARE.
            var secWideAESAlgorithmEnable = (IBoolField)secWideTopRecSet.GetField("SecureWideAESAlgorithmEnable_43201");

            // The key list is checked only when secure operation is HARDWARE, or SOFTWARE with AES
            // on, and data is not DATADISABLED, and both OTAR flags are on. Trace: SOFTWARE with
            // AES off makes the first group true, so the method returns true; SOFTWARE with AES on
            // makes it false, so the remaining conditions decide.
            if ((secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key || !secWideAESAlgorithmEnable.Value))
                || trkGeneralDataProfileSelection.Value == TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key
                || !secWideOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
                return true;

            // From here on the logic matches the earlier variant: a selected KMF profile is
            // required and refRecord must be listed in it.
            var multikeyKMFProfileIndex = (IRefField)asTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382");
            var kMFProfile = multikeyKMFProfileIndex.SelRecord;
            if (kMFProfile == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600502);
                return false;
            }

            var secHardwareEncryptionKeyReferencesList = (IRecSet)kMFProfile.GetChild("SecureHardwareEncryptionKeyReferencesList");
            // Reference comparison against each hardware key reference; no match leads to error
            // 101600503.
            foreach (var record in secHardwareEncryptionKeyReferencesList)
            {
                var recordRef = ((IRefField)record.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")).SelRecord;
                if (refRecord == recordRef)
                    return true;
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600503);
            // No list entry referenced the candidate key.
            return false;
        }


        /// <summary>
        /// TrkEmerProfGeneralKeySelect
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">The reference record to be validated.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid_Record", "TrkEmerProfGeneralKeySelect_A8970")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("EncryptionKeyList")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("SecureHardwareEncryptionKeyReferencesList")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConKeySelect8970IsValid_20192(INode self, IRecord refRecord)
        {
            // Variant from 20.00.00. Same checks as the 16.00.00 variant, plus a shortcut: a KMF
            // profile with its independent key list flag set and applicable accepts any key
            // without searching the hardware key list.
            var asTRO25Sys = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (asTRO25Sys == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600501);
                // No system selected: error 101600501 and reject.
                return false;
            }

            var multikeyASTROOTAR = ((IBoolField)asTRO25Sys.GetField("TrkSysSecureMultikeyASTROOTAR_A7494")).Value;
            // Multikey OTAR off: every key record is valid.
            if (!multikeyASTROOTAR)
                return true;

            var trkGeneralDataProfileSelection = (IRefField)asTRO25Sys.GetField("TrkSysGeneralDataProfileSelection_A19449");
            var secWideTopRecSet = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secWideGeneralSecureOperation = (IListField)secWideTopRecSet.GetField("SecWideGeneralSecureOperation_A9067");
            var secWideOTARASTROOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            var secWideGeneralOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideGeneralOTAREnable_A7966");
            // Read alongside the other SecureWide flags; it only affects the result when secure
            // operation is SOFTWARE.
            var secWideAESAlgorithmEnable = (IBoolField)secWideTopRecSet.GetField("SecureWideAESAlgorithmEnable_43201");

            // Same early-accept rule as the 16.00.00 variant: only HARDWARE, or SOFTWARE with AES,
            // together with data not DATADISABLED and both OTAR flags on, continues to the KMF
            // profile check.
            if ((secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                && (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key || !secWideAESAlgorithmEnable.Value))
                || trkGeneralDataProfileSelection.Value == TrkSysGeneralDataProfileSelection_A19449_Lov.ID_DATADISABLED.Key
                || !secWideOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
                return true;

            // The KMF profile comes from the system's multikey KMF profile reference; the same
            // field is fetched again below to read IsValuePrepend.
            var multikeyKMFProfileIndex = (IRefField)asTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382");
            var kMFProfile = multikeyKMFProfileIndex.SelRecord;
            if (kMFProfile == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600502);

                // Missing profile: error 101600502 and reject.
                return false;
            }
            else if ((!((IRefField)asTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382")).IsValuePrepend)) //skip PrepandValue
            {
                // The shortcut is taken only when the reference's IsValuePrepend is false. The
                // flag must be both true and applicable; a true but not applicable flag still
                // leads to the list search.
                var secKmfProfGenIndependentKeyList = (IBoolField)kMFProfile.GetChild("SecKmfProfGenIndependentKeyList_43597");
                if (secKmfProfGenIndependentKeyList.Value && secKmfProfGenIndependentKeyList.Applicable)
                    return true;
            }
            // When the shortcut does not apply, refRecord must be one of the profile's hardware
            // key references.
            var secHardwareEncryptionKeyReferencesList = (IRecSet)kMFProfile.GetChild("SecureHardwareEncryptionKeyReferencesList");
            foreach (var record in secHardwareEncryptionKeyReferencesList)
            {
                var recordRef = ((IRefField)record.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")).SelRecord;
                // Match by reference; the first match accepts.
                if (refRecord == recordRef)
                    return true;
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600503);
            // No reference matched: error 101600503.
            return false;
        }

        /// <summary>
        /// conValidateEmergencyProfile
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">The emergency profile record to be validated</param>
        /// <returns>true if the record is valid</returns>
        [HostNode("Valid_Record", "TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool conValidateEmergencyProfile(INode self, IRecord refRecord)
        {
            // An emergency profile is rejected only when the personality's transmit mode is
            // TGAGDISABLED and the profile's talkback is anything other than REVERT. With any
            // other transmit mode every profile is accepted.
            if ((((IListField)self.GetSibling("TrkPerGeneralDisableTransmitMode_A41742")).Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key)
                    && (((IListField)refRecord.GetField("TrkEmerProfGeneralEmergencyTalkback_A9268")).Value != TrkEmerProfGeneralEmergencyTalkback_A9268_Lov.ID_REVERT.Key))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600601);
                // Error 101600601 is reported against this field before returning false.
                return false;
            }

            // Every combination other than the one above is valid.
            return true;
        }

        /// <summary>
        /// ConDVRSHardWareIsEnabled
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerFeaturesDVRSProf_A41796")]
        [ReferSet("DVRSWide")]
        public static bool ConDVRSHardWareIsEnabled(INode self)
        {
            // The DVRS profile field is applicable exactly when the DVRS hardware enable flag on
            // the first DVRSWide record is true.
            return ((IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value;
        }

        /// <summary>
        /// ConTrkEmergencyTypeApplcaible
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerGeneralEmergencyRevertType_A41914")]
        [HostNode("Editable", "TrkPerGeneralEmergencyRevertType_A41914")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool ConTrkEmergencyTypeApplcaible(INode self)
        {
            // Serves both Applicable and Editable of the emergency revert type. It is true when no
            // emergency profile is selected, or when the selected profile's talkback is REVERT; a
            // profile with any other talkback disables the field.
            var revertchannel = (IRefField)self.GetSibling("TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980");
            // The null test comes first, so the talkback field is read only when a profile record
            // exists.
            return (revertchannel.SelRecord == null) || (((IListField)((IRecord)revertchannel.SelRecord)
                .GetChild("TrkEmerProfGeneralEmergencyTalkback_A9268")).Value == TrkEmerProfGeneralEmergencyTalkback_A9268_Lov.ID_REVERT.Key);
        }

        /// <summary>
        /// ConTrkEmergencyRevertZoneApplicable
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerGeneralRevertZone_A41916")]
        [HostNode("Applicable", "TrkPerGeneralRevertChannel_A41917")]
        [HostNode("Editable", "TrkPerGeneralRevertZone_A41916")]
        [HostNode("Editable", "TrkPerGeneralRevertChannel_A41917")]
        [ReferSet("TrunkingEmergencyProfiles")]
        public static bool ConTrkEmergencyRevertZoneApplicable(INode self)
        {
            // Revert zone and revert channel are applicable and editable when no emergency profile
            // is selected. With a profile selected, both conditions below must hold.
            var emergencyProfFields = (IRefField)self.GetSibling("TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980");
            if (emergencyProfFields.SelRecord != null)
            {
                // The personality's own revert type is combined with the talkback of the
                // referenced profile.
                var revertType = (IListField)self.GetSibling("TrkPerGeneralEmergencyRevertType_A41914");
                var revertChannel = (IListField)((IRecord)emergencyProfFields.SelRecord).GetField("TrkEmerProfGeneralEmergencyTalkback_A9268");
                // Example: revert type SYSTEMREVERT with talkback REVERT gives true; any other
                // revert type, or any other talkback, gives false.
                return ((revertType.Value == TrkPerGeneralEmergencyRevertType_A41914_Lov.ID_SYSTEMREVERT.Key) && (revertChannel.Value == TrkEmerProfGeneralEmergencyTalkback_A9268_Lov.ID_REVERT.Key));
            }

            // No profile selected, so the fields stay available.
            return true;
        }

        /// <summary>
        /// ConTrkEmergencyRevertChannelApplicable
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerGeneralRevertChannel_A41917")]
        [HostNode("Editable", "TrkPerGeneralRevertChannel_A41917")]
        [ReferSet("Zones")]
        public static bool ConTrkEmergencyRevertChannelApplicable(INode self)
        {
            // The revert channel is not applicable only when a revert zone is selected and that
            // zone is a dynamic zone. An empty zone reference leaves the channel applicable.
            var revertZone = (IRefField)self.GetSibling("TrkPerGeneralRevertZone_A41916");
            if ((revertZone.SelRecord != null) && (((IBoolField)revertZone.SelRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257")).Value == true))
                return false;

            // No zone, or a non-dynamic zone.
            return true;
        }

        /// <summary>
        /// ConTrkEmergencyRevertChannelApplicable_Radio
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerGeneralEmergencyRevertType_A41914")]
        [HostNode("Applicable", "TrkPerGeneralRevertZone_A41916")]
        [HostNode("Applicable", "TrkPerGeneralRevertChannel_A41917")]
        [HostNode("Editable", "TrkPerGeneralEmergencyRevertType_A41914")]
        [HostNode("Editable", "TrkPerGeneralRevertZone_A41916")]
        [HostNode("Editable", "TrkPerGeneralRevertChannel_A41917")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConTrkEmergencyRevertChannelApplicable_Radio(INode self)
        {
            // Reads the radio-wide emergency revert capability through the document root rather
            // than through self, and uses only the first VirtualRadioOptions record. This single
            // flag controls both applicability and editability of the revert type, zone and
            // channel fields.
            return ((IBoolField)self.Document.Root.GetRecSetOfTopLevel("VirtualRadioOptions")[0]
                .GetField("RadWideLabtoolEmergencyRevertCapable_A41918")).Value;
        }

        /// <summary>
        /// ConTrkEmergencyRevertZoneValid
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">IRecord</param>
        /// <returns>true if the zone is valid</returns>
        [HostNode("Valid_Record", "TrkPerGeneralRevertZone_A41916")]
        [ReferSet("Zones")]
        public static bool ConTrkEmergencyRevertZoneValid(INode self, IRecord refRecord)
        {
            // A candidate revert zone must be static and have RSI mode DISABLED.
            var dynamicZoneEnable = (IBoolField)refRecord.GetField("ZnChanCfgZoneDynamicZoneEnable_A41257");
            var zoneChannelAssignmentRSIMode = (IListField)refRecord.GetField("ZoneChannelAssignmentRSIMode_A41831");


            // Either a dynamic zone or any RSI mode other than DISABLED rejects the zone with
            // error 101600701.
            if (dynamicZoneEnable.Value || (zoneChannelAssignmentRSIMode.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600701);
                // The error is sent before returning, so the failure reason is reported on this
                // field.
                return false;
            }

            // Static zone with RSI mode disabled.
            return true;
        }

        /// <summary>
        /// ConTrkEmergencyRevertChannelValid
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">IRecord</param>
        /// <returns>true if the channel is valid</returns>
        [HostNode("Valid_Record", "TrkPerGeneralRevertChannel_A41917")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        public static bool ConTrkEmergencyRevertChannelValid(INode self, IRecord refRecord)
        {

            // This validator inspects only trunked (TRK) channels; channels of any other type pass
            // here, and conventional ones are handled by
            // ConTrkEmergencyRevertChannelValid_Conventional on the same field.
            if (((IListField)refRecord.GetField("ZnChanCfgChannelsChannelType_A22241")).Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_TRK.Key)
            {
                // Read through IRefField, but only its Value key is compared, not a selected
                // record.
                var channelTalkgroup = (IRefField)refRecord.GetField("ZnChanCfgChannelsTalkgroup_A9276");

                // A trunked channel whose talkgroup is the ATG or DYN key cannot be a revert
                // channel (error 101600801).
                if ((channelTalkgroup.Value == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_ATG.Key) || (channelTalkgroup.Value == ZnChanCfgChannelsTalkgroup_A9276_Lov.ID_DYN.Key))
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600801);
                    return false;
                }

                // The channel's own trunking personality decides whether it can transmit an
                // emergency call.
                var personality = ((IRefField)refRecord.GetField("ZnChanCfgChannelsPersonality_A8698"));

                // A trunked channel with no personality skips this check and is accepted.
                if (personality.SelRecord != null)
                {
                    var transmitMode = (IListField)((IRecord)personality.SelRecord).GetField("TrkPerGeneralDisableTransmitMode_A41742");
                    var talkback = (IRefField)((IRecord)personality.SelRecord).GetField("TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980");
                    // Rejected (101600802) when that personality's transmit mode is TGAGDISABLED
                    // or its emergency profile value is the EMERGENCYTXDISABLED_1 key.
                    if ((transmitMode.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key) || (talkback.Value == TrkPerLabtoolTrunkingEmergencyProfileCompositeItemID_A19980_Lov.ID_EMERGENCYTXDISABLED_1.Key))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600802);
                        return false;
                    }
                }
            }

            // Non-trunked channels, and trunked channels that passed both checks.
            return true;
        }

        /// <summary>
        /// ConTrkEmergencyRevertChannelValid_Conventional
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">IRecord</param>
        /// <returns>true if the channel is valid</returns>
        [HostNode("Valid_Record", "TrkPerGeneralRevertChannel_A41917")]
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [ReferSet("ASTROConvPersonality", Optional = true)]
        [ReferSet("ConventionalSystem", Optional = true)]
        public static bool ConTrkEmergencyRevertChannelValid_Conventional(INode self, IRecord refRecord)
        {
            // Only conventional (CNV) channels are checked here, through ValidConventionalChannel;
            // every other channel type passes this validator.
            if ((((IListField)refRecord.GetField("ZnChanCfgChannelsChannelType_A22241")).Value == ZnChanCfgChannelsChannelType_A22241_Lov.ID_CNV.Key))
                return ValidConventionalChannel(self, refRecord);

            // Non-conventional channel types are left to the other validators on this field.
            return true;
        }

        /// <summary>
        /// ConTrkEmergencyRevertChannelValid_VirtualRadioModel
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="refRecord">IRecord</param>
        /// <returns>true if the channel is valid</returns>
        [HostNode("Valid_Record", "TrkPerGeneralRevertChannel_A41917")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("Channel")]
        public static bool ConTrkEmergencyRevertChannelValid_VirtualRadioModel(INode self, IRecord refRecord)
        {
            // A null model record skips the check entirely.
            var virtualRadioModelRec = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            // For the model whose product identifier field equals 13, only channel records with
            // RecNum up to 47 are allowed. Example: RecNum 48 is rejected with 101600803, RecNum
            // 47 passes; every other identifier accepts any record number.
            if ((virtualRadioModelRec != null)
                && (((IIntegerField)virtualRadioModelRec.GetField("RadInfoLabtoolProductModelIdentifier_A37178")).Value == 13)
                && (refRecord.RecNum > 47))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600803);
                // The error is reported on this field before rejection.
                return false;
            }

            // Any other model, or a record number within the limit.
            return true;
        }

        /// <summary>
        /// Determines if Signaling tone list table is valid
        /// </summary>
        /// <param name="self">Current checked field</param>
        /// <param name="record">To be validated record for the field</param>
        [HostNode("Valid_Record", "TrkPerFeaturesAstroAlertingToneTable")]
        [ReferSet("ToneSignalingList")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConTrkSignalingToneListValid(INode self, IRecord record)
        {
            // Version 15.00.00 accepts only tone signaling lists whose list type is QCII; any
            // other type fails with error 102604702.
            var toneSignalingListType = (IListField)record.GetField("RadErgoAstroAlertingToneListType_A43068");

            if (toneSignalingListType.Value != RadErgoAstroAlertingToneListType_A43068_Lov.ID_QCII.Key)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)102604702);
                // Non-QCII list rejected after the error is sent.
                return false;
            }

            // QCII list accepted.
            return true;
        }

        /// <summary>
        /// ConTrkDVRSActViaCallAlertApp
        /// </summary>
        /// <param name="self">The field to enable/unenable.</param>
        /// <returns>The applicability.</returns>
        [HostNode("Applicable", "TrkPerCallPageCallAlertPageOperation_A7597")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("DVRSWide")]
        public static bool ConTrkDVRSActViaCallAlertApp(INode self)
        {
            // Applicability of the call alert page operation field; self is that list field
            // itself. It becomes not applicable only when DVRS hardware is enabled, a DVRS profile
            // is selected, that profile's remote activation is VIACALLALERT and the field's
            // current value is DISABLED.
            var hardWareEnable = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911");
            if (hardWareEnable.Value)
            {
                // The cast works because this rule is attached to the call alert page operation
                // field, which is a list field.
                var callAlertPageOperation = (IListField)self;
                var dvrsProf = (IRecord)((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord;
                // No DVRS profile selected: the field stays applicable.
                if (dvrsProf != null)
                {
                    var dvrsRemoteActivation = (IListField)dvrsProf.GetChild("DVRSProfGeneralDVRSRemoteActivation_A41800");
                    // The companion Valid_ItemValue rule rejects every value other than DISABLED
                    // under the same three conditions, so the two rules work on the same state
                    // from opposite sides.
                    if ((dvrsRemoteActivation.Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key) && (callAlertPageOperation.Value == TrkPerCallPageCallAlertPageOperation_A7597_Lov.ID_DISABLED.Key))
                    {
                        // All of hardware on, VIACALLALERT activation and a DISABLED value hold.
                        return false;
                    }
                }
            }

            // Hardware off, no profile, another activation mode, or a value other than DISABLED.
            return true;
        }

        /// <summary>
        /// ConTrkDVRSActViaCallAlertValid
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="value">The value to be validated.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid_ItemValue", "TrkPerCallPageCallAlertPageOperation_A7597")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("DVRSWide")]
        public static bool ConTrkDVRSActViaCallAlertValid(INode self, string value)
        {
            // Checks a proposed value rather than the stored one. With DVRS hardware enabled and a
            // selected DVRS profile whose remote activation is VIACALLALERT, only the DISABLED key
            // is accepted.
            var hardWareEnable = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911");
            if (hardWareEnable.Value)
            {
                // An empty DVRS profile reference accepts every value.
                var dvrsProf = (IRecord)((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord;
                if (dvrsProf != null)
                {
                    var dvrsRemoteActivation = (IListField)dvrsProf.GetField("DVRSProfGeneralDVRSRemoteActivation_A41800");
                    // Example: activation VIACALLALERT and a proposed value other than DISABLED
                    // gives error 101600101 and false; the same value with any other activation
                    // passes.
                    if ((dvrsRemoteActivation.Value == DVRSProfGeneralDVRSRemoteActivation_A41800_Lov.ID_VIACALLALERT.Key) && (value != TrkPerCallPageCallAlertPageOperation_A7597_Lov.ID_DISABLED.Key))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600101);
                        // Rejected after the error is reported.
                        return false;
                    }
                }
            }

            // No conflicting DVRS setting.
            return true;
        }

        /// <summary>
        /// ConSecureOperationIsNotDisabledForTrkPer.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true if  secure operation is not disabled in secure wide</returns>
        [HostNode("Applicable", "TrkPerIgnoreRxClearVoice_A41610")]
        [ReferSet("SecureWide")]
        public static bool ConSecureOperationIsNotDisabledForTrkPer(INode self)
        {
            // The ignore-clear-voice field is applicable whenever the first SecureWide record's
            // secure operation is anything but DISABLED.
            return ((IListField)((IRecord)self.GetRecSetOfTopLevel("SecureWide")[0])
                            .GetChild("SecWideGeneralSecureOperation_A9067")).Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// ConIsTrkPerScanRecRefSelectionValid
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="record">reference record</param>
        /// <returns> true if the selected scan list is valid.</returns>
        [HostNode("Valid_Record", "TrkPerFeaturesScanListSelection_A9053")]
        [ReferSet("ScanList")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConIsTrkPerScanRecRefSelectionValid(INode self, IRecord record)
        {
            // Scan list validation up to 12.00.00. Despite its name, this variable holds the
            // personality's transmit mode. The checks run in order: transmit mode against the
            // designated voice member type, then a branch on scan type where only PRIORITYMON and
            // MULTISYSTEMTALKGROUP can pass.
            var desiregVoiceTxMemberType = (IListField)self.GetSibling("TrkPerGeneralDisableTransmitMode_A41742");
            var scanType = (IListField)record.GetField("ScanLstGeneralScanType_A9058");
            var trkperASTROSystem = (IRefField)self.GetSibling("TrkPerGeneralSystem_A9237");

            // With transmit mode TGAGDISABLED, a scan list whose designated voice transmit member
            // is SELECTEDCHANNEL is rejected (101600301).
            if ((desiregVoiceTxMemberType.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key) &&
               (((IListField)record.GetField("ScanLstGeneralDesignatedVoiceTxMemberType_A21524")).Value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600301);
                // The scan type is not examined once this rule fails.
                return false;
            }

            // A priority monitor list must point at the same trunking system as this personality.
            if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                var conPriorityScanlist = (IRefField)record.GetField("ScanLstGeneralRecord_A8921");
                // Compared by reference, so both being empty also counts as a match and passes.
                if (conPriorityScanlist.SelRecord != trkperASTROSystem.SelRecord)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600302);
                    // Different system selected: error 101600302.
                    return false;
                }
            }
            else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                // For a multi-system talkgroup list, only a selected system is inspected; no
                // system means the list is accepted.
                if (trkperASTROSystem.SelRecord != null)
                {
                    var trkSysSelectableAlerts = ((IRefField)trkperASTROSystem.SelRecord.GetField("SiteSelectableAlertList_A42060"));
                    // A system with a site selectable alert list selected rules out this scan type
                    // (101600303).
                    if (trkSysSelectableAlerts.SelRecord != null)
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600303);
                        // Rejected after the error is sent.
                        return false;
                    }
                }
            }
            else
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600304);
                // Every other scan type is invalid for a trunking personality in this version
                // (101600304).
                return false;
            }

            // Passed the member-type rule and the scan-type branch.
            return true;
        }

        /// <summary>
        /// ConIsTrkPerScanRecRefSelectionValid
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="record">reference record</param>
        /// <returns> true if the selected scan list is valid.</returns>
        [HostNode("Valid_Record", "TrkPerFeaturesScanListSelection_A9053")]
        [ReferSet("ScanList")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "12.00.00-15.00.00")]
        [ConsException(Source = ConsExceptionType.ConData)]
        public static bool ConIsTrkPerScanRecRefSelectionValid_7145(INode self, IRecord record)
        {
            // Variant for 12.00.00 to 15.00.00. It runs the same member-type and scan-type checks
            // as the earlier variant, then adds an LTE interference check that can set the result
            // to false without sending an error code.
            var desiregVoiceTxMemberType = (IListField)self.GetSibling("TrkPerGeneralDisableTransmitMode_A41742");
            var scanType = (IListField)record.GetField("ScanLstGeneralScanType_A9058");
            var trkperASTROSystem = (IRefField)self.GetSibling("TrkPerGeneralSystem_A9237");

            // TGAGDISABLED transmit mode with a SELECTEDCHANNEL designated member: error
            // 101600301.
            if ((desiregVoiceTxMemberType.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key) &&
               (((IListField)record.GetField("ScanLstGeneralDesignatedVoiceTxMemberType_A21524")).Value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600301);
                // Rejected before the scan type is read.
                return false;
            }

            // Priority monitor lists must reference this personality's system; two empty
            // references compare equal.
            if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                if (((IRefField)record.GetField("ScanLstGeneralRecord_A8921")).SelRecord != trkperASTROSystem.SelRecord)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600302);
                    // Mismatch: error 101600302.
                    return false;
                }
            }
            else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                // The multi-system check applies only when a system is selected.
                if (trkperASTROSystem.SelRecord != null)
                {
                    var siteSelectableAlertList = (IRefField)trkperASTROSystem.SelRecord.GetField("SiteSelectableAlertList_A42060");
                    // A selected site selectable alert list on the system is not allowed with this
                    // scan type.
                    if (siteSelectableAlertList.SelRecord != null)
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600303);
                        // Error 101600303 sent.
                        return false;
                    }
                }
            }
            else
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600304);
                // Any scan type other than PRIORITYMON and MULTISYSTEMTALKGROUP: error 101600304.
                return false;
            }

            // Starts as valid; only the LTE rule below can clear it.
            bool ret = true;

            // The system reference is read a second time for the LTE check; with no system the
            // list is accepted.
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (trkPerrSystemRec == null) return true;

            // Only a null record stops the check here.
            var lteNODecimal = record as IRecord;
            if (lteNODecimal == null) return true;

            // The LTE rule applies only to scan lists flagged as having an LTE interfering
            // frequency present.
            var lteInterFreqPresent = (IBoolField)lteNODecimal.GetField("ScanLstLabtoolLTEInterferingFreqPresent_A42197");

            // Example: flag true, system data profile of type TRUNKINGBROADBAND or BROADBANDONLY,
            // and that profile's LTE enabled flag true gives false. Any other profile type, or LTE
            // disabled, keeps true.
            if ((trkPerrSystemRec != null) && (lteInterFreqPresent.Value == true))
            {
                var dataPro = (IRefField)trkPerrSystemRec.GetField("TrkSysGeneralDataProfileSelection_A19449");
                // No data profile on the system means the LTE rule cannot apply, so the list is
                // accepted.
                if (dataPro.SelRecord == null) return true;
                var dataProType = (IListField)dataPro.SelRecord.GetField("DataProfGeneralDataProfileType_A21320");
                var lteEnable = (IBoolField)dataPro.SelRecord.GetField("DataProfLTEEnabled_A42075");
                // Always true here, because the null case already returned.
                if (dataPro.SelRecord != null)
                {
                    if ((dataProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) ||
                        (dataProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key))
                    {
                        if (lteEnable.Value == true)
                        {
                            // This branch reports no error code; only the false result marks the
                            // record invalid.
                            ret = false;
                        }
                    }
                }
            }
            // True unless the LTE rule cleared it.
            return ret;
        }

        /// <summary>
        /// ConIsTrkPerScanRecRefSelectionValid_717
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="record">reference record</param>
        /// <returns> true if the selected scan list is valid.</returns>
        [HostNode("Valid_Record", "TrkPerFeaturesScanListSelection_A9053")]
        [ReferSet("ScanList")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "15.00.00-17.00.00")]
        [ConsException(Source = ConsExceptionType.ConData)]
        public static bool ConIsTrkPerScanRecRefSelectionValid_717(INode self, IRecord record)
        {
            // Variant for 15.00.00 to 17.00.00. It extends the MULTISYSTEMTALKGROUP branch with a
            // PA selection check, and the LTE rule tests the broadband source instead of the LTE
            // enabled flag.
            var desiregVoiceTxMemberType = (IListField)self.GetSibling("TrkPerGeneralDisableTransmitMode_A41742");
            var scanType = (IListField)record.GetField("ScanLstGeneralScanType_A9058");
            var trkperASTROSystem = (IRefField)self.GetSibling("TrkPerGeneralSystem_A9237");

            // TGAGDISABLED with a SELECTEDCHANNEL designated member: error 101600301.
            if ((desiregVoiceTxMemberType.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key) &&
               (((IListField)record.GetField("ScanLstGeneralDesignatedVoiceTxMemberType_A21524")).Value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600301);
                // Rejected.
                return false;
            }

            // Priority monitor lists must reference the same system as the personality.
            if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                if (((IRefField)record.GetField("ScanLstGeneralRecord_A8921")).SelRecord != trkperASTROSystem.SelRecord)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600302);
                    // Error 101600302.
                    return false;
                }
            }
            else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                // Multi-system talkgroup lists are checked only when a system is selected.
                if (trkperASTROSystem.SelRecord != null)
                {
                    // Both system-level references are read before either is tested.
                    var trkSysfeaturesPASelection = (IRefField)trkperASTROSystem.SelRecord.GetField("TrkSysFeaturesPASelection_A42882");
                    var siteSelectableAlertList = (IRefField)trkperASTROSystem.SelRecord.GetField("SiteSelectableAlertList_A42060");
                    // A selected PA on the system is checked first (101600305), so it wins when
                    // both PA and alert list are set.
                    if ((trkSysfeaturesPASelection.SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600305);
                        // Rejected for PA selection.
                        return false;
                    }
                    // Then the site selectable alert list (101600303).
                    if ((siteSelectableAlertList.SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600303);
                        // Rejected for alert list.
                        return false;
                    }
                }
            }
            else
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600304);
                // Unsupported scan type: 101600304.
                return false;
            }

            // Valid unless the LTE rule below clears it.
            bool ret = true;

            // With no system the list is accepted without the LTE rule.
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (trkPerrSystemRec == null)
                return true;

            // Null record: accepted.
            var scanListRec = record as IRecord;
            if (scanListRec == null)
                return true;

            // Same reference as scanListRec; kept as a separate name for the LTE field read.
            var lteNODecimal = scanListRec as IRecord;
            if (lteNODecimal == null) return true;

            // LTE interfering frequency flag on the scan list.
            var lteInterFreqPresent = (IBoolField)lteNODecimal.GetField("ScanLstLabtoolLTEInterferingFreqPresent_A42197");

            // The LTE rule applies only when that flag is true.
            if ((trkPerrSystemRec != null) && (lteInterFreqPresent.Value == true))
            {
                var dataPro = (IRefField)trkPerrSystemRec.GetField("TrkSysGeneralDataProfileSelection_A19449");
                // No data profile on the system: accepted.
                if (dataPro.SelRecord == null) return true;
                var dataProType = (IListField)dataPro.SelRecord.GetField("DataProfGeneralDataProfileType_A21320");
                // In this variant the profile's broadband source decides, not its LTE enabled
                // flag.
                var broadBandSource = (IListField)dataPro.SelRecord.GetField("DataProfBroadbandSource_A42858");
                // Always true here, since the null case returned above.
                if (dataPro.SelRecord != null)
                {
                    if ((dataProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) ||
                        (dataProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key))
                    {
                        // Example: TRUNKINGBROADBAND or BROADBANDONLY with source INTERNALLTEMODEM
                        // makes the list invalid; any other source keeps it valid.
                        if (broadBandSource.Value == DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key)
                        {
                            // No error code is sent on this path.
                            ret = false;
                        }
                    }
                }
            }
            // True unless the LTE rule applied.
            return ret;
        }

        /// <summary>
        /// ConIsTrkPerScanRecRefSelectionValid_718
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <param name="record">reference record</param>
        /// <returns> true if the selected scan list is valid.</returns>
        [HostNode("Valid_Record", "TrkPerFeaturesScanListSelection_A9053")]
        [ReferSet("ScanList")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "17.00.00")]
        [ConsException(Source = ConsExceptionType.ConData)]
        public static bool ConIsTrkPerScanRecRefSelectionValid_718(INode self, IRecord record)
        {
            // Variant from 17.00.00. It adds an INTELLIGENTPRIORITY scan type with its own error
            // codes and an extra DVRS profile restriction; the other branches and the LTE rule
            // match the 15.00.00 variant.
            var desiregVoiceTxMemberType = (IListField)self.GetSibling("TrkPerGeneralDisableTransmitMode_A41742");
            var scanType = (IListField)record.GetField("ScanLstGeneralScanType_A9058");
            var trkperASTROSystem = (IRefField)self.GetSibling("TrkPerGeneralSystem_A9237");

            // TGAGDISABLED with a SELECTEDCHANNEL designated member: error 101600301.
            if ((desiregVoiceTxMemberType.Value == TrkPerGeneralDisableTransmitMode_A41742_Lov.ID_TGAGDISABLED.Key) &&
               (((IListField)record.GetField("ScanLstGeneralDesignatedVoiceTxMemberType_A21524")).Value == ScanLstGeneralDesignatedVoiceTxMemberType_A21524_Lov.ID_SELECTEDCHANNEL.Key))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600301);
                // Rejected.
                return false;
            }

            // Priority monitor list must reference this personality's system.
            if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
            {
                if (((IRefField)record.GetField("ScanLstGeneralRecord_A8921")).SelRecord != trkperASTROSystem.SelRecord)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600302);
                    // Error 101600302.
                    return false;
                }
            }
            else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
            {
                // Multi-system talkgroup checks need a selected system.
                if (trkperASTROSystem.SelRecord != null)
                {
                    // PA selection and site alert list are read from the system record.
                    var trkSysfeaturesPASelection = (IRefField)trkperASTROSystem.SelRecord.GetField("TrkSysFeaturesPASelection_A42882");
                    var siteSelectableAlertList = (IRefField)trkperASTROSystem.SelRecord.GetField("SiteSelectableAlertList_A42060");
                    // PA selected: error 101600305, checked before the alert list.
                    if ((trkSysfeaturesPASelection.SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600305);
                        // Rejected.
                        return false;
                    }
                    // Alert list selected: error 101600303.
                    if ((siteSelectableAlertList.SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600303);
                        // Rejected.
                        return false;
                    }
                }
            }
            else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
            {
                // Intelligent priority lists follow the same system-level rules with separate
                // codes 101600306 and 101600307. They also forbid a DVRS profile on this
                // personality (101600308). With no system selected none of the three checks run,
                // not even the DVRS one.
                if (trkperASTROSystem.SelRecord != null)
                {
                    // Same two system references as the multi-system branch.
                    var trkSysfeaturesPASelection = (IRefField)trkperASTROSystem.SelRecord.GetField("TrkSysFeaturesPASelection_A42882");
                    var siteSelectableAlertList = (IRefField)trkperASTROSystem.SelRecord.GetField("SiteSelectableAlertList_A42060");
                    // PA selected on the system.
                    if ((trkSysfeaturesPASelection.SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600306);
                        // Rejected with 101600306.
                        return false;
                    }
                    // Alert list selected on the system.
                    if ((siteSelectableAlertList.SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600307);
                        // Rejected with 101600307.
                        return false;
                    }
                    // The DVRS profile is a sibling of this personality, not a system field.
                    if ((((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord != null))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600308);
                        // Rejected with 101600308.
                        return false;
                    }
                }
            }
            else
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600304);
                // Any other scan type: 101600304.
                return false;
            }

            // Valid unless the LTE rule clears it.
            bool ret = true;

            // No system: accepted without the LTE rule.
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (trkPerrSystemRec == null)
                return true;

            // Null record: accepted.
            var scanListRec = record as IRecord;
            if (scanListRec == null)
                return true;

            // Same record under the name used for the LTE flag read.
            var lteNODecimal = scanListRec as IRecord;
            if (lteNODecimal == null) return true;

            // LTE interfering frequency flag of the scan list.
            var lteInterFreqPresent = (IBoolField)lteNODecimal.GetField("ScanLstLabtoolLTEInterferingFreqPresent_A42197");

            // The LTE rule applies only when that flag is true.
            if ((trkPerrSystemRec != null) && (lteInterFreqPresent.Value == true))
            {
                var dataPro = (IRefField)trkPerrSystemRec.GetField("TrkSysGeneralDataProfileSelection_A19449");
                // No data profile: accepted.
                if (dataPro.SelRecord == null) return true;
                var dataProType = (IListField)dataPro.SelRecord.GetField("DataProfGeneralDataProfileType_A21320");
                // Broadband source decides the LTE rule in this variant.
                var broadBandSource = (IListField)dataPro.SelRecord.GetField("DataProfBroadbandSource_A42858");
                // Always true here, since the null case returned.
                if (dataPro.SelRecord != null)
                {
                    if ((dataProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) ||
                        (dataProType.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key))
                    {
                        // Broadband data profile type with INTERNALLTEMODEM source makes the list
                        // invalid.
                        if (broadBandSource.Value == DataProfBroadbandSource_A42858_Lov.ID_INTERNALLTEMODEM.Key)
                        {
                            // No error code is sent on this path.
                            ret = false;
                        }
                    }
                }
            }
            // True unless the LTE rule applied.
            return ret;
        }

        /// <summary>
        /// ConDvrsMsuGenStsOnModChgApp
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerFeaturesStatusEnable_A9188")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConDvrsMsuGenStsOnModChgApp(INode self)
        {
            // Applicability of the status enable field up to 14.00.00; self is the boolean field
            // itself. Under enabled DVRS hardware and a selected DVRS profile whose
            // generate-status-on-mode-change flag is true, a false value makes the field not
            // applicable and sends error 101600401.
            var hardWareEnable = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911");
            if (hardWareEnable.Value)
            {
                // An empty DVRS profile reference keeps the field applicable.
                var dvrsProf = (IRecord)((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord;
                if (dvrsProf != null)
                {
                    // Despite its name, this variable holds the profile's
                    // generate-status-on-mode-change flag, not a remote activation list.
                    var dvrsRemoteActivation = (IBoolField)dvrsProf.GetChild("DVRSProfGeneralGenStsOnDVRSModChg_A41801");
                    var genStsOnMod = (IBoolField)self;
                    // Paired with the Valid rule below, which rejects true under the same
                    // conditions: with the profile flag set, false makes the field not applicable
                    // and true makes it invalid.
                    if ((dvrsRemoteActivation.Value == true) && (genStsOnMod.Value == false))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600401);
                        // Not applicable, with the error sent.
                        return false;
                    }
                }
            }

            // Hardware off, no profile, profile flag off, or field value true.
            return true;
        }

        /// <summary>
        /// ConDvrsMsuGenStsOnModChgApp_7155
        /// </summary>
        /// <param name="self">The field to set visibility</param>
        /// <returns>The Visibility</returns>
        [HostNode("Applicable", "TrkPerFeaturesStatusEnable_A9188")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConDvrsMsuGenStsOnModChgApp_7155(INode self)
        {
            // Variant from 14.00.00. It runs the same check but skips it entirely when the radio
            // option record's DVRS trunking status capability flag is true.
            var radioCapa = (IBoolField)self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions").GetField("RadioWideDVRSTrunkingStatusCapability_A42772");
            var hardWareEnable = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911");
            // Both hardware enabled and capability false are needed before the profile is
            // examined.
            if (hardWareEnable.Value && (radioCapa.Value == false))
            {
                var dvrsProf = (IRecord)((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord;
                // No DVRS profile: applicable.
                if (dvrsProf != null)
                {
                    // Profile's generate-status-on-mode-change flag.
                    var dvrsRemoteActivation = (IBoolField)dvrsProf.GetChild("DVRSProfGeneralGenStsOnDVRSModChg_A41801");
                    var genStsOnMod = (IBoolField)self;
                    // Profile flag true and field false: not applicable, with error 101600401.
                    if ((dvrsRemoteActivation.Value == true) && (genStsOnMod.Value == false))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600401);
                        // Rejected.
                        return false;
                    }
                }
            }

            // Every other combination.
            return true;
        }

        /// <summary>
        /// ConDvrsMsuGenStsOnModChgValid
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <returns>true if the value is valid</returns>
        [HostNode("Valid", "TrkPerFeaturesStatusEnable_A9188")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConDvrsMsuGenStsOnModChgValid(INode self)
        {
            // Validity rule up to 14.00.00, the counterpart of the applicability rule: under the
            // same DVRS hardware and profile conditions, a true value of this field is invalid.
            var hardWareEnable = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911");
            if (hardWareEnable.Value)
            {
                // No DVRS profile: valid.
                var dvrsProf = (IRecord)((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord;
                if (dvrsProf != null)
                {
                    // Profile's generate-status-on-mode-change flag.
                    var dvrsRemoteActivation = (IBoolField)dvrsProf.GetChild("DVRSProfGeneralGenStsOnDVRSModChg_A41801");
                    var genStsOnMod = (IBoolField)self;
                    // Example: profile flag true and field true gives error 101600401 and false;
                    // field false passes here.
                    if ((dvrsRemoteActivation.Value == true) && (genStsOnMod.Value == true))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600401);
                        // Rejected.
                        return false;
                    }
                }
            }

            // No conflicting DVRS setting.
            return true;
        }

        /// <summary>
        /// ConDvrsMsuGenStsOnModChgValid_7155
        /// </summary>
        /// <param name="self">The field to check</param>
        /// <returns>true if the value is valid</returns>
        [HostNode("Valid", "TrkPerFeaturesStatusEnable_A9188")]
        [ReferSet("DVRSWide")]
        [ReferSet("DVRSProfiles")]
        [ReferSet("VirtualRadioOptions")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConDvrsMsuGenStsOnModChgValid_7155(INode self)
        {
            // Variant from 14.00.00: a radio whose DVRS trunking status capability flag is true
            // skips the check and any value is valid.
            var radioCapa = (IBoolField)self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions").GetField("RadioWideDVRSTrunkingStatusCapability_A42772");
            var hardWareEnable = (IBoolField)((IRecord)self.GetRecSetOfTopLevel("DVRSWide")[0])
                .GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911");
            // Both conditions must hold before the profile is read.
            if (hardWareEnable.Value && (radioCapa.Value == false))
            {
                var dvrsProf = (IRecord)((IRefField)self.GetSibling("TrkPerFeaturesDVRSProf_A41796")).SelRecord;
                // No profile: valid.
                if (dvrsProf != null)
                {
                    // Profile's generate-status-on-mode-change flag.
                    var dvrsRemoteActivation = (IBoolField)dvrsProf.GetChild("DVRSProfGeneralGenStsOnDVRSModChg_A41801");
                    var genStsOnMod = (IBoolField)self;
                    // Both flags true: error 101600401.
                    if ((dvrsRemoteActivation.Value == true) && (genStsOnMod.Value == true))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600401);
                        // Rejected.
                        return false;
                    }
                }
            }

            // Every other combination.
            return true;
        }

        /// <summary>
        /// ConGenPageAGKeySelectApplicable.
        /// </summary>
        /// <param name="self">The field to enable/disable.</param>
        /// <returns>The applicability.</returns>
        [HostNode("Applicable", "TrkPerAnnouncementGroupAGKeySelect_A7414")]
        [ReferSet("SecureWide")]
        public static bool ConGenPageAGKeySelectApplicable(INode self)
        {
            // The announcement group key select is applicable whenever the first SecureWide
            // record's secure operation is not DISABLED.
            return (((IListField)((IRecord)self.GetRecSetOfTopLevel("SecureWide")[0])
                           .GetField("SecWideGeneralSecureOperation_A9067")).Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key);
        }

        /// <summary>
        /// conKeySelectIsValid.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <param name="record">The record to be validated.</param>
        /// <returns> true or false.</returns>
        [HostNode("Valid_Record", "TrkPerAnnouncementGroupAGKeySelect_A7414")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "-16.00.00")]
        public static bool ConKeySelect7414IsValid(INode self, IRecord record)
        {
            // Announcement group key validation up to 16.00.00. It follows the emergency key rule
            // but differs in two ways: the data condition tests whether the system has any data
            // profile selected, not the DATADISABLED key, and both a missing KMF profile and an
            // unlisted key report 101600902.
            var asTRO25Sys = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (asTRO25Sys == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600901);
                // No system: error 101600901.
                return false;
            }

            var multikeyASTROOTAR = ((IBoolField)asTRO25Sys.GetField("TrkSysSecureMultikeyASTROOTAR_A7494")).Value;
            // Multikey OTAR off: any key is accepted.
            if (!multikeyASTROOTAR)
                return true;

            // First SecureWide record supplies the secure operation and both OTAR flags.
            var secWideTopRecSet = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secWideGeneralSecureOperation = (IListField)secWideTopRecSet.GetField("SecWideGeneralSecureOperation_A9067");
            var secWideOTARASTROOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            var secWideGeneralOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideGeneralOTAREnable_A7966");
            var trkGeneralDataProfileSelection = (IRefField)asTRO25Sys.GetField("TrkSysGeneralDataProfileSelection_A19449");

            // Any one of these accepts early: secure operation not HARDWARE, no data profile
            // selected on the system, ASTRO OTAR off, or general OTAR off.
            if (secWideGeneralSecureOperation.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key || trkGeneralDataProfileSelection.SelRecord == null
                || !secWideOTARASTROOTAREnable.Value || !secWideGeneralOTAREnable.Value)
                return true;

            // Only reached for hardware secure operation with data and both OTAR flags on.
            var kMFProfile = ((IRefField)asTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382")).SelRecord;
            if (kMFProfile == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600902);
                // Missing KMF profile: rejected with 101600902.
                return false;
            }
            else
            {
                // Unlike the emergency variants, this one tolerates a null list and then falls
                // through to the error.
                var secHardwareEncryptionKeyReferencesList = (IRecSet)kMFProfile.GetChild("SecureHardwareEncryptionKeyReferencesList");
                if (secHardwareEncryptionKeyReferencesList != null)
                {
                    // Each entry's hardware key reference is compared by reference with the
                    // candidate record.
                    foreach (var listRecord in secHardwareEncryptionKeyReferencesList)
                    {
                        var recordRef = ((IRefField)listRecord.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")).SelRecord;
                        // First matching entry accepts.
                        if (recordRef == record)
                            return true;
                    }
                }
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600902);
            // No entry matched, or no list: error 101600902.
            return false;
        }

        /// <summary>
        /// conKeySelectIsValid.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <param name="record">The record to be validated.</param>
        /// <returns> true or false.</returns>
        [HostNode("Valid_Record", "TrkPerAnnouncementGroupAGKeySelect_A7414")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "16.00.00-20.00.00")]
        public static bool ConKeySelect7414IsValid_7175(INode self, IRecord record)
        {
            // Variant for 16.00.00 to 20.00.00. The condition is written in positive form: the KMF
            // check runs only when the early-accept cases of the earlier variant do not apply, and
            // SOFTWARE with AES is treated like HARDWARE.
            var ASTRO25Sys = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (ASTRO25Sys == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600901);
                // No system: error 101600901.
                return false;
            }

            var multikeyASTROOTAR = ((IBoolField)ASTRO25Sys.GetField("TrkSysSecureMultikeyASTROOTAR_A7494")).Value;
            // Multikey OTAR off: accepted.
            if (!multikeyASTROOTAR)
                return true;

            var secWideTopRecSet = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secWideGeneralSecureOperation = (IListField)secWideTopRecSet.GetField("SecWideGeneralSecureOperation_A9067");
            var secWideOTARASTROOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            var secWideGeneralOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideGeneralOTAREnable_A7966");
            var trkGeneralDataProfileSelection = (IRefField)ASTRO25Sys.GetField("TrkSysGeneralDataProfileSelection_A19449");
            // AES flag only matters together with SOFTWARE secure operation.
            var secWideAESAlgorithmEnable = (IBoolField)secWideTopRecSet.GetField("SecureWideAESAlgorithmEnable_43201");

            // Example: SOFTWARE, AES on, data profile selected, both OTAR flags on enters the
            // block; SOFTWARE with AES off skips it and returns true.
            if ((secWideGeneralSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (secWideGeneralSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && secWideAESAlgorithmEnable.Value))
                && (trkGeneralDataProfileSelection.SelRecord != null)
                && secWideOTARASTROOTAREnable.Value && secWideGeneralOTAREnable.Value)
            {
                // The multikey KMF profile is the only source of allowed keys.
                var kMFProfile = ((IRefField)ASTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382")).SelRecord;
                if (kMFProfile == null)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600902);
                    // No profile: error 101600902.
                    return false;
                }
                else
                {
                    // Null list is tolerated and leads to the error below.
                    var secHardwareEncryptionKeyReferencesList = (IRecSet)kMFProfile.GetChild("SecureHardwareEncryptionKeyReferencesList");
                    if (secHardwareEncryptionKeyReferencesList != null)
                    {
                        // Match candidate against each hardware key reference.
                        foreach (var listRecord in secHardwareEncryptionKeyReferencesList)
                        {
                            var recordRef = ((IRefField)listRecord.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")).SelRecord;
                            // Found: accepted.
                            if (recordRef == record)
                                return true;
                        }
                    }

                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600902);
                    // Not found: error 101600902.
                    return false;
                }
            }
            // Reached when the condition block is not entered.
            return true;
        }


        /// <summary>
        /// conKeySelectIsValid.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <param name="record">The record to be validated.</param>
        /// <returns> true or false.</returns>
        [HostNode("Valid_Record", "TrkPerAnnouncementGroupAGKeySelect_A7414")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        [ReferSet("SecureKMFProfile")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConKeySelect7414IsValid_20192(INode self, IRecord record)
        {
            // Variant from 20.00.00. It adds the independent key list shortcut before the list
            // search, as in the 20.00.00 emergency key rule, and keeps this field's error codes.
            var ASTRO25Sys = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (ASTRO25Sys == null)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600901);
                // No system: error 101600901.
                return false;
            }

            var multikeyASTROOTAR = ((IBoolField)ASTRO25Sys.GetField("TrkSysSecureMultikeyASTROOTAR_A7494")).Value;
            // Multikey OTAR off: accepted.
            if (!multikeyASTROOTAR)
                return true;

            var secWideTopRecSet = self.GetRecSetOfTopLevel("SecureWide")[0];
            var secWideGeneralSecureOperation = (IListField)secWideTopRecSet.GetField("SecWideGeneralSecureOperation_A9067");
            var secWideOTARASTROOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideASTROOTARASTROOTAREnable_A7496");
            var secWideGeneralOTAREnable = (IBoolField)secWideTopRecSet.GetField("SecWideGeneralOTAREnable_A7966");
            var trkGeneralDataProfileSelection = (IRefField)ASTRO25Sys.GetField("TrkSysGeneralDataProfileSelection_A19449");
            // AES flag read for the SOFTWARE case.
            var secWideAESAlgorithmEnable = (IBoolField)secWideTopRecSet.GetField("SecureWideAESAlgorithmEnable_43201");

            // Same gating as the 16.00.00 variant.
            if ((secWideGeneralSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
                || (secWideGeneralSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && secWideAESAlgorithmEnable.Value))
                && (trkGeneralDataProfileSelection.SelRecord != null)
                && secWideOTARASTROOTAREnable.Value && secWideGeneralOTAREnable.Value)
            {
                // Multikey KMF profile from the system.
                var kMFProfile = ((IRefField)ASTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382")).SelRecord;
                if (kMFProfile == null)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600902);
                    // No profile: error 101600902.
                    return false;
                }
                else
                {
                    // Shortcut only when the KMF reference field's IsValuePrepend is false.
                    if (!((IRefField)ASTRO25Sys.GetField("TrkSysSecureMultikeyKMFProfileIndex_A8382")).IsValuePrepend)//skip PrepandValue
                    {
                        // The independent key list flag must be both true and applicable to accept
                        // without a list search.
                        var secKmfProfGenIndependentKeyList = (IBoolField)kMFProfile.GetChild("SecKmfProfGenIndependentKeyList_43597");
                        if (secKmfProfGenIndependentKeyList.Value && secKmfProfGenIndependentKeyList.Applicable)
                            return true;
                    }

                    // Otherwise the candidate must appear in the hardware key reference list.
                    var secHardwareEncryptionKeyReferencesList = (IRecSet)kMFProfile.GetChild("SecureHardwareEncryptionKeyReferencesList");
                    if (secHardwareEncryptionKeyReferencesList != null)
                    {
                        // Reference comparison per entry.
                        foreach (var listRecord in secHardwareEncryptionKeyReferencesList)
                        {
                            var recordRef = ((IRefField)listRecord.GetField("SecKmfProfSecureHardwareEncryptionKeyReferencesListHardwareKeyReference_A8194")).SelRecord;
                            // Found: accepted.
                            if (recordRef == record)
                                return true;
                        }
                    }

                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600902);
                    // Not found: error 101600902.
                    return false;
                }
            }
            // The KMF profile is not consulted when the condition block is skipped.
            return true;
        }

        /// <summary>
        /// ConSecureAndAGNotNoneAndBndWidthNot125.
        /// </summary>
        /// <param name="self">The field to enable/disable.</param>
        /// <returns>The applicability.</returns>
        [HostNode("Applicable", "TrkPerAnnouncementGroupAGSecureClearStrapping_A9089")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("SecureWide")]
        public static bool ConSecureAndAGNotNoneAndBndWidthNot125(INode self)
        {
            // Secure/clear strapping for the announcement group is not applicable when no system
            // is selected. With a system, it needs a nonzero announcement group number and a
            // secure operation other than DISABLED; only these two conditions are read.
            bool returnValue = false;
            var trkperSystem = (IRefField)self.GetSibling("TrkPerGeneralSystem_A9237");

            if (trkperSystem.SelRecord != null)
            {
                //1 if In Secure is not disable and AGNumber != none then enable.
                var secWideOption = (IListField)((IRecord)self.GetRecSetOfTopLevel("SecureWide")[0])
                .GetField("SecWideGeneralSecureOperation_A9067");
                // The announcement group number; 0 makes the strapping not applicable.
                var agFailSoftIntegerField = (IIntegerField)self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444");

                // Example: group 5 with HARDWARE gives true; group 0 with any secure operation
                // gives false.
                return ((agFailSoftIntegerField.Value != 0) && (secWideOption.Value != SecWideGeneralSecureOperation_A9067_Lov.ID_DISABLED.Key));
            }

            // Still false when no system is selected.
            return returnValue;
        }

        /// <summary>
        /// ConAGFailsoftRxFreqIsValid
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid", "TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582")]
        [HostNode("Valid", "TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConAGFailsoftRxFreqIsValid(INode self)
        {
            // Validates a primary or secondary failsoft receive frequency up to 14.00.00. A
            // missing system or the radio's open-frequency flag accepts any value. Otherwise the
            // frequency must be in an enabled receive band (101601001) and on the grid of some
            // enabled channel identifier of the system's fixed network equipment (101601002).
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            if (trkPerrSystemRec == null)
                return true;

            // First RadioWide record, used for the open-frequency flag and the receive split
            // table.
            var radioWidet = ((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0]);

            if (((IBoolField)radioWidet.GetField("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
                return true;

            // The decimal field value goes through FrequencyConvertBack and is then multiplied by
            // 5; the channel identifier values below are scaled the same way, so every comparison
            // uses one unit.
            var frequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;

            // Passed to the band check together with RadioWide and its split table; this variant
            // passes null where the model record would go.
            var virtualRadioOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            var rxFreqSplit = (IRecSet)radioWidet.GetChild("RxFrequencySplit");

            // A frequency outside every enabled receive band fails before the grid is checked.
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(frequency, virtualRadioOption, radioWidet, rxFreqSplit, null, false))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601001);
                // Rejected with 101601001.
                return false;
            }

            // The grid comes from the channel identifiers of the equipment the system references.
            var fixedNetwork = (IRefField)trkPerrSystemRec.GetField("TrkSysFixedNetworkEquipment_42165");

            // With no equipment selected the loop is skipped and the value is rejected with
            // 101601002.
            if (fixedNetwork.SelRecord != null)
            {
                foreach (var rec in (IRecSet)fixedNetwork.SelRecord.GetChild("ASTRO25FNEChannelID"))
                {
                    var selected = (IBoolField)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222");
                    // The spacing conversion passes true as the last argument, unlike the
                    // frequency conversions, which pass false.
                    var spacing = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660").Value, 1, true) * 5;
                    var baseFrequency = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546").Value, 1, false) * 5;

                    // Only enabled identifiers count, and the frequency must lie between base and
                    // base + spacing × 4095 inclusive. Example: base 1000, spacing 25 allows 1000
                    // to 103375.
                    if (selected.Value == true && frequency >= baseFrequency
                        && frequency <= baseFrequency + spacing * 4095)
                    {
                        // The offset from base must be a whole number of spacings: with base 1000
                        // and spacing 25, 1050 passes and 1060 fails (remainder 10). A zero
                        // spacing collapses the range to the base frequency itself.
                        if (spacing == 0 || (frequency - baseFrequency) % spacing == 0)
                        {
                            // First identifier that fits accepts.
                            return true;
                        }
                    }
                }
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601002);

            // No identifier fits, or there is no equipment: rejected after error 101601002.
            return false;
        }

        /// <summary>
        /// ConAGFailsoftRxFreqIsValid
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid", "TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582")]
        [HostNode("Valid", "TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConAGFailsoftRxFreqIsValid_7155(INode self)
        {
            // Variant from 14.00.00 that also passes the VirtualRadioModel record to the band
            // check. Both failure paths report 101601001.
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;

            // No system: accepted.
            if (trkPerrSystemRec == null)
                return true;

            var radioWidet = ((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0]);

            // Open-frequency radios accept any value.
            if (((IBoolField)radioWidet.GetField("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
                return true;

            // Same conversion and scaling as the earlier variant.
            var frequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;

            var virtualRadioOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            // Model record used only by the band check.
            var virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            var rxFreqSplit = (IRecSet)radioWidet.GetChild("RxFrequencySplit");

            // Out of every enabled receive band: 101601001.
            if (!ConstraintUtility.IsRxFrequencyBandEnabled(frequency, virtualRadioOption, radioWidet, rxFreqSplit, virtualRadioModel, false))
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601001);
                // Rejected.
                return false;
            }

            // Channel identifiers of the system's equipment define the grid.
            var fixedNetwork = (IRefField)trkPerrSystemRec.GetField("TrkSysFixedNetworkEquipment_42165");

            // No equipment: falls through to the error.
            if (fixedNetwork.SelRecord != null)
            {
                foreach (var rec in (IRecSet)fixedNetwork.SelRecord.GetChild("ASTRO25FNEChannelID"))
                {
                    var selected = (IBoolField)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222");
                    // Spacing converted with the last argument true, the others with false.
                    var spacing = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660").Value, 1, true) * 5;
                    var baseFrequency = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546").Value, 1, false) * 5;

                    // Inclusive range from base to base + spacing × 4095, enabled identifiers
                    // only.
                    if (selected.Value == true && frequency >= baseFrequency
                        && frequency <= (baseFrequency + spacing * 4095))
                    {
                        // Divisibility by spacing, or zero spacing, places the frequency on the
                        // grid.
                        if (spacing == 0 || (frequency - baseFrequency) % spacing == 0)
                        {
                            // First fitting identifier accepts.
                            return true;
                        }
                    }
                }
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601001);

            // Rejected after error 101601001.
            return false;
        }

        /// <summary>
        /// ConAGFailsoftTxFreqApplicability
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> false if the Failsoft Rx Frequency lies inside the 700/800/900 MHz ranges.</returns>
        [HostNode("Applicable", "TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583")]
        [HostNode("Editable", "TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583")]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static bool ConAGFailsoftTxFreqApplicability(INode self)
        {
            // The failsoft transmit frequency is applicable and editable only when announcement
            // group failsoft is on, the failsoft type is TALKGROUP, the group number is nonzero,
            // and the receive frequency is not inside a 700, 800 or 900 named receive split band.
            var fsAGNumber = (IIntegerField)self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444");
            var agFailsoft = (IBoolField)self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroupFailsoft_A8597");
            var failsoftType = (IListField)self.GetSibling("TrkPerGeneralFailsoftType_A8599");

            // If any of the three base conditions fails, the band loop is skipped and the result
            // is false.
            var failsoftApplicability = (agFailsoft.Value == true && failsoftType.Value == TrkPerGeneralFailsoftType_A8599_Lov.ID_TALKGROUP.Key && fsAGNumber.Value != 0);

            if (failsoftApplicability)
            {
                // The sibling receive frequency is converted and scaled by 5, matching the split
                // boundaries below.
                var rxFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582")).Value, 1, false) * 5;

                // Split table of the first RadioWide record.
                var rxFrequencySplitRec = ((IRecSet)((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0])
                .GetChild("RxFrequencySplit"));

                // Every split is inspected with no early exit; the matching splits can only clear
                // the result.
                foreach (var record in rxFrequencySplitRec)
                {
                    var name = ((IListField)record.GetField("RadWideLabtoolRxBandSplitName_A24797")).Value;
                    var startFrequency = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)record).GetField("RadWideLabtoolRxStartFrequencySplit_A9032").Value, 1, false) * 5;
                    var endFrequency = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)record).GetField("RadWideLabtoolRxEndFrequencySplit_A9015").Value, 1, false) * 5;

                    // Both 700 split keys use exclusive bounds at both ends. Example: start 100,
                    // end 200 excludes 100 and 200 themselves.
                    if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key
                        || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                    {
                        if (rxFrequency > startFrequency && rxFrequency < endFrequency)
                        {
                            // Receive frequency inside a 700 split: transmit field not applicable.
                            failsoftApplicability = false;
                        }
                    }

                    // The 800 split includes its start frequency and excludes its end.
                    if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key
                        && (rxFrequency >= startFrequency && rxFrequency < endFrequency))
                    {
                        // Inside the 800 split.
                        failsoftApplicability = false;
                    }

                    // The 900 split uses exclusive bounds at both ends, like 700.
                    if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key
                        && (rxFrequency > startFrequency && rxFrequency < endFrequency))
                    {
                        // Inside the 900 split.
                        failsoftApplicability = false;
                    }
                }
            }

            // True only if all base conditions held and no named split contained the receive
            // frequency.
            return failsoftApplicability;
        }

        /// <summary>
        /// ConAGFailsoftTxFreqIsValid
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid", "TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool ConAGFailsoftTxFreqIsValid(INode self)
        {
            // Version up to 14.00.00. Both frequencies are converted and scaled by 5 before being
            // handed to the shared helper.
            var txFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            var rxFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582")).Value, 1, false) * 5;

            // The helper decides; this wrapper only adds error 101601101 when it fails.
            if (GetAGFailsoftSecTxFreqIsValid(self, txFrequency, rxFrequency))
            {
                // Valid transmit frequency.
                return true;
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601101);

            // Rejected after the error.
            return false;
        }

        /// <summary>
        /// ConAGFailsoftTxFreqIsValid
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid", "TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConAGFailsoftTxFreqIsValid_7155(INode self)
        {
            // Version from 14.00.00; the same pattern uses the helper variant that also considers
            // the model record.
            var txFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            var rxFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582")).Value, 1, false) * 5;

            // Helper result is returned unchanged.
            var isValid = GetAGFailsoftSecTxFreqIsValid_7155(self, txFrequency, rxFrequency);
            if (!isValid)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601101);
            }
            // Error 101601101 is sent only on false.
            return isValid;
        }

        /// <summary>
        /// ConAGSecondaryTxFreqApplicability
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> false if the Secondary Failsoft Rx Frequency lies inside the 700/800/900 MHz ranges.</returns>
        [HostNode("Applicable", "TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903")]
        [HostNode("Editable", "TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903")]
        [ReferSet("RxFrequencySplit")]
        [ReferSet("RadioWide")]
        public static bool ConAGSecondaryTxFreqApplicability(INode self)
        {
            // Secondary counterpart of the failsoft transmit applicability. It also requires the
            // secondary failsoft flag, and it tests the secondary receive frequency against the
            // same 700, 800 and 900 splits.
            var fsAGNumber = (IIntegerField)self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroup_A7444");
            var agFailsoft = (IBoolField)self.GetSibling("TrkPerAnnouncementGroupAnnouncementGroupFailsoft_A8597");
            var agSecondaryFS = (IBoolField)self.GetSibling("TrkPerAnnouncementGroupAGSecondaryFailsoft_A19990");
            var failsoftType = (IListField)self.GetSibling("TrkPerGeneralFailsoftType_A8599");
            // All four conditions must hold before the band loop runs.
            var secondaryApplicability = (failsoftType.Value == TrkPerGeneralFailsoftType_A8599_Lov.ID_TALKGROUP.Key && agFailsoft.Value == true && agSecondaryFS.Value == true && fsAGNumber.Value != 0);

            if (secondaryApplicability)
            {
                // Secondary receive frequency, scaled by 5 after conversion.
                var rxFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895")).Value, 1, false) * 5;

                // Split table of the first RadioWide record.
                var rxFrequencySplitRec = ((IRecSet)((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0])
                .GetChild("RxFrequencySplit"));

                // All splits inspected; matches can only clear the result.
                foreach (var record in rxFrequencySplitRec)
                {
                    var name = ((IListField)record.GetField("RadWideLabtoolRxBandSplitName_A24797")).Value;
                    var startFrequency = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)record).GetField("RadWideLabtoolRxStartFrequencySplit_A9032").Value, 1, false) * 5;
                    var endFrequency = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)record).GetField("RadWideLabtoolRxEndFrequencySplit_A9015").Value, 1, false) * 5;

                    // Exclusive bounds for both 700 keys.
                    if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key
                        || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                    {
                        if (rxFrequency > startFrequency && rxFrequency < endFrequency)
                        {
                            // Inside a 700 split.
                            secondaryApplicability = false;
                        }
                    }

                    // 800 split: start inclusive, end exclusive.
                    if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key
                        && (rxFrequency >= startFrequency && rxFrequency < endFrequency))
                    {
                        // Inside the 800 split.
                        secondaryApplicability = false;
                    }

                    // 900 split: exclusive at both ends.
                    if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key
                        && (rxFrequency > startFrequency && rxFrequency < endFrequency))
                    {
                        // Inside the 900 split.
                        secondaryApplicability = false;
                    }
                }
            }

            // Applicable only when all flags hold and no named split contained the secondary
            // receive frequency.
            return secondaryApplicability;
        }

        /// <summary>
        /// conAGSecondaryFSTxFreqIsValid
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid", "TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "-14.00.00")]
        public static bool conAGFailsoftSecTxFreqIsValid(INode self)
        {
            // Secondary failsoft transmit validation up to 14.00.00, paired with the secondary
            // receive frequency.
            var txFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            // Converted and scaled by 5 to match the helper's units.
            var secRxFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895")).Value, 1, false) * 5;

            // Same helper as the primary transmit check, so the same band, fixed-offset and grid
            // rules apply.
            if (GetAGFailsoftSecTxFreqIsValid(self, txFrequency, secRxFrequency))
            {
                // Valid.
                return true;
            }

            ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601101);

            // Rejected after error 101601101.
            return false;
        }

        /// <summary>
        /// conAGSecondaryFSTxFreqIsValid
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Valid", "TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("TxFrequencySplit")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool conAGFailsoftSecTxFreqIsValid_7155(INode self)
        {
            // Variant from 14.00.00; it reports 600501201 rather than the 101601101 used by the
            // primary transmit variant.
            var txFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false) * 5;
            var secRxFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895")).Value, 1, false) * 5;

            // Model-aware helper.
            var isValid = GetAGFailsoftSecTxFreqIsValid_7155(self, txFrequency, secRxFrequency);
            if (!isValid)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)600501201);
            }
            // Error sent only on false.
            return isValid;
        }

        /// <summary>
        /// ConIsASTRO25AndNGI.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <returns> true or false</returns>
        [HostNode("Applicable", "TrkPerAnnouncementGroupAGSystemID_A19705")]
        [HostNode("Applicable", "TrkPerAnnouncementGroupAGWACNID_A19706")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConIsASTRO25AndNGI(INode self)
        {
            // Announcement group system and WACN ID fields are applicable only when the system's
            // equipment coverage type is INTERWACNROAMING; no system or no equipment gives false.
            var recField = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (recField != null)
            {
                var fixedNetworkRec = ((IRefField)recField.GetField("TrkSysFixedNetworkEquipment_42165")).SelRecord;
                if (fixedNetworkRec != null)
                {
                    // Only one coverage key qualifies here, narrower than the four accepted by
                    // ConTrkSysAmssIsSmartZone.
                    return ((IListField)fixedNetworkRec.GetField("TrkSysGeneralCoverageType_A7782")).Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key;
                }
            }

            // Missing system or equipment.
            return false;
        }

        #region
        /// <summary>
        /// Checks if the given frequency is a valid transmit frequency on W900 in rdio wide
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <param name="txFreqValue">The transmitter frequency.</param>
        /// <param name="rxFreqValue">The receiver frequency.</param>
        /// <returns>A value indicating whether the transmitter frequency is valid on W900 or not.</returns>
        private static bool GetTxFrequencyValid(INode self, int txFreqValue, int rxFreqValue)
        {
            // Decides transmit validity by a fixed offset from the receive frequency, chosen by
            // which named receive split contains that receive frequency. The first split that
            // contains the receive frequency decides the result.
            var radioWideTxRxRecords = self.GetRecSetOfTopLevel("RadioWide")[0];
            // Split table of the first RadioWide record; the boundaries are scaled by 5 like the
            // arguments.
            var rxFreqSplit = ((IRecord)radioWideTxRxRecords).GetChild("RxFrequencySplit") as IRecSet;
            foreach (var record in rxFreqSplit)
            {
                var name = ((IListField)record.GetField("RadWideLabtoolRxBandSplitName_A24797")).Value;
                var startFrequency = ConstraintUtility.FrequencyConvertBack((decimal)record.GetField("RadWideLabtoolRxStartFrequencySplit_A9032").Value, 1, false) * 5;
                var endFrequency = ConstraintUtility.FrequencyConvertBack((decimal)record.GetField("RadWideLabtoolRxEndFrequencySplit_A9015").Value, 1, false) * 5;

                if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M.Key
                    || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_700M_1.Key)
                {
                    // 700 splits, exclusive bounds: transmit must equal receive + 30000000 in the
                    // scaled units. Example: receive 100000000 requires transmit 130000000.
                    if (rxFreqValue > startFrequency && rxFreqValue < endFrequency)
                    {
                        // Exact equality; any other transmit value returns false right away.
                        return txFreqValue == rxFreqValue + 30000000;
                    }
                }

                // 800 split, start inclusive, end exclusive.
                if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_800M.Key
                    && (rxFreqValue >= startFrequency && rxFreqValue < endFrequency))
                {
                    // Transmit must equal receive − 45000000. Example: receive 100000000 requires
                    // 55000000.
                    return txFreqValue == rxFreqValue - 45000000;
                }

                // 900 split, exclusive bounds.
                if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolRxBandSplitName_A24797_Lov.ID_P_900M.Key
                    && (rxFreqValue > startFrequency && rxFreqValue < endFrequency))
                {
                    // Transmit must equal receive − 39000000.
                    return txFreqValue == rxFreqValue - 39000000;
                }
            }

            // A receive frequency outside all three named splits places no constraint on transmit.
            return true;
        }

        /// <summary>
        /// Validate whether Tx frequency is valid.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <param name="txFreqValue">The transmitter frequency.</param>
        /// <param name="rxFreqValue">The receiver frequency.</param>
        /// <returns>Return a value indicate whether the value valid or not.</returns>
        private static bool GetAGFailsoftSecTxFreqIsValid(INode self, int txFreqValue, int rxFreqValue)
        {
            // Shared transmit check for primary and secondary failsoft up to 14.00.00. A missing
            // system or open frequency accepts; a disabled transmit band rejects. If the utility's
            // 700/800/900 pairing check passes, the value is accepted. Otherwise only VHF, UHF1 or
            // UHF2 transmit frequencies on an enabled channel grid, taken at the base or at the
            // offset transmit base, are valid.
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (trkPerrSystemRec == null)
                return true;

            // First RadioWide record supplies the open-frequency flag and the transmit split
            // table.
            var radioWidet = ((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0]);

            if (((IBoolField)radioWidet.GetField("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
                return true;

            // Passed to the band check with null in the model position.
            var virtualRadioOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            var txFreqSplit = (IRecSet)radioWidet.GetChild("TxFrequencySplit");

            // A transmit frequency outside every enabled transmit band fails immediately.
            if (!ConstraintUtility.IsTxFrequencyBandEnabled(txFreqValue, virtualRadioOption, radioWidet, txFreqSplit, null))
            {
                return false;
            }

            // A true result from the pairing utility accepts without the grid loop; false falls
            // through to the grid loop.
            if (ConstraintUtility.IsTxFrquencyBandValidOn7800And900ForAstro25(rxFreqValue, txFreqValue, txFreqSplit))
            {
                return true;
            }

            // Grid search over transmit splits. Here split and channel values are not pre-scaled,
            // so each comparison multiplies them by 5 inline.
            foreach (var record in txFreqSplit)
            {
                var name = ((IListField)record.GetField("RadWideLabtoolTxBandSplitName_A24799")).Value;
                var startFrequency = ConstraintUtility.FrequencyConvertBack((decimal)record.GetField("RadWideLabtoolTxStartFrequencySplit_A9571").Value, 1, false);
                var endFrequency = ConstraintUtility.FrequencyConvertBack((decimal)record.GetField("RadWideLabtoolTxEndFrequencySplit_A9532").Value, 1, false);

                // Only these three split names lead to a grid check; a frequency found only in
                // other splits ends with false.
                if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key
                    || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key
                    || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key)
                {
                    // Inclusive bounds after scaling.
                    if (txFreqValue >= startFrequency * 5 && txFreqValue <= endFrequency * 5)
                    {
                        var fixedNetwork = (IRefField)trkPerrSystemRec.GetField("TrkSysFixedNetworkEquipment_42165");

                        // In such a band with no equipment selected, no grid can be checked and
                        // the value is accepted.
                        if (fixedNetwork.SelRecord == null)
                        {
                            return true;
                        }

                        // Each enabled channel identifier offers two grids.
                        foreach (var rec in (IRecSet)fixedNetwork.SelRecord.GetChild("ASTRO25FNEChannelID"))
                        {
                            var selected = (IBoolField)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222");
                            var spacing = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660").Value, 1, true);
                            var baseFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)((IRecord)rec).GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false);

                            // Disabled identifiers are skipped entirely.
                            if (selected.Value == true)
                            {
                                // First grid starts at the base: upper bound base × 5 + spacing ×
                                // 5 × 4095.
                                if (txFreqValue >= baseFrequency * 5 && txFreqValue <= baseFrequency * 5 + spacing * 5 * 4095)
                                {
                                    // Multiple of the scaled spacing from the base, or zero
                                    // spacing, accepts.
                                    if (spacing == 0 || (txFreqValue - baseFrequency * 5) % (spacing * 5) == 0)
                                    {
                                        return true;
                                    }
                                }

                                // Second grid: the transmit offset of the identifier.
                                var offset = ConstraintUtility.FrequencyConvertBack(((IDecimalField)((IRecord)rec).GetChild("TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416")).Value, 1, false);
                                // The ID_P__2 sign key adds the offset to the base; any other sign
                                // value subtracts it. Example: base 100, offset 5, other sign
                                // gives transmit base 95, scaled 475.
                                var transmitBaseFrequency = ((IListField)((IRecord)rec).GetChild("TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417")).Value
                                    == ASTRO.RadioFeatures.Consts.TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov.ID_P__2.Key
                                    ? baseFrequency + offset
                                    : baseFrequency - offset;

                                // Same inclusive range test from the transmit base.
                                if (txFreqValue >= transmitBaseFrequency * 5 && txFreqValue <= transmitBaseFrequency * 5 + spacing * 5 * 4095)
                                {
                                    // On the offset grid: accepted.
                                    if (spacing == 0 || (txFreqValue - transmitBaseFrequency * 5) % (spacing * 5) == 0)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Not in a VHF/UHF split or on no enabled grid.
            return false;
        }

        /// <summary>
        /// Validate whether Tx frequency is valid.
        /// </summary>
        /// <param name="self">The field to check.</param>
        /// <param name="txFreqValue">The transmitter frequency.</param>
        /// <param name="rxFreqValue">The receiver frequency.</param>
        /// <returns>Return a value indicate whether the value valid or not.</returns>
        private static bool GetAGFailsoftSecTxFreqIsValid_7155(INode self, int txFreqValue, int rxFreqValue)
        {
            // Model-aware copy of the shared transmit check, used from 14.00.00. It passes the
            // VirtualRadioModel record to the band check and the RadioWide record plus model to
            // the pairing utility; the rest is identical.
            var trkPerrSystemRec = ((IRefField)self.GetSibling("TrkPerGeneralSystem_A9237")).SelRecord;
            if (trkPerrSystemRec == null)
                return true;

            // First RadioWide record.
            var radioWidet = ((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0]);

            // Open-frequency radios accept any transmit value.
            if (((IBoolField)radioWidet.GetField("RadInfoFrequencyRangesOpenFrequency_A22699")).Value == true)
                return true;

            var virtualRadioOption = self.GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            var txFreqSplit = (IRecSet)radioWidet.GetChild("TxFrequencySplit");
            // Model record used only by the two utility calls.
            var virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            // Outside every enabled transmit band: false.
            if (!ConstraintUtility.IsTxFrequencyBandEnabled(txFreqValue, virtualRadioOption, radioWidet, txFreqSplit, virtualRadioModel))
            {
                return false;
            }

            // A passing pairing check accepts without the grid search.
            if (ConstraintUtility.IsTxFrquencyBandValidOn7800And900ForAstro25_7155(rxFreqValue, txFreqValue, txFreqSplit, radioWidet, virtualRadioModel))
            {
                return true;
            }

            // Grid search; split and channel values are scaled by 5 inline.
            foreach (var record in txFreqSplit)
            {
                var name = ((IListField)record.GetField("RadWideLabtoolTxBandSplitName_A24799")).Value;
                var startFrequency = ConstraintUtility.FrequencyConvertBack((decimal)record.GetField("RadWideLabtoolTxStartFrequencySplit_A9571").Value, 1, false);
                var endFrequency = ConstraintUtility.FrequencyConvertBack((decimal)record.GetField("RadWideLabtoolTxEndFrequencySplit_A9532").Value, 1, false);

                // Only VHF, UHF1 and UHF2 splits proceed.
                if (name == ASTRO.RadioFeatures.Consts.RadWideLabtoolTxBandSplitName_A24799_Lov.ID_VHF.Key
                    || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF1.Key
                    || name == ASTRO.RadioFeatures.Consts.RadWideLabtoolTxBandSplitName_A24799_Lov.ID_UHF2.Key)
                {
                    // Inclusive bounds after scaling.
                    if (txFreqValue >= startFrequency * 5 && txFreqValue <= endFrequency * 5)
                    {
                        var fixedNetwork = (IRefField)trkPerrSystemRec.GetField("TrkSysFixedNetworkEquipment_42165");

                        // No equipment: accepted.
                        if (fixedNetwork.SelRecord == null)
                        {
                            return true;
                        }

                        // Each enabled channel identifier offers base and offset grids.
                        foreach (var rec in (IRecSet)fixedNetwork.SelRecord.GetChild("ASTRO25FNEChannelID"))
                        {
                            var selected = (IBoolField)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDIdentifierEnable_A8222");
                            var spacing = ConstraintUtility.FrequencyConvertBack((decimal)((IRecord)rec).GetField("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660").Value, 1, true);
                            var baseFrequency = ConstraintUtility.FrequencyConvertBack(((IDecimalField)((IRecord)rec).GetChild("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false);

                            // Disabled identifiers skipped.
                            if (selected.Value == true)
                            {
                                // Base grid range test.
                                if (txFreqValue >= baseFrequency * 5 && txFreqValue <= baseFrequency * 5 + spacing * 5 * 4095)
                                {
                                    // Divisible by scaled spacing, or zero spacing.
                                    if (spacing == 0 || (txFreqValue - baseFrequency * 5) % (spacing * 5) == 0)
                                    {
                                        return true;
                                    }
                                }

                                // Offset grid from the transmit offset field.
                                var offset = ConstraintUtility.FrequencyConvertBack(((IDecimalField)((IRecord)rec).GetChild("TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416")).Value, 1, false);
                                // ID_P__2 adds the offset, anything else subtracts it.
                                var transmitBaseFrequency = ((IListField)((IRecord)rec).GetChild("TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417")).Value
                                    == ASTRO.RadioFeatures.Consts.TrkSysASTRO25ChannelIDTransmitOffsetSign_A9417_Lov.ID_P__2.Key
                                    ? baseFrequency + offset
                                    : baseFrequency - offset;

                                // Offset grid range test.
                                if (txFreqValue >= transmitBaseFrequency * 5 && txFreqValue <= transmitBaseFrequency * 5 + spacing * 5 * 4095)
                                {
                                    // On the offset grid.
                                    if (spacing == 0 || (txFreqValue - transmitBaseFrequency * 5) % (spacing * 5) == 0)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // No grid matched.
            return false;
        }

        /// <summary>
        /// ConTrkCallAlertIsNotDisabled
        /// </summary>
        /// <param name="self">The field to enable/disable.</param>
        /// <returns>The applicability.</returns>
        [HostNode("Applicable", "TrkPerCallPageInCallUserAlertEnable_A9434")]
        [ReferSet("ToneSignalingListTable")]
        [ProductCPVersion(Version = "13.00.00")]
        public static bool ConTrkCallAlertIsNotDisabled_715(INode self)
        {
            // In-call user alert is applicable if the personality's selected alerting tone table
            // has any row with unmute enabled. Otherwise, and also when no table is selected, it
            // depends on the call alert page operation not being DISABLED.
            var trkPerCallPageCallAlertPageOperation = (IListField)self.GetSibling("TrkPerCallPageCallAlertPageOperation_A7597");
            var trkPerSignInTable = (IRefField)self.GetSibling("TrkPerFeaturesAstroAlertingToneTable");

            if (trkPerSignInTable.SelRecord != null)
            {
                // The first row with unmute enabled decides true, whatever the call alert
                // operation is.
                foreach (IRecord rec in (IRecSet)trkPerSignInTable.SelRecord.GetChild("ToneSignalingListTable"))
                {
                    if (((IBoolField)rec.GetField("RadErgoAstroAlertingToneTableUnmuteEnable")).Value == true)
                    {
                        return true;
                    }
                }
            }

            // Fallback: DISABLED call alert operation makes the field not applicable.
            return trkPerCallPageCallAlertPageOperation.Value != TrkPerCallPageCallAlertPageOperation_A7597_Lov.ID_DISABLED.Key;
        }

        /// <summary>
        /// ConTrkTimeOutTimerValid.
        /// </summary>
        /// <param name="self">Current checked field.</param>
        /// <returns>Return a value indicating if coding is valid.</returns>
        [HostNode("Valid", "TrkPerGeneralTimeOutTimersec_A9379")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConTrkTimeOutTimerValid(INode self)
        {
            // For 14.00.00, the time-out timer is restricted only for the model matched by the
            // model-record check below; other models accept any value here.
            var timeOutTimer = (IIntegerField)self;
            var virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            // For that model the timer must be 1 to 60 inclusive: 0 and any value above 60 are
            // rejected with 101601201.
            if (virtualRadioModel.IsAPX4000XH())
            {
                if ((timeOutTimer.Value == 0) || (timeOutTimer.Value > 60))
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601201);
                    // Rejected after the error.
                    return false;
                }
            }

            // Value within range, or another model.
            return true;
        }

        /// <summary>
        /// ValidConventionalChannel.
        /// </summary>
        /// <param name="self">The current checking field instance.</param>
        /// <param name="channel">The current checking channel.</param>
        /// <returns>Return if it is a valid conventional channel.</returns>
        private static bool ValidConventionalChannel(INode self, IRecord channel)
        {
            // A conventional revert channel must pass every check in order: a personality from the
            // ASTROConvPersonality set (101600805), no ATG/DYN talkgroup when talkgroups are in
            // use (101600806), not receive-only (101600807), a resolvable signaling system
            // (101600808 or 101600810), and that system must not disable emergency transmit
            // (101600809).
            var personality = ((IRefField)channel.GetField("ZnChanCfgChannelsPersonality_A8698")).SelRecord;

            // A personality from any other record set, or none at all, is rejected.
            if (personality == null || ((INode)personality.RecSet).Name != "ASTROConvPersonality")
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600805);
                return false;
            }

            // The talkgroup restriction applies only when the receive voice signal type is not
            // NONASTRO and the personality has talkgroups enabled.
            if ((((IListField)personality.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044")).Value != CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key) && (((IBoolField)personality.GetField("CnvPerASTROTalkgroupOptionsTalkGroupEnable_A9272")).Value == true))
            {
                var conventionalChannelRef = (IRefField)channel.GetField("ZnChanCfgChannelsConventionalChannelReference_A20560");
                // Without a conventional channel reference the talkgroup check is skipped.
                if (conventionalChannelRef.SelRecord != null)
                {
                    var talkGroup = (IRefField)conventionalChannelRef.SelRecord.GetField("CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281");
                    // ATG or DYN talkgroup on the referenced channel is rejected.
                    if ((talkGroup.Value == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_ATG.Key) || (talkGroup.Value == CnvPerConventionalChannelOptionsASTROTalkgroupID_A9281_Lov.ID_DYN.Key))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600806);
                        return false;
                    }
                }
            }

            // A receive-only personality cannot carry the emergency revert.
            if (((IBoolField)personality.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916")).Value)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600807);
                return false;
            }

            // Which signaling system applies depends on the transmit voice signal type.
            IRecord signalingSystem = null;
            // ASTRO transmit uses the ASTRO system reference; a missing one gives 101600808.
            if (((IListField)personality.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574")).Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
            {
                signalingSystem = ((IRefField)personality.GetField("CnvPerSignalingASTROSystem_A7498")).SelRecord;

                // Empty ASTRO system reference.
                if (signalingSystem == null)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600808);
                    return false;
                }
            }
            else
            {
                // For non-ASTRO transmit, only MDC signaling sets a system; any other signaling
                // type leaves it null and is rejected with 101600810.
                if (((IListField)personality.GetField("CnvPerSignalingSignalingType_A9129")).Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
                {
                    signalingSystem = ((IRefField)personality.GetField("CnvPerSignalingSystemNumber_A9243")).SelRecord;
                }

                // Covers both an empty MDC system reference and a non-MDC signaling type.
                if (signalingSystem == null)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600810);
                    return false;
                }
            }

            // The signaling system's emergency profile value must not be EMERGENCYTXDISABLED.
            if (((IRefField)signalingSystem.GetField("CnvSysGeneralEmergencyProfileSelection_A19421")).Value == CnvSysGeneralEmergencyProfileSelection_A19421_Lov.ID_EMERGENCYTXDISABLED.Key)
            {
                ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101600809);
                return false;
            }

            // All checks passed.
            return true;
        }

        /// <summary>
        /// Sets the Failsoft Tx frequency that matches the Failsoft Rx frequency.
        /// </summary>
        /// <param name="self">The field to check</param>
        [HostNode("PassiveValueSetter", "TrkPerAnnouncementGroupAGFailsoftTxFrequencyMHz_A9583", Enforced = false)]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static void conSetValueAGFailsoftTxFrequency(INode self)
        {
            // Passive setter for the failsoft transmit frequency: derives a transmit value from
            // the failsoft receive frequency and the receive split table. It writes the field only
            // when the utility reports a match; otherwise the stored value is left unchanged.
            string codeplugVersion = self.Document.CodeplugVersion;

            // Placeholder; it is written only when the utility reports success.
            decimal txValue = -1;
            var isSet = false;
            // Receive split set reached from the first RadioWide record.
            var rxRecSet = ((IRecSet)((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0]).GetRecSetFromSelf("RxFrequencySplit"));
            // Despite its name, this is the failsoft receive frequency field, the input to the
            // match.
            var imputTxfield = self.GetSibling("TrkPerAnnouncementGroupAGFailsoftRxFrequencyMHz_A9582") as IDecimalField;
            // Codeplug versions before R14.00.00 pass false as the flag, later versions pass true.
            if (GlobalUtility.CompareVersion(codeplugVersion, "R14.00.00")<0)
                isSet = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue_900M_ME(rxRecSet, imputTxfield, false, out txValue);
            else
                isSet = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue_900M_ME(rxRecSet, imputTxfield, true, out txValue);
            // Only a successful match overwrites the transmit field.
            if (isSet)
                ((IDecimalField)self).Value = txValue;
        }

        /// <summary>
        /// Sets the Secondary Failsoft Tx frequency that matches the Secondary Failsoft Rx frequency.
        /// </summary>
        /// <param name="self">The field to check</param>
        [HostNode("PassiveValueSetter", "TrkPerAnnouncementGroupAGSecondaryFSTxFrequencyMHz_A12903", Enforced = false)]
        [ReferSet("RadioWide")]
        [ReferSet("RxFrequencySplit")]
        public static void conSetValueAGSecondaryTxFrequency(INode self)
        {
            // Secondary counterpart, using CheckTxFreqValueMatchRxFreqValue rather than the
            // _900M_ME variant, with its own version threshold.
            string codeplugVersion = self.Document.CodeplugVersion;

            // Written only when a match is found.
            decimal txValue = -1;
            var isSet = false;
            // Receive split set from the first RadioWide record.
            var rxRecSet = ((IRecSet)((IRecord)self.GetRecSetOfTopLevel("RadioWide")[0]).GetRecSetFromSelf("RxFrequencySplit"));
            // Secondary receive frequency field, used as input.
            var imputTxfield = self.GetSibling("TrkPerAnnouncementGroupAGSecondaryFSRxFrequencyMHz_A8895") as IDecimalField;
            // The flag switches at R15.00.00 here, not at R14.00.00 as for the primary setter.
            if (GlobalUtility.CompareVersion(codeplugVersion, "R15.00.00") < 0)
                isSet = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(rxRecSet, imputTxfield, false, out txValue);
            else
                isSet = ConstraintUtility.CheckTxFreqValueMatchRxFreqValue(rxRecSet, imputTxfield, true, out txValue);
            // Field left unchanged when no match is found.
            if (isSet)
                ((IDecimalField)self).Value = txValue;
        }
        #endregion


        /// <summary>
        /// determines if SystemReference change is allowed by ASK work package
        /// </summary>
        /// <param name="self">work node</param>
        /// <param name="value">new value for reference</param>
        /// <returns></returns>
        [HostNode("PreCheck4SetValue", "TrkPerGeneralSystem_A9237")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25FNETalkgroup")]
        public static bool SystemChange_precheck(INode self, string value)
        {
            // Pre-check before the system reference changes. The candidate system is the one whose
            // UUID equals the new value. It is refused when its selected equipment has no
            // ASTRO25FNETalkgroup records. A value that matches no system passes.
            bool valueOk = true;
            // All records are scanned without early exit; each one with a matching UUID is
            // checked.
            foreach (IRecord rec in self.GetRecSetOfTopLevel("ASTRO25TrunkingSystem"))
            {
                if (rec.UUID == value)
                {
                    var fneRef = (IRefField)rec.GetField("TrkSysFixedNetworkEquipment_42165");
                    // A missing reference field, or an empty equipment selection, passes.
                    if (fneRef != null)
                    {
                        var fne = fneRef.SelRecord;
                        //no value is OK now
                        if (fne != null && fne.GetRecSetFromSelf("ASTRO25FNETalkgroup").TotalNum < 1)
                        {
                            // The equipment exists but has zero talkgroup records.
                            valueOk = false;
                        }
                    }
                }
            }
            // Rejection is reported as a volatile error message (600200601), not as an
            // invalid-field error.
            if (!valueOk)
            {
                ((INodeInteraction)self).PostVolatileMessage(MessageLevel.Error, (CPSErrorCodes)600200601);
            }
            // True unless a matched system failed the talkgroup rule.
            return valueOk;
        }

        /// <summary>
        /// Checks if the backup PTT operation selection is valid.
        /// </summary>
        /// <param name="self">Current checked field</param>
        [HostNode("Valid_ItemValue", "TrkPerFeatureBackupPTTOperation_A43628")]
        [ReferSet("DataProfiles")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool conIsBackupPTTOperationSelectionValid(INode self, string Value)
        {
            // Only the LMR_PREFERRED and BROADBAND_ONLY values need a backup PTT gateway; every
            // other value is valid. For these two, the personality's system must have a data
            // profile with a non-empty gateway hostname and a nonzero port. Every failure reports
            // 101601301.
            if ((Value == TrkPerFeatureBackupPTTOperation_A43628_Lov.ID_LMR_PREFERRED.Key) || (Value == TrkPerFeatureBackupPTTOperation_A43628_Lov.ID_BROADBAND_ONLY.Key))
            {
                var System = (IRefField)(self.GetSibling("TrkPerGeneralSystem_A9237"));

                // No system selected.
                if (System.SelRecord == null)
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601301);
                    return false;
                }

                // The system's data profile selection supplies the gateway settings.
                var LteProfile = (IRefField)(System.SelRecord.GetField("TrkSysGeneralDataProfileSelection_A19449"));
                if (LteProfile.SelRecord != null)
                {
                    var Port = (IIntegerField)(LteProfile.SelRecord.GetField("DataProfLTEBackupPTTGatewayPort_A43618"));
                    var Address = (IStrField)(LteProfile.SelRecord.GetField("DataProfLTEBackupPTTGatewayHostname_A43621"));

                    // Example: hostname set but port 0 is rejected; an empty or null hostname is
                    // rejected whatever the port.
                    if ((String.IsNullOrEmpty(Address.Value)) || (Port.Value == 0))
                    {
                        ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601301);
                        // Gateway incomplete.
                        return false;
                    }
                }
                else
                {
                    ((INodeInteraction)self).SendInvalidError((CPSErrorCodes)101601301);
                    // No data profile on the system.
                    return false;
                }
            }
            // A value that needs no gateway, or a complete gateway.
            return true;
        }

        /// <summary>
        /// check the selected reference if it is in the reference record set
        /// </summary>
        /// <param name="checkField">field refer to the checked</param>
        /// <param name="newVal">new selected value</param>
        /// <returns>true, checked is ok</returns>
        [HostNode("PreCheck4SetValue", "TrkPerGeneralSystem_A9237")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ProductCPVersion(Version = "20.00.00")]
        public static bool ConASK_Astro25SystemReferenceValid(INode checkField, object newVal)
        {
            // Second pre-check on the system reference, from 20.00.00. The new value is matched to
            // a trunking system by UUID.Equals. For intra-WACN roaming coverage the home WACN key
            // must be loaded; otherwise the system key for the system ID must be loaded. No
            // matching system leaves the flag false and rejects the value.
            var checked_flag = false;

            IRecSet rset = checkField.GetRecSetOfTopLevel("ASTRO25TrunkingSystem");
            // Indexed scan stopping at the first system whose UUID equals the new value.
            for (int i = 0; i < rset.TotalNum; i++)
            {
                if (rset[i].UUID.Equals(newVal))
                {
                    // The coverage type, IDs and legacy flag all come from the system's selected
                    // equipment record.
                    var selrecSystem = ((IRefField)rset[i].GetField("TrkSysFixedNetworkEquipment_42165")).SelRecord;
                    var coverageType = selrecSystem.GetField("TrkSysGeneralCoverageType_A7782");
                    var id = 0;
                    // INTRAWACNROAMING uses the home WACN ID key check and ends the search.
                    if ((coverageType as IListField).Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
                    {
                        id = ((IIntegerField)selrecSystem.GetField("TrkSysGeneralHomeWACNID_A8205")).Value;
                        checked_flag = SystemKeyHelper.IsWACNKeyLoaded(id);
                        break;
                    }
                    // All other coverage types use the system ID.
                    id = ((IIntegerField)selrecSystem.GetField("TrkSysGeneralSystemID_A9239")).Value;
                    var fneLegacySoftwareRMOnlyField = (IBoolField)(selrecSystem.GetField("FNE_AllowLegacySoftwareKey_RMOnlyField"));
                    // The legacy software key flag is inverted: when legacy keys are not allowed,
                    // only the new key type is accepted.
                    var useNewKeyTypeOnly = !fneLegacySoftwareRMOnlyField.Value;

                    // The result of the key check becomes the pre-check result.
                    checked_flag = SystemKeyHelper.IsSystemKeyLoaded(id, KeyType.ASTRO25, useNewKeyTypeOnly);
                    break;
                }
            }

            // Missing key, or no system matched.
            if (!checked_flag)
            {
                // Reported as a volatile error message 100400105.
                checkField.PostVolatileMessage(MessageLevel.Error, (CPSErrorCodes)100400105);
            }
            // True only when the required key is loaded.
            return checked_flag;
        }


        /// <summary>
        /// Update ASTRO25 Protected fields for ASK based system changes
        /// </summary>
        /// <param name="self">field to set value</param>
        /// <param name="trigger">trigger field</param>
        [HostNode("ActiveValueSetter", "Record")]
        [Trigger(SetName = "ASTRO25TrunkingPersonality", FieldName = "TrkPerGeneralSystem_A9237")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ProductCPVersion(Version = "20.00.00")]
        public static void ConUpdateAstro25TrkPersProtectedFields(INode self, INode trigger)
        {
            // Active setter fired when this personality's system field changes: self is the
            // personality record and trigger is that reference field.
            var astroRec = self as IRecord;
            var sysRec = ((IRefField)trigger).SelRecord;
            // A cleared system reference leaves the record unchanged.
            if (sysRec == null)
                return;
            // The selected system's equipment record, this personality record and true are handed
            // to EvaluateFieldValues, which applies the key-driven field values.
            ASKControl_Internal.EvaluateFieldValues(((IRefField)sysRec.GetField("TrkSysFixedNetworkEquipment_42165")).SelRecord, astroRec, true);
        }
    }
}

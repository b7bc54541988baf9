namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    using System.Linq;
    using ASTRO.RadioFeatures.Consts;
    using ASTRO.RadioFeatures.Utility;
    using BL.Core.Interface;
    using Pritatro.Common.CustomException;
    using Pritatro.CommonCPS.Server.EntityModel;

    /// <summary>
    /// Class RadioErgonomicsWide_External.
    /// </summary>
    [ConstraintSettingClass("RadioErgonomicsWide", ConstraintLevel.External)]
    public static class RadioErgonomicsWide_External
    {
        /// <summary>
        /// CONs the RAD wide last sel chan is enabled.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787 should be Editable</returns>
        [ReferSet("VirtualRadioModel")]
        [HostNode("Editable", "RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787")]
        public static bool ConRadWideLastSelChanIsEnabled(INode self)
        {
            // Applicable only when the radio is not portable, or when
            // last-selected-channel-per-zone is off; a portable radio with that option on locks
            // this field.
            var radIden = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            return !UtilityMack.IsPortable(radIden) || !(((IBoolField)self.GetSibling("RadErgoWideAdvancedLastSelectedChannelPerZone_A41073"))).Value;
        }

        /// <summary>
        /// CONs the is long keypress dur for MFK valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether the long keypress
        /// value is valid when RadErgoWideAdvancedLongKeypressDurationforMFK_A38506 is changed.</returns>
        [HostNode("Valid", "RadErgoWideAdvancedLongKeypressDurationforMFK_A38506")]
        [ReferSet("VirtualRadioModel")]
        public static bool conIsLongKeypressDurForMFKValid(INode self)
        {
            // Mobile radios skip the short/long comparison entirely and always pass.
            if (UtilityMack.IsMobile(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
            {
                return true;
            }

            var changedVal = ((IIntegerField)self.GetSibling("RadErgoWideAdvancedLongKeypressDurationforMFK_A38506")).Value;
            var comparingVal = ((IIntegerField)self.GetSibling("RadErgoWideAdvancedShortKeypressDurationforMFK_A38505")).Value;
            // Long must be strictly greater than short. For example, short 500 and long 500 is
            // rejected, while long 501 passes.
            if (changedVal > comparingVal)
            {
                return true;
            }

            ((INodeInteraction)self).SendInvalidError(ErrorDictionary.SetRadioErgoWideAdvancedLongKeypressDurationforMFKms.LongKeypressDurationMFKInvalidErrorCode);
            return false;
        }
            
        /// <summary>
        /// Checks the expected number of control heads for each candidate list item. Only the 3 and
        /// 4 head choices have extra conditions; every other choice is always valid.
        /// </summary>
        [HostNode("Valid_ItemValue", "RadErgoWideControlHeadExpectedNumofControlHeads_A7982")]
        [ReferSet("DVRSWide")]
        public static bool ConMchNumCtrlHeadsValid(INode self, string value)
        {
            var multiCtrlHHardwareEnable = (IBoolField)self.GetSibling("RadErgoWideControlHeadMultiControlHead_A8550");
            var isValid = true;
            if (value == RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_3.Key ||
                value == RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_4.Key)
            {
                // Three or four heads need all of these: DVRS hardware off, multi control head on,
                // style set to all-active, and aggregate cable length up to 40 m. If any one
                // fails, the error is raised.
                isValid = !((IBoolField)self.GetRecSetOfTopLevel("DVRSWide")[0].GetChild(
                    "RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value &&
                          multiCtrlHHardwareEnable.Value &&
                          ((IListField)self.GetSibling(
                              "RadErgoWideControlHeadMultipleControlHeadStyle_A8561")).Value ==
                          RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key &&
                          ((IListField)self.GetSibling("RadErgoWideControlHeadAggregateCableLength_A38456")).Value ==
                          RadErgoWideControlHeadAggregateCableLength_A38456_Lov.ID_UPTO40M131FT.Key;
                if (!isValid)
                {
                    ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConMchNumCtrlHeadsValid.ConMchNumCtrlHeadsInvalidErrorCode);                    
                }              
            }

            return isValid;
        }

        /// <summary>
        /// CONs the multi CH style is all active and multi CH is enabled, or multi CH is disabled.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns bool value to indicate that whether RadErgoWideControlHeadRemoteMicSource_A8930
        /// and RadErgoWideControlHeadIntercomTimeoutTimersec_A8297 need to be applicable.</returns>
        [ReferSet("VirtualRadioModel")]
        [HostNode("Applicable", "RadErgoWideControlHeadRemoteMicSource_A8930")]
        [HostNode("Applicable", "RadErgoWideControlHeadIntercomTimeoutTimersec_A8297")]
        public static bool conMultiCHStyleIsAllActvAndMultiCHIsEnOrMultiCHIsDis(INode self)
        {
            // Only mobile-only radios can have these fields applicable; every other model returns
            // false.
            if (UtilityMack.IsMobileOnly(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
            {
                var multiCtrlHHardwareEnable = (IBoolField)self.GetSibling("RadErgoWideControlHeadMultiControlHead_A8550");
                // Applicable when multi control head is off, or when it is on with the all-active
                // style.
                return ((((IListField)self.GetSibling(
                             "RadErgoWideControlHeadMultipleControlHeadStyle_A8561")).Value ==
                         RadErgoWideControlHeadMultipleControlHeadStyle_A8561_Lov.ID_ALLACTIVE.Key) &&
                        multiCtrlHHardwareEnable.Value) || (!(multiCtrlHHardwareEnable.Value));
            }

            return false;
        }

        /// <summary>
        /// CONs the RAD wide home mod sel is enabled and NonDynamic zone.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether HomeModeChannel...
        /// should be Applicable.</returns>
        [ReferSet("Zones")]
        [HostNode("Applicable", "HomeModeChannel")]
        public static bool ConRadWideHomeModSelIsEnabledAndNonDynamicZone(INode self)
        {
            // A dynamic zone selected as the home zone makes the home channel not applicable,
            // whatever the home-mode selection is.
            var zoneRef = ((IRefField)self.GetSibling("RadErgoWideHomeModeZone_A9691")).SelRecord;
            if (zoneRef != null)
            {
                var dynamic = (IBoolField)zoneRef.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257");
                if (dynamic.Value)
                {
                    return false;
                }
            }

            // With no zone selected, or with a non-dynamic zone, applicability follows the
            // home-mode selection flag alone.
            return ((IBoolField)self.GetSibling("RadErgoWideHomeModeHomeModeSelection_A8202")).Value;
        }

        /// <summary>
        /// CONs the RAD wide home mod sel zone is NonDynamicZone.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <param name="refRecord">The ref record.</param>
        /// <returns>Returns a bool value indicating whether the 
        /// zone referenced should be Normal zone or DynamicZone One Based.</returns>
        [HostNode("Valid_Record", "RadErgoWideHomeModeZone_A9691")]
        [ReferSet("Zones")]
        public static bool ConZoneReferencedIsNormalOrDynamicOneBased(INode self, IRecord refRecord)
        {
            // An empty reference is accepted here; the home channel check handles the no-zone case
            // on its own.
            if (refRecord == null)
            {
                return true;
            }

            var dynamic = (IBoolField)refRecord.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257");
            var mode = (IListField)refRecord.GetChild("ZoneChannelAssignmentRSIMode_A41831");
            
            // The dynamic check runs before the RSI mode check, so a dynamic zone always reports
            // the first error code, even when its RSI mode is also set.
            if (dynamic.Value)
            {                
                ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConZoneReferencedIsNormalOrDynamicOneBased.ConZoneReferencedIsNormalOrDynamicOneBasedInvalidErrorCode);                                
                return false;
            }

            // Any RSI mode other than disabled is rejected with a separate error code.
            if (mode.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
            {
                ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConZoneReferencedIsNormalOrDynamicOneBased.ConZoneReferencedIsNormalOrDynamicOneBasedInvalidMinErrorCode);               
                return false;
            }

            return true;
        }

        /// <summary>
        /// CONs the rad wide home mod sel channel is valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// HomeModeChannel_Max_Channel_A9693 value is valid.</returns>
        [ReferSet("Zones")]
        [ReferSet("Channel")]
        [HostNode("Valid", "HomeModeChannel")]
        public static bool ConRadWideHomeModSelChannelIsValid(INode self)
        {
            var changedVal = (IIntegerField)self;
            // The home channel is one-based, so 0 is rejected before any range check.
            if (changedVal.Value == 0)
            {
                ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConRadWideHomeModSelChannelIsValid.ConRadWideHomeModSelChannelIsValidInvalidMinChannelErrorCode);               
                return false;
            }

            var zoneRef = ((IRefField)self.GetSibling("RadErgoWideHomeModeZone_A9691")).SelRecord;
            // With no home zone chosen, the channel is checked against the largest channel count
            // among all zones. For example, zones holding 4, 16 and 8 channels allow 1 to 16.
            if (zoneRef == null)
            {
                var zoneSet = self.GetRecSetOfTopLevel("Zones");
                // If there are no zones, or every zone is empty, the maximum stays 0, so any
                // nonzero channel fails the max check.
                var chanCount = 0;
                foreach (var zone in zoneSet)
                {
                    var chanSet = zone.GetRecSetByAbsOrRelPath("Channel");
                    var chanCnt = chanSet.Count();
                    chanCount = chanCnt > chanCount ? chanCnt : chanCount;
                }

                if (changedVal.Value > chanCount)
                {
                    ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConRadWideHomeModSelChannelIsValid.ConRadWideHomeModSelChannelIsValidInvalidMaxChannelErrorCode);                    
                    return false;
                }

                return true;
            }

            // With a zone chosen, the upper bound is that zone's own channel count, and it uses a
            // different error code from the no-zone case.
            var chanRecSet = zoneRef.GetRecSetByAbsOrRelPath("Channel");
            var count = chanRecSet.Count();
            if (changedVal.Value > count)
            {
               ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConRadWideHomeModSelChannelIsValid.ConRadWideHomeModSelChannelIsValidInvalidMax2ChannelErrorCode);               
                return false;                
            }

            return true;
        }

        /// <summary>
        /// CONs the raw wide DVRS and consolette valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedConsoletteEnable_A37231
        /// is applicable.</returns>
        [ReferSet("DVRSWide")]
        [HostNode("Applicable", "RadErgoWideAdvancedConsoletteEnable_A37231")]
        [ProductCPVersion(Version = "-12.00.00")]
        public static bool ConDVRSIsEnAndConsoletteApp(INode self)
        {
            // Before version 12, the consolette option is applicable when DVRS hardware is off, or
            // when the option is already on. Keeping it applicable while set lets the Valid rule
            // flag it instead of hiding it.
            return !((IBoolField)self.GetRecSetOfTopLevel("DVRSWide")[0].GetChild(
                       "RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value || ((IBoolField)self).Value;
        }

        /// <summary>
        /// CONs the raw wide DVRS and consolette valid Version R1200.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedConsoletteEnable_A37231
        /// is applicable.</returns>
        [ReferSet("RadioWide")]
        [ReferSet("DVRSWide")]
        [HostNode("Applicable", "RadErgoWideAdvancedConsoletteEnable_A37231")]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDVRSIsEnAndConsoletteApp_V1200(INode self)
        {
            // From version 12 on, the option also needs a standalone radio; in any dual-radio role
            // it is never applicable.
            var radioRecord = self.GetRecSetOfTopLevel("RadioWide")[0];
            var consoletteIsEnabled = (IBoolField)self;
            return (!((IBoolField)self.GetRecSetOfTopLevel("DVRSWide")[0].GetField(
                         "RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value ||
                    consoletteIsEnabled.Value) && ((IListField)radioRecord.GetField("RadWideDualRadioSelection_A42236")).Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
        }

        /// <summary>
        /// CONs the raw wide DVRS and consolette valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedConsoletteEnable_A37231
        /// is Valid.</returns>
        [ReferSet("DVRSWide")]
        [HostNode("Valid", "RadErgoWideAdvancedConsoletteEnable_A37231")]
        public static bool ConDVRSIsEnAndConsoletteValid(INode self)
        {
            var changedVal = (IBoolField)self;
            // Consolette and DVRS hardware cannot both be on. Either one alone is accepted.
            if (((IBoolField)self.GetRecSetOfTopLevel("DVRSWide")[0].GetChild(
                    "RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value && changedVal.Value)
            {
                ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConDVRSIsEnAndConsoletteApp.ConDVRSIsEnAndConsoletteAppInvalidErrorCode);               
                return false;
            }

            return true;
        }

        /// <summary>
        /// CONs the MKF press behavior is NOT emergency.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedShortKeypressDurationforMFK_A38505
        /// is applicable.</returns>
        [ReferSet("MobileControl")]
        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Applicable", "RadErgoWideAdvancedShortKeypressDurationforMFK_A38505")]
        [HostNode("Applicable", "RadErgoWideAdvancedMFKInactivityTimeout_A38507")]
        public static bool ConMKFPressBehaviorIsNOTEmergency_PreR12(INode self)
        {
            var keypressNode = (IListField)self.GetRecSetOfTopLevel("MobileControl")[0]
                .GetField("RadErgoControlO2MFKButtonPress_A42217");
            // The MFK duration and timeout fields matter only when the O2 MFK press is not set to
            // emergency.
            return keypressNode.Value != RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key;
        }

        /// <summary>
        /// CONs the MKF press behavior is NOT emergency.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedLongKeypressDurationforMFK_A38506
        /// is applicable.</returns>
        [ReferSet("MobileControl")]
        [HostNode("Applicable", "RadErgoWideAdvancedLongKeypressDurationforMFK_A38506")]
        public static bool ConMKFPressBehaviorIsNOTEmergency_LongKeypressDurationforMFKms(INode self)
        {
            var keypressNode = (IListField)self.GetRecSetOfTopLevel("MobileControl")[0]
                .GetField("RadErgoControlO2MFKButtonPress_A42217");
            return keypressNode.Value != RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key;
        }

        /// <summary>
        /// Cons the set power up on last zone chan.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns a bool value indicating whether RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787
        /// can be set to false.</returns>
        [ReferSet("VirtualRadioModel")]
        [HostNode("Valid", "RadErgoWideAdvancedPowerUpOnLastSelectedZoneandChannel_A8787")]
        public static bool ConSetPowerUpOnLastZoneChan_PowerUpOnLastSelectedZoneandChannel(INode self)
        {
            var lastSelectedChannelPerZone = (IBoolField)self.GetSibling("RadErgoWideAdvancedLastSelectedChannelPerZone_A41073");
            var radioIdent = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            // Rejects clearing power-up-on-last-zone-and-channel on a portable radio while
            // last-selected-channel-per-zone is on. This matches the Editable rule above, which
            // locks the same field in that case.
            if (UtilityMack.IsPortable(radioIdent) && lastSelectedChannelPerZone.Value && !((IBoolField)self).Value)
            {
                ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConSetPowerUpOnLastZoneChan.ConSetPowerUpOnLastZoneChan_PowerUpOnLastSelectedZoneandChannel_InvalidErrorCode);               
                return false;
            }

            return true;
        }

        /// <summary>
        /// CONs the MKF press behavior is NOT emergency.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideAdvancedShortKeypressDurationforMFK_A38505
        /// is applicable.</returns>
        [ReferSet("MobileControl")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadErgoWideAdvancedShortKeypressDurationforMFK_A38505")]
        [HostNode("Applicable", "RadErgoWideAdvancedMFKInactivityTimeout_A38507")]
        public static bool ConMKFPressBehaviorIsNOTEmergencyANDSecondaryRadio(INode self)
        {
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            var mobileControlRec = self.GetRecSetOfTopLevel("MobileControl")[0];
            var radWideDualRadioSelection = (IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236");
            var keypressNode = (IListField)mobileControlRec.GetChild("RadErgoControlO2MFKButtonPress_A42217");
            // From version 12 on, these fields are also hidden on the secondary radio of a dual
            // setup.
            return keypressNode.Value != RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key &&
              radWideDualRadioSelection.Value != RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key;
        }

        /// <summary>
        /// CONs the rad ergo horn light is APP.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideHornandLightsHornLights_A8206
        /// is applicable.</returns>
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadErgoWideHornandLightsHornLights_A8206")]
        public static bool ConRadErgoHornLightIsApp(INode self)
        {
            var changeValue = (IBoolField)self;
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // On a secondary radio, horn and lights stay applicable only while on, so a set value
            // remains visible for the Valid rule below to reject.
            return !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) ||
                   changeValue.Value;
        }

        /// <summary>
        /// CONs the rad ergo horn light is valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether RadErgoWideHornandLightsHornLights_A8206
        /// should be valid.</returns>
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid", "RadErgoWideHornandLightsHornLights_A8206")]
        public static bool ConRadErgoHornLightIsValid(INode self)
        {
            var changeValue = (IBoolField)self;
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // On a secondary radio only the off state is valid; every other radio role accepts
            // either value.
            var isValid = !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value ==
                            RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) || !changeValue.Value;
            if (!isValid)
            {
                ((INodeInteraction)self).SendInvalidError(
                    ErrorDictionary.ConRadErgoHornLight.ConRadErgoHornLightInvalidErrorCode);                
            }

            return isValid;
        }

        /// <summary>
        /// CONs the rad ergo wide siren operation is APP.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWidePASirenSirenOperation_A9139 is applicable.</returns>
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadErgoWidePASirenSirenOperation_A9139")]
        public static bool ConRadErgoWideSirenOperationApp(INode self)
        {
            var changeValue = (IListField)self;
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // Same pattern for the siren: on a secondary radio it is applicable only while it is
            // not disabled.
            return !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value ==
                     RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) || !(changeValue.Value ==
                     RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key);
        }

        /// <summary>
        /// CONs the rad ergo wide siren operation valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWidePASirenSirenOperation_A9139 is valid.</returns>
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "RadErgoWidePASirenSirenOperation_A9139")]
        public static bool ConRadErgoWideSirenOperationValid(INode self, string value)
        {
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // On a secondary radio only the disabled siren value is valid. The check runs on each
            // candidate item value, not on the stored value.
            var isValid = !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value ==
                            RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) || !(value !=
                            RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key);

            if (!isValid)
            {
                ((INodeInteraction)self).SendInvalidError(
                    ErrorDictionary.ConRadErgoWideSirenOperationValid.ConRadErgoWideSirenOperationValidInvalidErrorCode);
            }

            return isValid;
        }

        /// <summary>
        /// CONs the aggregate cable length .
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideControlHeadAggregateCableLength_A38456 is applicable.</returns>
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadErgoWideControlHeadAggregateCableLength_A38456")]
        public static bool ConAggregateCableLengthApp(INode self)
        {
            var changeValue = (IListField)self;
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // Unlike the siren and horn rules, this keys on any non-standalone role. In that case
            // cable length is applicable only while it is not the up-to-40 m value.
            return !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value !=
                     RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key) || !(changeValue.Value ==
                     RadErgoWideControlHeadAggregateCableLength_A38456_Lov.ID_UPTO40M131FT.Key);
        }

        /// <summary>
        /// CONs the aggregate cable length .
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWideControlHeadAggregateCableLength_A38456 is valid.</returns>
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "RadErgoWideControlHeadAggregateCableLength_A38456")]
        public static bool ConAggregateCableLengthWhenDualRadioEnable(INode self, string value)
        {
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // Any non-standalone radio must keep the up-to-40 m cable length; a standalone radio
            // may choose any value.
            var isValid = !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value !=
                            RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key) || !(value !=
                            RadErgoWideControlHeadAggregateCableLength_A38456_Lov.ID_UPTO40M131FT.Key);

            if (!isValid)
            {
                ((INodeInteraction)self).SendInvalidError(
                    ErrorDictionary.ConAggregateCableLengthWhenDualRadioEnable.ConAggregateCableLengthWhenDualRadioEnableInvalidErrorCode);
            }

            return isValid;
        }

        /// <summary>
        /// CONs the rad ergo wide mch APP.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether 
        /// RadErgoWideControlHeadMultiControlHead_A8550 is applicable.</returns>
		[ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadErgoWideControlHeadMultiControlHead_A8550")]
        public static bool ConRadErgoWideMCHApp(INode self)
        {
            var changeValue = (IBoolField)self;
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // Multi control head stays applicable while on, or on a standalone radio, so an
            // enabled value on a dual radio can still be shown and rejected.
            return changeValue.Value ||
                   !(((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key);
        }

        /// <summary>
        /// CONs the rad ergo wide mch valid.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns>Returns a bool value indicating whether RadErgoWideControlHeadMultiControlHead_A8550
        /// should be Valid.</returns>
		[ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid", "RadErgoWideControlHeadMultiControlHead_A8550")]
        public static bool ConRadErgoWideMCHValid(INode self)
        {
            var changeValue = (IBoolField)self;
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            // Multi control head may be on only for a standalone radio.
            var isValid = !(changeValue.Value &&
                            ((IListField)radioWideRec.GetField("RadWideDualRadioSelection_A42236")).Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key);
            if (!isValid)
            {
                ((INodeInteraction)self).SendInvalidError(
                    ErrorDictionary.ConRadErgoWideMCHValid.ConRadErgoWideMCHValidInvalidErrorCode);                
            }

            return isValid;
        }

        /// <summary>
        /// CONs the rad erg wide external accessory configuration APP.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns bool value to indicate that whether only Primary Radio is active.</returns>
		[ReferSet("RadioWide")]
        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "RadioErgoCfgExternalAccessoryEnable_A36198")]
        [HostNode("Applicable", "RadErgoWideControlHeadControlHeadsRequiredforPowerUp_A7725")]
        public static bool ConDualRadioSystemIsNOTSecondaryApp(INode self)
        {
            return RadioErgoBase.ConDualRadioSystemIsNOTSecondaryApp(self);
        } 

        /// <summary>
        /// Cons the ch vip input source valid when cable length enable.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <param name="record">The record to be checked.</param>
        /// <returns>Returns a bool value indicating whether the record is valid.</returns>
        [ProductCPVersion(Version = "12.00.00")]
        [ReferSet("RadioWide")]
        [HostNode("Valid_Record", "RadErgoWideControlHeadControlHeadVIPInputSource_A7724")]
        [HostNode("Valid_Record", "RadErgoWideControlHeadRemoteMicSource_A8930")]
        [HostNode("Valid_Record", "RadErgoWideControlHeadTransceiverDEKDimControl_A9404")]
        [HostNode("Valid_Record", "RadErgoWideControlHeadTransceiverVolumeControl_A9405")]
        public static bool ConCHVIPInputSourceValidWhenCableLengthEnable(INode self, IRecord record)
        {
            // Outside standalone mode, only the record with RecNum 0 may be referenced by these
            // control head fields.
            var changedVal = (IListField)self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236");
            var curRecord = record;
            // RecNum is read without a null check, so unlike the home zone rule this one does not
            // accept an empty reference.
            if (changedVal.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key &&
                curRecord.RecNum != 0)
            {
                    ((INodeInteraction)self).SendInvalidError(
                        ErrorDictionary.ConCHVIPInputSourceValidWhenCableLengthEnable.ConCHVIPInputSourceValidWhenCableLengthEnableInvalidErrorCode);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cons the MOSCAD data valid.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns a bool value indicating whether RadErgoWideMOSCADDataEnable_A8545 should be valid.</returns>
        [ReferSet("RadioWide")]
        [ReferSet("MobileControl")]
        [ReferSet("ASTROConvPersonality")]
        [HostNode("Valid", "RadErgoWideMOSCADDataEnable_A8545")]
        public static bool conMOSCADDataValid(INode self)
        {
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            var advancedRFModemEnable = (IListField)radioWideRec.GetField("RadWideAdvancedRFModem_A8972");

            var changedVal = (IBoolField)self;
            // MOSCAD data is checked against four conflicts in a fixed order, and each has its own
            // error code: radio-wide RF modem, control head count, conventional personality RF
            // modem, then DEK boxes. Only the first conflict found is reported. Turning MOSCAD off
            // always passes.
            if (advancedRFModemEnable.Value != RadWideAdvancedRFModem_A8972_Lov.ID_DISABLED.Key && changedVal.Value)
            {
                    ((INodeInteraction)self).SendInvalidError(
                        ErrorDictionary.conMOSCADDataValid.conMOSCADDataValidRadioPerInvalidErrorCode);                    
                return false;
            }

            var expectedNumCtrHeads = (IListField)self.GetSibling("RadErgoWideControlHeadExpectedNumofControlHeads_A7982");
            // MOSCAD needs exactly one expected control head.
            if (expectedNumCtrHeads.Value != RadErgoWideControlHeadExpectedNumofControlHeads_A7982_Lov.ID_1.Key &&
                changedVal.Value)
            {
                    ((INodeInteraction)self).SendInvalidError(
                        ErrorDictionary.conMOSCADDataValid.conMOSCADDataValidExpectedNumCtrInvalidErrorCode);                                     
                return false;
            }

            var convPersRecSet = self.GetRecSetOfTopLevel("ASTROConvPersonality");
            // Every conventional personality must have its RF modem disabled; the first one with
            // it enabled stops the scan.
            foreach (var rec in convPersRecSet)
            {
                var changedVal1 = (IListField)rec.GetField("CnvPerFeatureRFModem_42485");
                if (changedVal1.Value != CnvPerFeatureRFModem_42485_Lov.ID_DISABLED.Key && changedVal.Value)
                {
                        ((INodeInteraction)self).SendInvalidError(
                            ErrorDictionary.conMOSCADDataValid.conMOSCADDataValidASTROCnvInvalidErrorCode);                    
                    return false;
                }
            }

            var mobCtrlRec = self.GetRecSetOfTopLevel("MobileControl")[0];
            var dekNumDEKBoxes = (IListField)mobCtrlRec.GetField("DEKNumberofDEKBoxes_A8579");
            // MOSCAD also needs the DEK box count set to 0.
            if (dekNumDEKBoxes.Value != DEKNumberofDEKBoxes_A8579_Lov.ID_0.Key && changedVal.Value)
            {
                    ((INodeInteraction)self).SendInvalidError(
                        ErrorDictionary.conMOSCADDataValid.conMOSCADDataValidDEKInvalidErrorCode);                    
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cons the bluetooth enable is enabled.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns a bool value indicating whether RadErgoWideAdvancedActiveMicForBTPTT_43051 and (or) RadErgoWideAdvancedBTReceiveAudio_43052 should be enabled.</returns>
        [ReferSet("RadioWide")]
        [HostNode("Applicable", "RadErgoWideAdvancedActiveMicForBTPTT_43051")]
        [HostNode("Applicable", "RadErgoWideAdvancedBTReceiveAudio_43052")]
        public static bool ConBluetoothEnableIsEnabled(INode self)
        {
            var radioWideRec = self.GetRecSetOfTopLevel("RadioWide")[0];
            var advancedBluetoothEnable = (IBoolField)radioWideRec.GetField("RadWideBluetoothBluetoothEnable_A37028");

            return advancedBluetoothEnable.Value;
        }

        /// <summary>
        /// Cons the synchronize old to active micfor bttt.
        /// </summary>
        /// <param name="self">The structure path.</param>
        [ReferSet("RadioWide")]
        [HostNode("PassiveValueSetter", "RadErgoWideAdvancedActiveMicForBTPTT_43051", Enforced = false)]
        public static void ConSyncOldToActiveMicforBTPTT(INode self)
        {
            var BTPTT_RSM_Mic = ((IBoolField)self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideBluetoothActiveRSMInternalMicIfNotBtMic_A41576"));
            var changeValue = (IListField)self;
            // With the RSM internal mic option on, the radio mic, RSM mic and wireless mic choices
            // are kept as they are; any other value is replaced with wireless mic.
            if (BTPTT_RSM_Mic.Value == true)
            {
                if (changeValue.Value != RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_RADIOMIC.Key &&
                    changeValue.Value != RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_RSMMIC.Key &&
                    changeValue.Value != RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMIC.Key)
                {
                    changeValue.Value = RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMIC.Key;
                }
            }
            else
            {
                // With the RSM internal mic option off, the only allowed value is wireless mic
                // only, so it is forced.
                if (changeValue.Value != RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMICONLY.Key)
                    changeValue.Value = RadErgoWideAdvancedActiveMicForBTPTT_43051_Lov.ID_WIRELESSMICONLY.Key;
            }
        }

        /// <summary>
        /// Cons the is long keypress dur emergency valid.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <returns>Returns a bool value to indicate that whether the long key press is valid.</returns>
        [HostNode("Valid", "RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451")]
        [ReferSet("EmergencyWide")]
        public static bool conIsLongKeypressDurEmergencyValid(INode self)
        {
            var longKeypressDurationValue = ((IIntegerField)self.GetSibling("RadErgoWideAdvancedLongKeypressDurationforEmergencyms_A8451")).Value;
            var comparingVal = ((IIntegerField)self.GetSibling("RadErgoWideAdvancedShortKeypressDurationforEmergencyms_A9126")).Value;
            var emergWideRecord = self.GetRecSetOfTopLevel("EmergencyWide")[0];
            var keepAliveEnabled = (IBoolField)emergWideRecord.GetField("EmerWideGeneralKeepAlive_A8360");

            // If keep alive field exists and button hold duration is zero
            if (longKeypressDurationValue == 0 && keepAliveEnabled != null)
            {
                // If keep alive is disabled, hold duratin is valid
                if (!keepAliveEnabled.Value)
                {
                    return true;
                }

                // If keep alive is enabled, Button Keep Alive type should not be Long Press
                    ((INodeInteraction)self).SendInvalidError(ErrorDictionary.SetRadioErgoWideAdvancedLongKeypressDurationforEmergencyms.ButtonKeepAliveCannotBeLongPressErrorCode);                    
                return false;
            }

            // Otherwise long must be strictly greater than the short emergency duration.
            if (longKeypressDurationValue > comparingVal)
            {
                return true;
            }

            ((INodeInteraction)self).SendInvalidError(ErrorDictionary.SetRadioErgoWideAdvancedLongKeypressDurationforEmergencyms.LongKeypressDurationEmergencyInvalidErrorCode);            
            return false;
        }

        /// <summary>
        /// CONs the is valid.
        /// </summary>
        /// <param name="self">The structure path.</param>
        /// <param name="value">The value.</param>
        /// <returns>Returns a bool value indicating whether
        /// RadErgoWidePASirenSirenPAAfterReset_A9140 is Valid.</returns>
        [ReferSet("MobileControl")]
        [ReferSet("DEKVIP")]
        [ReferSet("RadioVIP")]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioModel")]
        [HostNode("Valid_ItemValue", "RadErgoWidePASirenSirenPAAfterReset_A9140")]
        public static bool ConRadioIsLockedAndSirenLockChecked(INode self, string value)
		{
			// Only mobile-only radios, and only the last-state choice, are checked. Every other
			// model or value passes.
			if (UtilityMack.IsMobileOnly(self.GetRadioIdentityModelOptionRecord("VirtualRadioModel")))
            {
                if (value == RadErgoWidePASirenSirenPAAfterReset_A9140_Lov.ID_LASTSTATE.Key)
                {
                    var sirenOperation = (IListField)self.GetSibling("RadErgoWidePASirenSirenOperation_A9139");
                    var mobCtrlRecSet = self.GetRecSetOfTopLevel("MobileControl")[0];
                    var radioVipRecSet = (IRecSet)mobCtrlRecSet.GetChild("RadioVIP");
                    var dekVipRecSet = (IRecSet)mobCtrlRecSet.GetChild("DEKVIP");
                    var radioWideRecSet = self.GetRecSetOfTopLevel("RadioWide");
                    var lockOn = (IBoolField)radioWideRecSet[0]
                                     .GetChild("RadWideUserInformationandPasswordsRadioLock_A8836");
                    var sirenPassReqd = (IBoolField)radioWideRecSet[0]
                                     .GetChild("RadWideUserinfoPassRequiredForSiren_A36533");

                    // Last-state is rejected when the siren is enabled, the radio lock is on and a
                    // siren password is required.
                    if (sirenOperation.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key
                        && lockOn.Value && sirenPassReqd.Value)
                    {
                        ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConRadioIsLockedAndSirenLockChecked.ConRadioIsLockedAndSirenLockCheckedSWErrorCode);                        
                        return false;
                    }

                    // Last-state is also rejected if any radio VIP input or DEK VIP input is set
                    // to the aux siren switch. Radio VIP is checked first, and each source reports
                    // its own error code.
                    foreach (var rec in radioVipRecSet)
                    {
                        var changedVal1 = (IListField)rec.GetChild("RadVipInputFeature_A21329");
                        if (changedVal1.Value == RadVipInputFeature_A21329_Lov.ID_AUXSIRENSW.Key)
                        {
                            ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConRadioIsLockedAndSirenLockChecked.ConRadioIsLockedAndSirenLockCheckedRadioVIPErrorCode);
                            return false;
                        }
                    }

                    foreach (var rec in dekVipRecSet)
                    {
                        var changedVal1 = (IListField)rec.GetChild("DEKVIPInputFeature_A21338");
                        if (changedVal1.Value == DEKVIPInputFeature_A21338_Lov.ID_AUXSIRENSW.Key)
                        {
                            ((INodeInteraction)self).SendInvalidError(ErrorDictionary.ConRadioIsLockedAndSirenLockChecked.ConRadioIsLockedAndSirenLockCheckedDEKVIPErrorCode);                        
                            return false;
                        }
                    }
                }
            }
            
            return true;
        }
    }       
}

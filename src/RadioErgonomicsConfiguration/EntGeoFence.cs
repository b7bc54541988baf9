/*
 * Geofence radius, mobile MFK assignment, personnel accountability list, portable conventional
 * switch table and DEK VIP rules are defined here as static methods. Each method is bound by its
 * HostNode attribute to one field and one rule kind: Valid, ValidItemValue, ValidRecord,
 * PassiveValueSetter, Editable or Applicable. Every method receives the node it is bound to and
 * reads sibling, parent or top-level records through it. Validators return a bool and report each
 * failure through SendInvalidError; setters write the node's own value. The three geofence rules
 * share one condition, exactly two Coordinates records, so the setter, the validator and the
 * editable rule stay consistent.
 */
using BL.Constructor.Attribute;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using System.Device.Location;
using System;
using ASK.Interface;
using Pritatro.CommonCPS.ResourceRepository;
using ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration;
using System.Linq;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;
using RFResourceRepository;
using BL.Core;
using BL.Utility;
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    #region "Internal Constraint"
        #region "Radio_MissionCriticalGeofence"
        /// <summary>
        /// Internal rules for the geofence radius field. All three rules change behaviour on how
        /// many Coordinates records exist: two records mean the radius is derived from them, any
        /// other count means it is user-set or defaulted.
        /// </summary>
        [ConstraintSettingClass(AuthorityConstConstraintSettings.MissionCriticalGeofence, ConstraintLevel.Internal)]
        public static class MissionCriticalGeofence_Internal
        {
            //1.Valid
            #region "ConGeofenceRadiusValid"  
            [HostNode(EntRefSetConstraintSettingConsts.Valid, EntRadMissionCriticalGeofenceConsts.McGeofenceRadiusInMeters_42890)]
            public static bool ConGeofenceRadiusValid(INode self)
            {
                // The host node is the radius field itself, read as an integer field.
                IIntegerField field = self as IIntegerField;
                // Coordinates is looked up relative to this field; when it is null, none of the
                // checks below run and the value is accepted.
                IRecSet coordinatesItems = self.GetRecSetFromSelf("Coordinates");
                if (coordinatesItems != null)
                {
                    // With any count other than two, the radius is free input and only its range
                    // is checked: 0 passes, 1 to 9 fail, 10 to 5,000,000 pass, anything larger
                    // fails. For example, 5 and 5,000,001 are rejected, while 0 and 10 are
                    // accepted.
                    if (coordinatesItems.Count() != 2)
                    {
                        if ((field.Value > 0 && field.Value < 10) ||
                            field.Value > 5000000)
                        {
                            self.SendInvalidError(RadioErgoConsts.DeterminationListSizeInvalidError);
                            return false;
                        }

                    }
                    else
                    {
                        // With exactly two records, the stored radius must match the computed
                        // distance as well as the range. For example, a computed 1234 with a
                        // stored 1200 fails. When ConGetDistance gives 0 because a coordinate is
                        // out of range, a stored 0 passes.
                        int radius = ConGetDistance(coordinatesItems);
                        if(field.Value != radius  || (field.Value > 0 && field.Value < 10) ||
                            field.Value > 5000000)
                        {
                            self.SendInvalidError(RadioErgoConsts.GeofenceRadiusInvalidError);
                            return false;
                        }
                    }
                }
                return true;
            }
            #endregion

            // 3. PassiveValueSetter
            #region  "ConSetGeofenceRadius"  
            [HostNode(EntRefSetConstraintSettingConsts.PassiveValueSetter, EntRadMissionCriticalGeofenceConsts.McGeofenceRadiusInMeters_42890)]
            public static void ConSetGeofenceRadius(INode self)
            {
                // Keeps the radius in step with the coordinate list, so the Valid rule's equality
                // test holds after each recalculation.
                IRecSet coordinatesItems = self.GetRecSetFromSelf("Coordinates");
                IIntegerField radiusField = self as IIntegerField;
                if (coordinatesItems != null)
                {
                    // Two records give the computed distance, more than two give 0, and none give
                    // 10, the smallest nonzero value the Valid rule accepts. With exactly one
                    // record, the value is left unchanged.
                    if (coordinatesItems.Count() == 2)
                    {
                        radiusField.Value = ConGetDistance(coordinatesItems);
                    }
                    else if (coordinatesItems.Count() > 2)
                    {
                        radiusField.Value = 0;
                    }
                    else if (coordinatesItems.Count() == 0)
                    {
                        radiusField.Value = 10;
                    }
                }
            }

            // Calculate distance value between two coordinates records
            public static int ConGetDistance(IRecSet coordinatesItems)
            {

                // The first record is treated as north and the second as south only by position;
                // any records past the second are not read. Callers in this class only reach this
                // method with exactly two records.
                GeoCoordinate coordNorth = null;
                GeoCoordinate coordSouth = null;
                var north = coordinatesItems[0];
                // Fields are fetched by literal name and converted from their decimal value to
                // double for GeoCoordinate.
                var northLongitude = Convert.ToDouble((north.GetField("McGeofenceLongitude_42893") as IDecimalField).Value);
                var northLatitude = Convert.ToDouble((north.GetField("McGeofenceLatitude_42894") as IDecimalField).Value);
                // GeoCoordinate rejects latitude outside ±90 and longitude outside ±180 with an
                // exception, so an out-of-range pair leaves the coordinate null instead.
                if (northLongitude >= -180d && northLongitude <= 180d && northLatitude >= -90d && northLatitude <= 90d)
                {
                    coordNorth = new GeoCoordinate(northLatitude, northLongitude);
                }
                    
                // The second record is handled the same way as the first.
                var south = coordinatesItems[1];
                var southLongitude = Convert.ToDouble((south.GetField("McGeofenceLongitude_42893") as IDecimalField).Value);
                var southLatitude = Convert.ToDouble((south.GetField("McGeofenceLatitude_42894") as IDecimalField).Value);
                if (southLongitude >= -180d && southLongitude <= 180d && southLatitude >= -90d && southLatitude <= 90d)
                {
                    coordSouth = new GeoCoordinate(southLatitude, southLongitude);
                }

                // If either point was out of range, the result is 0. GetDistanceTo returns metres,
                // and Convert.ToInt32 rounds to the nearest integer with ties to even, so 1234.5
                // becomes 1234 and 1235.5 becomes 1236. For example, (0,0) and (0.01,0) are about
                // 1,113 m apart.
                if (coordNorth != null && coordSouth != null)
                {
                    return Convert.ToInt32(coordNorth.GetDistanceTo(coordSouth));
                }
                return 0;
            }
            #endregion


            /// <summary>
            /// The radius is locked exactly when two coordinates exist, because the setter then
            /// owns the value. A null set or any other count leaves it editable.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.Editable, EntRadMissionCriticalGeofenceConsts.McGeofenceRadiusInMeters_42890)]
            public static bool conGeofenceRadiusEditable(INode self)
            {
                IRecSet coordinatesItems = self.GetRecSetFromSelf("Coordinates");
                if (coordinatesItems != null && coordinatesItems.Count() == 2)
                {
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region "AdvMenu"
        #region "MobileMFKAssignmentControl"

        /// <summary>
        /// Validates a proposed MFK feature assignment on one of the two assignment records. The
        /// first two records of the set are compared against each other.
        /// </summary>
        [ConstraintSettingClass(AuthorityConstConstraintSettings.MobileMFKAssignmentControl, ConstraintLevel.Internal)]
        public static class MobileMFKAssignmentControl_Internal
        {
            [HostNode(EntRefSetConstraintSettingConsts.ValidItemValue,
            EntRadRadErgoControlO2MFKFeatureAssignmentconsts.RadErgoControlO2MFKFeatureAssignment_A41275)]
            public static bool ConValidityMFKAssignControlO2(INode self, string value)
            {
                // isValid accumulates results instead of returning early, so one call can send
                // more than one error.
                bool isValid = true;
                bool isMobileSignalIndependentProductIndependentNonProgrammableButtonValid = false;
                // The MobileControl record is required; without it the value is rejected with an
                // error.
                var mobileControlRecord = self.GetIntraTopSetRecord(EntIntraRecordConsts.MobileControl);
                if (mobileControlRecord == null)
                {
                    self.SendInvalidError(RadioErgoConsts.RadioErgoPortableControlRecIsNullError);
                    return false;
                }
                // When the button press setting is the emergency key, every assignment is accepted
                // and no further checks run.
                if ((mobileControlRecord.GetField(EntRadRadErgoControlO2MFKButtonPressconsts.RadErgoControlO2MFKButtonPress_A42217) as IListField).Value == RadErgoControlO2MFKButtonPress_A42217_Lov.ID_EMERGENCY.Key)
                {
                    return isValid;
                }
                // Searches the non-programmable button list for an up-arrow button mapped to
                // volume up. The first match ends the loop, and a match waives the volume-select
                // requirement below.
                var mobileNonProgrammableButtonList = mobileControlRecord.GetRecSetFromSelf(EntRecordConsts.MobileSignalIndependentProductIndependentNonProgrammableButtonList);
                if (mobileNonProgrammableButtonList != null && mobileNonProgrammableButtonList.TotalNum > 0)
                {
                    foreach (IRecord mobileNonProgrammableButtonRecord in mobileNonProgrammableButtonList)
                    {
                        if ((mobileNonProgrammableButtonRecord.GetField(EntRadRadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonconsts.RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777) as IListField).Value == RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonBCO_A19777_Lov.ID_UPARROW.Key
                            && (mobileNonProgrammableButtonRecord.GetField(EntRadRadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonconsts.RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778) as IListField).Value == RadErgoCfgSignalIndependentProductIndependentNonProgrammableButtonFeature_A19778_Lov.ID_VOLUMEUP.Key)
                        {
                            isMobileSignalIndependentProductIndependentNonProgrammableButtonValid = true;
                            break;
                        }
                    }
                }
                // self.RecSet holds the assignment records. Positions 0 and 1 are read, and which
                // of them is this field's parent decides the branch that runs.
                var record = self.RecSet;

                // Editing the first record: the new value must not be blank. Unless the waiver
                // applies, the new value or the second record's current value must be volume
                // select. For example, with X proposed here and Y stored on the other record, and
                // no volume-up button, the value is rejected.
                if (record[0] == self.Parent)
                {
                    // The other record's assignment is read from position 1.
                    var mfkAssignmentCurrent = record[1].GetField(EntRadRadErgoControlO2MFKFeatureAssignmentconsts.RadErgoControlO2MFKFeatureAssignment_A41275) as IListField;
                    if (value == RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_BLANK.Key)
                    {
                        self.SendInvalidError(RadioErgoConsts.RadioErgoPortableMFKAssignBlankError);
                        isValid = false;
                    }
                    if (!isMobileSignalIndependentProductIndependentNonProgrammableButtonValid
                        && mfkAssignmentCurrent.Value != RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_VOLUMESELECT.Key
                        && value != RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_VOLUMESELECT.Key)
                    {
                        self.SendInvalidError(RadioErgoConsts.RadioErgoPortableMFKAssignVolumeSelectError);
                        isValid = false;
                    }
                }
                // Editing the second record: the blank check is made on the first record's stored
                // value, not on the new value. The volume-select rule is the same as in the first
                // branch.
                if (record[1] == self.Parent)
                {
                    // The other record's assignment is read from position 0.
                    var mfkAssignmentOther = record[0].GetField(EntRadRadErgoControlO2MFKFeatureAssignmentconsts.RadErgoControlO2MFKFeatureAssignment_A41275) as IListField;
                    if (mfkAssignmentOther.Value == RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_BLANK.Key)
                    {
                        self.SendInvalidError(RadioErgoConsts.RadioErgoPortableMFKAssignOtherBlankError);
                        isValid = false;
                    }
                    if (!isMobileSignalIndependentProductIndependentNonProgrammableButtonValid
                        && mfkAssignmentOther.Value != RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_VOLUMESELECT.Key
                        && value != RadErgoControlO2MFKFeatureAssignment_A41275_Lov.ID_VOLUMESELECT.Key)
                    {
                        self.SendInvalidError(RadioErgoConsts.RadioErgoPortableMFKAssignVolumeSelectError);
                        isValid = false;
                    }
                }
                // False here if any check above sent an error.
                return isValid;
            }
        }
        #endregion

        #region "PerAccList"

        /// <summary>
        /// Record-level rule for the accountability reference field, which refers to the
        /// ActionConsolidation set.
        /// </summary>
        [ConstraintSettingClass(AuthorityConstConstraintSettings.PerAccList, ConstraintLevel.External)]
        public class PerAccList_External
        {
            [HostNode(EntRefSetConstraintSettingConsts.ValidRecord, EntRadRadioErgoConfigACReferenceconsts.RadioErgoConfigACReference_A42911)]
            [ReferSet(EntRefSetConsts.ActionConsolidation)]
            public static bool ConACListSelectionIsIndex(INode self, IRecord record)
            {
                // Only consolidation records whose action type is personnel accountability may be
                // referenced. Any other record sends the selection error and is refused.
                if ((record.GetField(EntRadRadioErgoConfigACActionTypeconsts.RadioErgoConfigACActionType_A42871) as IListField).Value ==
                    RadioErgoConfigACActionType_A42871_Lov.ID_PERSONNELACCOUNTABILITY.Key)
                {
                    return true;
                }
                self.SendInvalidError(RadioErgoConsts.PerPerAccListSelectionError);
                return false;
            }
        }

        /// <summary>
        /// The internal counterpart declares no rules.
        /// </summary>
        [ConstraintSettingClass(AuthorityConstConstraintSettings.PerAccList, ConstraintLevel.Internal)]
        public class PerAccList_Internal
        {
        }

        #endregion

        #region "PortableConventionalSwitchTable"
        /// <summary>
        /// Passive setters that copy switch positions from the first Switches record of
        /// PortableControl into the switch table's position features. RecordPos selects which table
        /// record each setter applies to.
        /// </summary>
        [ConstraintSettingClass(AuthorityConstConstraintSettings.PortableConventionalSwitchTable, ConstraintLevel.Internal)]
        public static class PortableConventionalSwitchTable_Internal
        {
            #region "ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB"
            /// <summary>
            /// For table record 0, position 1 mirrors Switches position 1.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.PassiveValueSetter,
            EntRadiFeaturePortableConventionalSwitchTablePosition1Feature_A19655Consts.SwitchConventionalSwitchTablePosition1Feature_A19655,
            RecordPos = 0)]
            public static void ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB_PositionA(INode self)
            {
                IRecord intraTopSet = self.GetIntraTopSetRecord(EntIntraRecordConsts.PortableControl);
                // Index 0 is always read, whichever table record is being set.
                IRecSet recSet = intraTopSet.GetRecSetFromSelf(
                                                    "Switches");
                IRecord record = recSet[0];
                var switchConventionalSwitchTablePosition1 =
                                (record.GetField(EntRadiConventionalSwitchesconsts.SwitchConventionalSwitchesPosition1_A7734) as IListField);

                //SwitchConventionalSwitchesPosition1_A7734      SwitchConventionalSwitchTablePosition1Feature_A19655
                (self as IListField).Value = switchConventionalSwitchTablePosition1.Value;
            }
            #endregion

            #region "conUpdateFieldsDepOnCnvButton_ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC"
            /// <summary>
            /// For table record 3, position 1 mirrors Switches position 3, then the dependent
            /// fields are updated.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.PassiveValueSetter,
            EntRadiFeaturePortableConventionalSwitchTablePosition1Feature_A19655Consts.SwitchConventionalSwitchTablePosition1Feature_A19655,
            RecordPos = 3)]
            public static void conUpdateFieldsDepOnCnvButton_ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_PositionA(INode self)
            {
                IRecord intraTopSet = self.GetIntraTopSetRecord(EntIntraRecordConsts.PortableControl);
                IRecSet recSet = intraTopSet.GetRecSetFromSelf(
                                                    "Switches");
                IRecord record = recSet[0];
                var switchConventionalSwitchTablePosition =
                                (record.GetField(EntRadiConventionalSwitchesconsts.SwitchConventionalSwitchesPosition3_A7737) as IListField);

                (self as IListField).Value = switchConventionalSwitchTablePosition.Value;

                // Runs after the copy, so the shared helper sees the new value.
                ConUpdateFieldsDepOnCnvButton(self);
            }
            #endregion

            #region "ConSyncPositionBInFirstRecCnvSwitches_ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB"
            /// <summary>
            /// For table record 0, position 2 mirrors Switches position 2; no follow-up update is
            /// made.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.PassiveValueSetter,
            EntRadiFeaturePortableConventionalSwitchTablePosition2Feature_A19656Consts.SwitchConventionalSwitchTablePosition2Feature_A19656,
            RecordPos = 0)]
            public static void ConSyncPositionBInFirstRecCnvSwitches_ConSyncPosAToSwitchTblAndDriveCnvPosBAndTrkPosAPosB_PositionB(INode self)
            {
                IRecord intraTopSet = self.GetIntraTopSetRecord(EntIntraRecordConsts.PortableControl);
                IRecSet recSet = intraTopSet.GetRecSetFromSelf(
                                                    "Switches");
                IRecord record = recSet[0];
                var switchConventionalSwitchTablePosition2 =
                                (record.GetField(EntRadiConventionalSwitchesconsts.SwitchConventionalSwitchesPosition2_A7735) as IListField);

                (self as IListField).Value = switchConventionalSwitchTablePosition2.Value;
            }
            #endregion

            #region "conUpdateFieldsDepOnCnvButton_ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConSyncPositionBInFourthRecCnvSwitches_PositionB"
            /// <summary>
            /// For table record 3, position 2 mirrors Switches position 4, then the dependent
            /// fields are updated.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.PassiveValueSetter,
            EntRadiFeaturePortableConventionalSwitchTablePosition2Feature_A19656Consts.SwitchConventionalSwitchTablePosition2Feature_A19656,
            RecordPos = 3)]
            public static void conUpdateFieldsDepOnCnvButton_ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConSyncPositionBInFourthRecCnvSwitches_PositionB(INode self)
            {
                IRecord intraTopSet = self.GetIntraTopSetRecord(EntIntraRecordConsts.PortableControl);
                IRecSet recSet = intraTopSet.GetRecSetFromSelf(
                                                    "Switches");
                IRecord record = recSet[0];
                var switchConventionalSwitchTablePosition =
                                (record.GetField(EntRadiConventionalSwitchesconsts.SwitchConventionalSwitchesPosition4_A21530) as IListField);

                (self as IListField).Value = switchConventionalSwitchTablePosition.Value;

                ConUpdateFieldsDepOnCnvButton(self);
            }
            #endregion

            #region "conUpdateFieldsDepOnCnvButton_ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConSyncPositionCInFourthRecCnvSwitches_PositionC"
            /// <summary>
            /// For table record 3, position 3 mirrors Switches position 5, then the dependent
            /// fields are updated.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.PassiveValueSetter,
            EntRadiFeaturePortableConventionalSwitchTablePosition3Feature_A19657Consts.SwitchConventionalSwitchTablePosition3Feature_A19657,
            RecordPos = 3)]
            public static void conUpdateFieldsDepOnCnvButton_ConSyncPosAToSwitchTblAndCnvPosBCAndTrkPosABC_ConSyncPositionCInFourthRecCnvSwitches_PositionC(INode self)
            {
                IRecord intraTopSet = self.GetIntraTopSetRecord(EntIntraRecordConsts.PortableControl);
                IRecSet recSet = intraTopSet.GetRecSetFromSelf(
                                                    "Switches");
                IRecord record = recSet[0];
                var switchConventionalSwitchTablePosition =
                                (record.GetField(EntRadiConventionalSwitchesconsts.SwitchConventionalSwitchesPosition5_A21531) as IListField);

                (self as IListField).Value = switchConventionalSwitchTablePosition.Value;

                ConUpdateFieldsDepOnCnvButton(self);
            }
            #endregion

            /// <summary>
            /// Hands ConstraintUtility a callback that sets a node to the zone-select key of the
            /// position 3 list. The utility decides which nodes receive the callback.
            /// </summary>
            private static void ConUpdateFieldsDepOnCnvButton(INode self)
            {
                ConstraintUtility.ConUpdateFieldsDepOnCnvButton(self, node => { (node as IListField).Value = SwitchConventionalSwitchesPosition3_A7737_Lov.ID_ZONESELECT.Key; });
            }
        }
        #endregion

        #region "DEKVIP"
        /// <summary>
        /// External DEK VIP rules that check output and input feature choices against the
        /// emergency, radio-wide, mobile control and radio VIP settings.
        /// </summary>
        [ConstraintSettingClass(AuthorityConstConstraintSettings.DEKVIP, ConstraintLevel.External)]
        public static class DEKVIP_External
        {
            /// <summary>
            /// Each restricted output value has its own check and error. Values not listed in the
            /// branches are accepted.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.ValidItemValue,
           EntRadDEKVIPConsts.DEKVIPOutputFeature_A21346)]
            [ReferSet(RefSetRadConsts.EmergencyWide)]
            [ReferSet(EntRefSetConsts.RadioVIP)]
            public static bool ConEmerAlrmRxIndicTypeNotNoIndicAndVipOutFeatureIsEmergencyAlarmRx(INode self, string value)
            {
                bool isValid = true;

                if (value == DEKVIPOutputFeature_A21346_Lov.ID_EMERGENCYALARMRX.Key)
                {
                    // Emergency alarm receive output needs the first EmergencyWide record's
                    // indicator type to be something other than no indication.
                    isValid = (((self.GetRecSetOfTopLevel("EmergencyWide")[0]).GetChild(EntRadEmerWideconsts.EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933) as IListField).Value !=
                     EmerWideGeneralEmergencyAlarmRxIndicatorType_A7933_Lov.ID_NOINDICATION.Key);
                    if (!isValid)
                    {
                        self.SendInvalidError(RadioErgoConsts.DEKEmerAlrmRxIndciTypeInvalidError);
                    }
                }
                else if (value == DEKVIPOutputFeature_A21346_Lov.ID_FRSPKRCONTROL.Key)
                {
                    // Front speaker control is allowed only on the record whose RecNum is 1.
                    isValid = ((self.Parent as IRecord).RecNum == 1);
                    if (!isValid)
                    {
                        self.SendInvalidError(RadioErgoConsts.DEKFrSpkrCtrlInvalidError);
                    }
                }
                else if (value == DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL1.Key)
                {
                    // Aux control 1 to 3 must be unique across DEK VIP outputs and must not
                    // already be used by a radio VIP output; the check is made in CheckIndexValue.
                    isValid = CheckIndexValue(self, DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL1.Key, RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL1.Key);
                    if (!isValid)
                    {
                        self.SendInvalidError(RadioErgoConsts.DEKVIPAuxConrtol1InvalidError);
                    }
                }
                else if (value == DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL2.Key)
                {
                    isValid = CheckIndexValue(self, DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL2.Key, RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL2.Key);
                    if (!isValid)
                    {
                        self.SendInvalidError(RadioErgoConsts.DEKVIPAuxConrtol2InvalidError);
                    }
                }
                else if (value == DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL3.Key)
                {
                    isValid = CheckIndexValue(self, DEKVIPOutputFeature_A21346_Lov.ID_AUXCONTROL3.Key, RadVipOutputFeature_A20947_Lov.ID_AUXCONTROL3.Key);
                    if (!isValid)
                    {
                        self.SendInvalidError(RadioErgoConsts.DEKVIPAuxConrtol3InvalidError);
                    }
                }
                return isValid;
            }
            /// <summary>
            /// Returns false as soon as another DEK VIP record holds the same aux value, or any
            /// radio VIP record under the first MobileControl record holds the matching radio VIP
            /// value. For example, choosing aux 1 on one record while another record already has
            /// aux 1 fails.
            /// </summary>
            private static bool CheckIndexValue(INode self, string DekVip_AuxControl_value, string RadioVip_AuxControl_valuse)
            {
                var mobileControlRec = self.GetRecSetOfTopLevel("MobileControl")[0];
                foreach (var dekVipRecord in self.RecSet)
                {
                    // The record holding this field is skipped by reference, so re-selecting its
                    // own current value does not count as a clash.
                    if (self.Parent != dekVipRecord)
                    {
                        if ((dekVipRecord.GetChild(EntRadDEKVIPConsts.DEKVIPOutputFeature_A21346) as IListField).Value == DekVip_AuxControl_value )
                        {
                            return false;
                        }
                    }
                }
                // Radio VIP outputs are read from the first MobileControl record's RadioVIP child
                // set.
                var radVipSet = (mobileControlRec.GetChild(EntRadioVIPconsts.RadioVIP) as IRecSet);
                foreach (var radVipRecord in radVipSet)
                {
                    if ((radVipRecord.GetChild(EntRadDEKVIPOutputFeature_ConfigS_1_T64700Consts.RadVipOutputFeature_A20947) as IListField).Value == RadioVip_AuxControl_valuse)
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Applicable rule for the listed version range. When the first RadioWide record
            /// selects secondary radio, the field is not applicable; otherwise the result comes
            /// from DEKVIP_Internal.ConNumOfDekBoxesForDEKVIP.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.Applicable, EntRadDEKVIPConsts.DEKVIPOutputFeature_A21346)]
            [ReferSet(RefSetRadConsts.MobileControl)]
            [ReferSet(RefSetRadConsts.RadioWide)]
            [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "12.00.00-13.01.00")]
            public static bool ConNumOfDekBoxesForDEKVIPForR4(INode self)
            {
                INode radioWideNode = self.GetRecSetOfTopLevel(RefSetRadConsts.RadioWide)[0];
                if ((radioWideNode.GetField(EntRadWideconsts.RadWideDualRadioSelection_A42236) as IListField).Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
                {
                    return false;
                }
                return DEKVIP_Internal.ConNumOfDekBoxesForDEKVIP(self);
            }

            /// <summary>
            /// Variant for version 13.01.00 with one added case.
            /// </summary>
            [HostNode(EntRefSetConstraintSettingConsts.Applicable, EntRadDEKVIPConsts.DEKVIPOutputFeature_A21346)]
            [ReferSet(RefSetRadConsts.MobileControl)]
            [ReferSet(RefSetRadConsts.RadioWide)]
            [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "13.01.00")]
            public static bool ConNumOfDekBoxesForDEKVIPForR4For715Q1_External(INode self)
            {
                INode radioWideNode = self.GetRecSetOfTopLevel(RefSetRadConsts.RadioWide)[0];
                var rWideDualRadioSelectionField = radioWideNode.GetField(EntRadWideconsts.RadWideDualRadioSelection_A42236) as IListField;
                // A field already holding TX inhibit status stays applicable even on a secondary
                // radio, because this test comes before the dual-radio test.
                if((self as IListField).Value == DEKVIPOutputFeature_A21346_Lov.ID_TXINHIBITSTATUS.Key)
                {
                    return true;
                }
                if (rWideDualRadioSelectionField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
                {
                    return false;
                }
                return DEKVIP_Internal.ConNumOfDekBoxesForDEKVIP(self);
            }

            /// <summary>
            /// Rejects TX inhibit as an input feature whenever
            /// RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable returns true; all
            /// other values pass.
            /// </summary>
            [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "13.01.00")]
            [HostNode(EntRefSetConstraintSettingConsts.ValidItemValue, EntRadDEKVIPConsts.DEKVIPInputFeature_A21338)]
            [ReferSet(EntRefSetConsts.RadioWide)]
            [ReferSet(RefSetRadConsts.DVRSWide)]
            [ReferSet(RefSetRadConsts.RadioErgonomicsWide)]
            public static bool conDEKInputSelectionsIsValid_External(INode self, string value)
            {
                if(value == DEKVIPInputFeature_A21338_Lov.ID_TXINHIBIT.Key && RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
                {
                    self.SendInvalidError(RadioErgoConsts.RadioErgoDVIPInpFeatIncompatibleError);
                    return false;
                }
                return true;
            }

            /// <summary>
            /// The output-side counterpart: TX inhibit status is rejected under the same helper
            /// condition, with its own error.
            /// </summary>
            [Pritatro.CommonCPS.Server.EntityModel.ProductCPVersion(Version = "13.01.00")]
            [HostNode(EntRefSetConstraintSettingConsts.ValidItemValue, EntRadDEKVIPConsts.DEKVIPOutputFeature_A21346)]
            [ReferSet(EntRefSetConsts.RadioWide)]
            [ReferSet(RefSetRadConsts.DVRSWide)]
            [ReferSet(RefSetRadConsts.RadioErgonomicsWide)]
            public static bool ConEmerAlrmRxIndicTypeNotNoIndicAndVipOutFeatureIsEmergencyAlarmRxFor715Q1_External(INode self, string value)
            {
                if (value == DEKVIPOutputFeature_A21346_Lov.ID_TXINHIBITSTATUS.Key && RadioErgoBase.IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(self))
                {
                    self.SendInvalidError(RadioErgoConsts.RadioProRadioAudLvBoxDEKVIPOutFeatIncompatibleError);
                    return false;
                }
                return true;
            }
        }
        #endregion

        #endregion
    #endregion
}

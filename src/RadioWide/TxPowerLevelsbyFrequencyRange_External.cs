/*
 * Constraint rules for radio-wide transmit power level fields, each a static method tagged with
 * HostNode attributes that name the target fields and a role such as Valid, Editable, Applicable
 * or PassiveValueSetter. The first method checks a high power level against its low, minimum and
 * maximum siblings, and chooses which siblings count from a configuration-type list field and two
 * option flags. Three ConTxPowerLevelsByFrequencyRange variants, differing only in their
 * ProductCPVersion attribute, return true or false from the host record's number and the radio's
 * band options. The last method writes a frequency range end value when two option flags are set
 * and the record's band is UHF1. The class has no fields, so no state is shared between calls;
 * every method reads what it needs from the node tree each time.
 */
using System;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.Utility;
using BL.Constructor.Attribute;
using ASTRO.RadioFeatures.Utility;

namespace ASTRO.RadioFeatures.Constraints.RadioWide
{
    /// <summary>
    /// Static rule container with no fields: every method gets all its inputs from the INode passed
    /// in and the records reachable from it, so calls do not depend on each other or on their
    /// order.
    /// </summary>
    [ConstraintSettingClass("TxPowerLevelsbyFrequencyRange", ConstraintLevel.Convention)]
    public static class TxPowerLevelsbyFrequencyRange_External
    {
        /// <summary>
        /// Returns true when the high power level in self fits the bounds for the current
        /// configuration type, and false after sending an invalid error. The bounds compared depend
        /// on the config type in the RadioWide record and on two flags in the VirtualRadioOptions
        /// record. If the config type matches neither key tested below, no comparison is made and
        /// the method returns true.
        /// </summary>
        [HostNode("Valid", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [ReferSet("RadioWide")]
        [ReferSet("VirtualRadioOptions")]
        public static bool conTxPwrLvlLoLessThanEqlToTxPwrLvlHiAndTxPwrLvlHiLessThanEqlToTxPwrLvlMaxAndTxPwrLvlHiGrtrThanEqlToTxPwrLvlMin(INode self)
        {
            // self is the high power level field; the "as" cast gives null if the node is not an
            // IDecimalField, and the comparisons below then fail on a null reference.
            IDecimalField myself = self as IDecimalField;

            // The conventional low level, read from a field in the same record as self; it is the
            // lower bound for self in both branches keyed on ID_CNVTRKSPECIFICFORMINLOWONLY.
            IDecimalField convLow =
                self.GetSibling("RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")
                    as IDecimalField;

            // Upper bound for self in every branch that checks anything.
            IDecimalField maxHigh =
                self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A20039")
                    as IDecimalField;

            // Lower bound for self in both ID_CNVTRKSPECIFICFORMINLOWONLY branches, applied
            // together with convLow, so the effective floor is the larger of the two.
            IDecimalField minHigh =
                self.GetSibling("RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41173")
                    as IDecimalField;

            // The config type comes from the RadioWide record, not from self's own record; its
            // Value is compared against list keys to choose a branch below.
            var node_A41179 =
                ((INodePath)self).GetIntraTopSetRecord("RadioWide")
                .GetField("RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179")
                as IListField;

            // Both flags come from the VirtualRadioOptions record. If either is set, the trunking
            // low and minimum fields are added to the bounds in the second branch.
            IRecord virtualRadioOption = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IBoolField Mitts = virtualRadioOption.GetField("RadInfoLabtoolH37G50Smartnet_A8184") as IBoolField;
            IBoolField Beaumont = virtualRadioOption.GetField("RadInfoLabtoolH38G51Smartzone_A8185") as IBoolField;

            // Config type ID_CNVTRKSPECIFICFORMINLOWONLY with both Mitts and Beaumont false: only
            // the conventional low, the maximum and the conventional minimum bound self.
            if (node_A41179.Value == RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov.ID_CNVTRKSPECIFICFORMINLOWONLY.Key && Mitts.Value == false &&
                Beaumont.Value == false)
            {
                // Example: convLow 2, myself 5, maxHigh 10, minHigh 1 gives 2 <= 5, 5 <= 10 and 5
                // >= 1, so true. With myself 12 the maximum test fails and the else path sends the
                // error.
                if ((convLow.Value <= myself.Value) && (myself.Value <= maxHigh.Value) && (myself.Value >= minHigh.Value))
                {
                    return true;
                }
                else
                {
                    // The error is raised on self before returning false, so the caller gets both
                    // the flag and an error attached to the field.
                    self.SendInvalidError(CPSErrorCodes.DBMisMatchDetected);
                    return false;
                }
            }
            else if (node_A41179.Value == RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov.ID_CNVTRKSPECIFICFORMINLOWONLY.Key && (Mitts.Value == true || Beaumont.Value == true))
            {
                // Same config type but with Mitts or Beaumont set: the trunking low and trunking
                // minimum siblings are fetched only on this path and join the conventional bounds.
                IDecimalField trackLow = self.GetSibling("RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176") as IDecimalField;
                IDecimalField minTrkLow = self.GetSibling("RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41174") as IDecimalField;

                // self must be at least both lows and both minimums and at most the maximum.
                // Example: convLow 2, trackLow 4, minHigh 1, minTrkLow 3, maxHigh 10; myself 3
                // fails because 4 <= 3 is false, while myself 4 passes every test.
                if (convLow.Value <= myself.Value && trackLow.Value <= myself.Value &&
                    myself.Value <= maxHigh.Value && myself.Value >= minHigh.Value && myself.Value >= minTrkLow.Value)
                {
                    return true;
                }
                else
                {
                    // This branch reports a different error code from the first branch, so the
                    // code tells which set of bounds failed.
                    self.SendInvalidError(CPSErrorCodes.DBMismatchDetected_OptionID2Vmmain);
                    return false;
                }
            }
            else if (node_A41179.Value == RadWideTransmitPowerLevelsTxPowerLevelConfigType_A41179_Lov.ID_GLOBAL.Key)
            {
                // ID_GLOBAL path: the bounds are the TxPowerLevelLowW and TxPowerLevelMinimumW
                // siblings, held here in maxLive and minLive, and the conventional and trunking
                // fields are not read.
                IDecimalField maxLive = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153") as IDecimalField;
                IDecimalField minLive = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A20038") as IDecimalField;

                // maxLive is used as the lower bound of self. Example: maxLive 3, minLive 1,
                // maxHigh 10; myself 3 passes, myself 2 fails the first test.
                if (maxLive.Value <= myself.Value && myself.Value <= maxHigh.Value && myself.Value >= minLive.Value)
                {
                    return true;
                }
                else
                {
                    // Third distinct error code, used only for the ID_GLOBAL comparison.
                    self.SendInvalidError(CPSErrorCodes.DBMismatchDetected_PrimaryMain);
                    return false;
                }

            }

            // Reached only when the config type matched none of the tested keys; the value is then
            // accepted with no check and no error.
            return true;
        }

        /// <summary>
        /// Returns whether the power level fields of the host's parent record are Editable and
        /// Applicable, judged from the record number and the band options. Mobile models use record
        /// numbers 0 to 17 and portable models 0 to 5; any other record number, or a model for
        /// which IsMobile and IsPortable are both false, gives false. Each record group is true
        /// when the matching primary band is chosen, when dual band is on and the secondary band
        /// matches, or when invalid frequencies are allowed and that range's "used in codeplug"
        /// flag is set.
        /// </summary>
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "-14.00.00")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")]
        public static bool ConTxPowerLevelsByFrequencyRange(INode self)
        {
            // Only the first record of the VirtualRadioOptions top-level set is read; the indexing
            // assumes the set has at least one record.
            IRecord VroptionRecord = ((INodePath)self).GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            IRecord radioWideRecord = ((INodePath)self).GetIntraTopSetRecord("RadioWide");
            // Primary band, secondary band and dual-band enable come from the same options record.
            // The secondary band counts only when dual band is enabled, as each case below tests
            // both together.
            IListField primaryField = VroptionRecord.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField secondaryField = VroptionRecord.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField dualBandEnableField = VroptionRecord.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;

            // Allow-invalid-frequencies is the gate for every per-range "used in codeplug" flag
            // below: a flag counts only when it and this field are both true.
            IBoolField invalidRangeField = radioWideRecord.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField vhfBoolField = radioWideRecord.GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;
            IBoolField fsBoolField = radioWideRecord.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
            IBoolField uhf1BoolField = radioWideRecord.GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;
            IBoolField uhf2BooleanField = radioWideRecord.GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;
            IBoolField nineHundredBooleanField = radioWideRecord.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;


            // The record number of self's parent picks the band group in the switches below. If
            // the parent is not an IRecord the "as" cast yields null and reading RecNum throws.
            int currentRecNum = (self.Parent as IRecord).RecNum;
            // Stays false for record numbers not listed in the switch and for models that are
            // neither mobile nor portable.
            bool retValue = false;
            IRecord radioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            // Model type is decided by UtilityMack from the VirtualRadioModel record; mobile is
            // tested first, so a record for which both calls return true takes the mobile table.
            if (UtilityMack.IsMobile(radioModelRecord))
            {
                switch (currentRecNum)
                {
                    // Record 0 is the VHF group. Two primary keys and two secondary keys match, so
                    // a choice of either ID_QA00570VHF or ID_GA00307VHFHP as the primary band is
                    // enough.
                    case 0:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key) ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key) ||
                                    (invalidRangeField.Value && vhfBoolField.Value));
                        break;
                    // Records 1 to 9 all use one expression, so enabling one of them enables all
                    // nine. Example: primary not 7800MHz, dual band on, secondary
                    // ID_QA005737800MHZ gives true for every record 1 to 9.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                    (invalidRangeField.Value && fsBoolField.Value));
                        break;
                    // Record 10 is the UHF range 1 group, again with two primary and two secondary
                    // keys.
                    case 10:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) ||
                                    (invalidRangeField.Value && uhf1BoolField.Value));
                        break;
                    // Records 11 to 13 share the UHF range 2 expression, with one primary and one
                    // secondary key.
                    case 11:
                    case 12:
                    case 13:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                                    (invalidRangeField.Value && uhf2BooleanField.Value));
                        break;
                    // Records 14 to 17 have no secondary-band term: only the 900MHz primary key,
                    // or allow-invalid with the 900MHz codeplug flag, makes them true, whatever
                    // dual band is set to.
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                                    (invalidRangeField.Value && nineHundredBooleanField.Value));
                        break;
                }
            }
            else if (UtilityMack.IsPortable(radioModelRecord))
            {
                // The portable table maps each band group to a single record: 0 VHF, 1 and 2
                // 7800MHz, 3 UHF1, 4 UHF2, 5 900MHz. Only one primary and one secondary key per
                // band are tested.
                switch (currentRecNum)
                {
                    // Unlike the mobile table, the ID_GA00307VHFHP primary and ID_GA00309VHFHP
                    // secondary keys are not tested here.
                    case 0:
                        retValue =
                            (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key ||
                             (dualBandEnableField.Value &&
                              secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key) ||
                             (invalidRangeField.Value && vhfBoolField.Value));
                        break;
                    // Records 1 and 2 fall through to the same expression, so both are true or
                    // both false.
                    case 1:
                    case 2:
                        retValue = (primaryField.Value ==
                                    RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                    (dualBandEnableField.Value &&
                                     secondaryField.Value ==
                                     RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                    (invalidRangeField.Value && fsBoolField.Value));
                        break;
                    // Record 3 tests only ID_QA00571UHFRANGE1 on the primary side;
                    // ID_GA00342UHFR1HP is not tested for portables.
                    case 3:
                        retValue =
                            (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key ||
                             (dualBandEnableField.Value &&
                              secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                             (invalidRangeField.Value && uhf1BoolField.Value));
                        break;
                    case 4:
                        retValue =
                            (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                             (dualBandEnableField.Value &&
                              secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                             (invalidRangeField.Value && uhf2BooleanField.Value));
                        break;
                    // As in the mobile table, the 900MHz record has no secondary-band term.
                    case 5:
                        retValue = (primaryField.Value ==
                                    RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                                    (invalidRangeField.Value && nineHundredBooleanField.Value));
                        break;
                }
            }
            // Single exit: the switch cases only assign retValue and break.
            return retValue;
        }
        


        /// <summary>
        /// Same role and HostNode targets as ConTxPowerLevelsByFrequencyRange, under a different
        /// ProductCPVersion value. The mobile table is unchanged; on portables the result depends
        /// on UtilityMack.IsFreon, which switches from the primary and secondary band keys to
        /// per-band option fields in the VirtualRadioOptions record. Records 2 and 5 also accept
        /// the ID_QA048328900MHZ primary key and the 8900MHz codeplug flag.
        /// </summary>
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "14.00.00-15.00.00")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")]
        public static bool ConTxPowerLevelsByFrequencyRange_7155(INode self)
        {
            IRecord VroptionRecord = ((INodePath)self).GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            IRecord radioWideRecord = ((INodePath)self).GetIntraTopSetRecord("RadioWide");
            IRecord radioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            IListField primaryField = VroptionRecord.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField secondaryField = VroptionRecord.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField dualBandEnableField = VroptionRecord.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;

            IBoolField invalidRangeField = radioWideRecord.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField vhfBoolField = radioWideRecord.GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;
            IBoolField fsBoolField = radioWideRecord.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
            IBoolField uhf1BoolField = radioWideRecord.GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;
            IBoolField uhf2BooleanField = radioWideRecord.GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;
            IBoolField nineHundredBooleanField = radioWideRecord.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;
            // These per-band option fields are read with GetChild instead of GetField, and all of
            // them are fetched before the model type is known, even on paths that never use them.
            IBoolField vhfFreon = VroptionRecord.GetChild("RadInfoLabtoolQA00570VHF_A37151") as IBoolField;
            IBoolField uhf1Freon = VroptionRecord.GetChild("RadInfoLabtoolQA00571UHFRange1_A42594") as IBoolField;
            IBoolField uhf2Freon = VroptionRecord.GetChild("RadInfoLabtoolQA00572UHFRange2_A42595") as IBoolField;
            IListField fsFreon = VroptionRecord.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;
            // fs7Freon is true for ID_700MHZ or ID_7800MHZ, and fs8Freon for ID_800MHZ or
            // ID_7800MHZ. So ID_7800MHZ sets both, ID_700MHZ sets only fs7Freon, ID_800MHZ only
            // fs8Freon, and any other value neither.
            bool fs7Freon = fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key ||
                            fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
            bool fs8Freon = fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key ||
                            fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
            IBoolField nin00Freon = VroptionRecord.GetChild("RadInfoLabtool900MHzEnable_A42570") as IBoolField;
            // The 8900MHz codeplug flag is used only in the non-IsFreon portable records 2 and 5.
            IBoolField neighthousandBooleanField = radioWideRecord.GetField("RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502") as IBoolField;
            // The separate 700MHz and 800MHz codeplug flags replace the combined 7800MHz flag on
            // the IsFreon path for records 1 and 2.
            IBoolField sevenFSBoolField = radioWideRecord.GetChild("RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551") as IBoolField;
            IBoolField eightFSBoolField = radioWideRecord.GetChild("RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552") as IBoolField;

            int currentRecNum = (self.Parent as IRecord).RecNum;
            bool retValue = false;
            // The mobile switch matches the one in ConTxPowerLevelsByFrequencyRange case for case;
            // IsFreon is not consulted here.
            if (UtilityMack.IsMobile(radioModelRecord))
            {
                switch (currentRecNum)
                {
                    case 0:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key) ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key) ||
                                    (invalidRangeField.Value && vhfBoolField.Value));
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                    (invalidRangeField.Value && fsBoolField.Value));
                        break;
                    case 10:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) ||
                                    (invalidRangeField.Value && uhf1BoolField.Value));
                        break;
                    case 11:
                    case 12:
                    case 13:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                                    (invalidRangeField.Value && uhf2BooleanField.Value));
                        break;
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                                    (invalidRangeField.Value && nineHundredBooleanField.Value));
                        break;
                }
            }
            else if (UtilityMack.IsPortable(radioModelRecord))
            {
                // Computed once for the portable branch and used in every case below.
                bool isFreon = UtilityMack.IsFreon(radioModelRecord);
                switch (currentRecNum)
                {
                    // && binds tighter than ||, so this reads (isFreon && vhfFreon) || (!isFreon
                    // && band keys) || (allow-invalid && VHF flag); the allow-invalid term applies
                    // to both model kinds. Example: isFreon true, vhfFreon false, allow-invalid
                    // true, VHF flag true gives true.
                    case 0:
                        retValue =
                            (isFreon && vhfFreon.Value ||
                            (!isFreon && (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key ||
                             (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key))) ||
                             (invalidRangeField.Value && vhfBoolField.Value));
                        break;
                    case 1:
                        // Here the allow-invalid term sits inside each branch: IsFreon models use
                        // the 700MHz flag and others the combined 7800MHz flag. Example: isFreon
                        // true, fsFreon ID_800MHZ, allow-invalid false gives false, since fs7Freon
                        // is false.
                        retValue = (isFreon && (fs7Freon || (invalidRangeField.Value && sevenFSBoolField.Value))) ||
                                    (
                                       !isFreon &&
                                       (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                       (dualBandEnableField.Value && secondaryField.Value ==
                                                 RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                       (invalidRangeField.Value && fsBoolField.Value))
                                    );
                        break;
                    case 2:
                        // Record 2 uses fs8Freon and the 800MHz flag for IsFreon models. For
                        // others it also accepts the ID_QA048328900MHZ primary key, and with
                        // allow-invalid either the 7800MHz or the 8900MHz flag.
                        retValue = (isFreon && (fs8Freon || (invalidRangeField.Value && eightFSBoolField.Value))) ||
                                    (
                                      !isFreon && (
                                    primaryField.Value ==
                                    RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                     primaryField.Value ==
                                    RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key ||
                                    (dualBandEnableField.Value &&
                                     secondaryField.Value ==
                                     RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                    (invalidRangeField.Value && (fsBoolField.Value || neighthousandBooleanField.Value)))
                                    );
                        break;
                    case 3:
                        // For IsFreon models records 3 and 4 use the same expression, so either
                        // UHF option field enables both records; non-IsFreon models keep one band
                        // per record.
                        if (isFreon)
                        {
                            retValue = (uhf1Freon.Value || uhf2Freon.Value ||
                                        (invalidRangeField.Value && (uhf1BoolField.Value || uhf2BooleanField.Value)));
                        }
                        else
                        {
                        retValue =
                            (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key ||
                             (dualBandEnableField.Value &&
                              secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                             (invalidRangeField.Value && uhf1BoolField.Value));
                        }
                        break;
                    case 4:
                        // Same IsFreon expression as record 3; the else path tests UHF range 2
                        // keys and the UHF2 flag only.
                        if (isFreon)
                        {
                            retValue = (uhf1Freon.Value || uhf2Freon.Value ||
                                        (invalidRangeField.Value && (uhf1BoolField.Value || uhf2BooleanField.Value)));
                        }
                        else
                        {
                        retValue =
                            (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                             (dualBandEnableField.Value &&
                              secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                             (invalidRangeField.Value && uhf2BooleanField.Value));
                        }
                        break;
                    case 5:
                        // IsFreon models use the 900MHz enable field or allow-invalid with the
                        // 900MHz flag. Others accept either 900MHz-related primary key, or
                        // allow-invalid with the 900MHz or 8900MHz flag.
                        retValue = ((isFreon && (nin00Freon.Value ||
                                                (invalidRangeField.Value && nineHundredBooleanField.Value))) ||
                                    (
                                       !isFreon && (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                                       primaryField.Value ==
                                    RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key ||
                                       (invalidRangeField.Value &&
                                        (nineHundredBooleanField.Value || neighthousandBooleanField.Value)))
                                   ));
                        break;
                }
            }
            // As in the earlier variant, unlisted record numbers and unmatched model types return
            // false.
            return retValue;
        }

        /// <summary>
        /// Same role and HostNode targets under ProductCPVersion 15.00.00. It extends the IsFreon
        /// split of ConTxPowerLevelsByFrequencyRange_7155 to mobile models and moves mobile record
        /// 9 onto fs8Freon and the 800MHz flag. The portable switch is the same as in
        /// ConTxPowerLevelsByFrequencyRange_7155, case for case.
        /// </summary>
        [HostNode("Editable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176")]
        [HostNode("Editable", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176")]
        [HostNode("Applicable", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175")]
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("RadioWide")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConTxPowerLevelsByFrequencyRange_717(INode self)
        {
            IRecord VroptionRecord = ((INodePath)self).GetRecSetOfTopLevel("VirtualRadioOptions")[0];
            IRecord radioWideRecord = ((INodePath)self).GetIntraTopSetRecord("RadioWide");
            IRecord radioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            IListField primaryField = VroptionRecord.GetField("RadInfoLabtoolPrimaryBands_A23987") as IListField;
            IListField secondaryField = VroptionRecord.GetField("RadInfoLabtoolSecondaryBands_A23988") as IListField;
            IBoolField dualBandEnableField = VroptionRecord.GetField("RadInfoLabtoolDualBandEnable_A23986") as IBoolField;

            IBoolField invalidRangeField = radioWideRecord.GetField("RadInfoFrequencyRangesAllowInvalidFrequencies_A12493") as IBoolField;
            IBoolField vhfBoolField = radioWideRecord.GetField("RadInfoFrequencyRangesVHFUsedinCodeplug_A8481") as IBoolField;
            IBoolField fsBoolField = radioWideRecord.GetField("RadInfoFrequencyRanges7800MHzUsedinCodeplug_A8512") as IBoolField;
            IBoolField uhf1BoolField = radioWideRecord.GetField("RadInfoFrequencyRangesUHF1UsedinCodeplug_A8504") as IBoolField;
            IBoolField uhf2BooleanField = radioWideRecord.GetField("RadInfoFrequencyRangesUHF2UsedinCodeplug_A8507") as IBoolField;
            IBoolField nineHundredBooleanField = radioWideRecord.GetField("RadInfoFrequencyRanges900MHzUsedinCodeplug_A8516") as IBoolField;
            IBoolField vhfFreon = VroptionRecord.GetChild("RadInfoLabtoolQA00570VHF_A37151") as IBoolField;
            IBoolField uhf1Freon = VroptionRecord.GetChild("RadInfoLabtoolQA00571UHFRange1_A42594") as IBoolField;
            IBoolField uhf2Freon = VroptionRecord.GetChild("RadInfoLabtoolQA00572UHFRange2_A42595") as IBoolField;
            IListField fsFreon = VroptionRecord.GetChild("RadInfoLabtoolQA00569_7800MHZ_A42596") as IListField;
            bool fs7Freon = fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_700MHZ.Key ||
                            fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
            bool fs8Freon = fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_800MHZ.Key ||
                            fsFreon.Value == RadInfoLabtoolQA00569_7800MHZ_A42596_Lov.ID_7800MHZ.Key;
            IBoolField nin00Freon = VroptionRecord.GetChild("RadInfoLabtool900MHzEnable_A42570") as IBoolField;
            IBoolField neighthousandBooleanField = radioWideRecord.GetField("RadInfoFrequencyRanges8900MHzUsedinCodeplug_A42502") as IBoolField;
            IBoolField sevenFSBoolField = radioWideRecord.GetChild("RadInfoFrequencyRanges700MHzUsedinCodeplug_A42551") as IBoolField;
            IBoolField eightFSBoolField = radioWideRecord.GetChild("RadInfoFrequencyRanges800MHzUsedinCodeplug_A42552") as IBoolField;

            int currentRecNum = (self.Parent as IRecord).RecNum;
            bool retValue = false;
            if (UtilityMack.IsMobile(radioModelRecord))
            {
                // Here IsFreon is checked for mobile models too, unlike both earlier variants.
                bool isFreon = UtilityMack.IsFreon(radioModelRecord);
                switch (currentRecNum)
                {
                    case 0:
                        // Same precedence as the portable VHF case: the allow-invalid VHF term is
                        // outside both isFreon branches. The non-IsFreon side keeps the two
                        // primary and two secondary keys of the mobile table.
                        retValue = (isFreon && vhfFreon.Value ||
                                    (!isFreon && (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00307VHFHP.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key) ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00309VHFHP.Key))) ||
                                    (invalidRangeField.Value && vhfBoolField.Value));
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        // Records 1 to 8 share one expression: fs7Freon and the 700MHz flag for
                        // IsFreon models, the 7800MHz keys and combined flag for the others.
                        retValue = (isFreon && (fs7Freon || (invalidRangeField.Value && sevenFSBoolField.Value))) ||
                                    (
                                       !isFreon &&
                                    (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                    (invalidRangeField.Value && fsBoolField.Value))
                                    );
                        break;
                    case 9:
                        // Record 9 now differs from records 1 to 8 only on the IsFreon side, where
                        // fs8Freon and the 800MHz flag are used. Example: isFreon true, fsFreon
                        // ID_800MHZ gives record 9 true and records 1 to 8 false unless the 700MHz
                        // flag applies.
                        retValue = (isFreon && (fs8Freon || (invalidRangeField.Value && eightFSBoolField.Value))) ||
                        (!isFreon &&
                        (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                        (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                        (invalidRangeField.Value && fsBoolField.Value)));
                        break;
                    case 10:
                        // IsFreon mobile models accept either UHF option field for record 10, the
                        // same as for records 11 to 13 below.
                        if (isFreon)
                        {
                            retValue = (uhf1Freon.Value || uhf2Freon.Value ||
                                        (invalidRangeField.Value && (uhf1BoolField.Value || uhf2BooleanField.Value)));
                        }
                        else
                        {
                            retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key ||
                                        primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_GA00342UHFR1HP.Key ||
                                        (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                                        (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_GA00344UHFR1HP.Key) ||
                                        (invalidRangeField.Value && uhf1BoolField.Value));
                        }
                        break;
                    case 11:
                    case 12:
                    case 13:
                        // Records 11 to 13 share one body; for IsFreon models the result equals
                        // record 10's, because both use the same expression.
                        if (isFreon)
                        {
                            retValue = (uhf1Freon.Value || uhf2Freon.Value ||
                                        (invalidRangeField.Value && (uhf1BoolField.Value || uhf2BooleanField.Value)));
                        }
                        else
                        {
                            retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                                        (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                                        (invalidRangeField.Value && uhf2BooleanField.Value));
                        }
                        break;
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                        // Because of the brackets, the last allow-invalid term stands alone, so
                        // allow-invalid with the 900MHz flag gives true for any model kind. The
                        // middle term is the 900MHz primary key for non-IsFreon models.
                        retValue = (isFreon && (nin00Freon.Value ||
                                                (invalidRangeField.Value && nineHundredBooleanField.Value))) ||
                                   (
                                       (!isFreon && (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key)) ||
                                       (invalidRangeField.Value && nineHundredBooleanField.Value));
                        break;
                }
            }
            else if (UtilityMack.IsPortable(radioModelRecord))
            {
                // From here on the body matches the portable branch of
                // ConTxPowerLevelsByFrequencyRange_7155, including the shared UHF expression for
                // records 3 and 4.
                bool isFreon = UtilityMack.IsFreon(radioModelRecord);
                switch (currentRecNum)
                {
                    // Allow-invalid with the VHF flag is outside both isFreon branches, as in the
                    // mobile VHF case above.
                    case 0:
                        retValue = (isFreon && vhfFreon.Value ||
                                    (!isFreon && (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00570VHF.Key ||
                                    (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00574VHF.Key))) ||
                                    (invalidRangeField.Value && vhfBoolField.Value));
                        break;
                    case 1:
                        retValue = (isFreon && (fs7Freon || (invalidRangeField.Value && sevenFSBoolField.Value))) ||
                                    (!isFreon &&
                                     (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                     (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                     (invalidRangeField.Value && fsBoolField.Value)));
                        break;
                    case 2:
                        // Non-IsFreon portable record 2 also accepts the ID_QA048328900MHZ primary
                        // key and the 8900MHz flag, which the mobile records 1 to 9 do not.
                        retValue = (isFreon && (fs8Freon || (invalidRangeField.Value && eightFSBoolField.Value))) ||
                                    (!isFreon &&
                                        (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA005697800MHZ.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key ||
                                      (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA005737800MHZ.Key) ||
                                      (invalidRangeField.Value && (fsBoolField.Value || neighthousandBooleanField.Value))));
                        break;
                    case 3:
                        if (isFreon)
                        {
                            retValue = (uhf1Freon.Value || uhf2Freon.Value ||
                                        (invalidRangeField.Value && (uhf1BoolField.Value || uhf2BooleanField.Value)));
                        }
                        else
                        {
                            retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00571UHFRANGE1.Key ||
                                (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00575UHFRANGE1.Key) ||
                                (invalidRangeField.Value && uhf1BoolField.Value));
                        }
                        break;
                    case 4:
                        if (isFreon)
                        {
                            retValue = (uhf1Freon.Value || uhf2Freon.Value ||
                                        (invalidRangeField.Value && (uhf1BoolField.Value || uhf2BooleanField.Value)));
                        }
                        else
                        {
                            retValue = (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA00572UHFRANGE2.Key ||
                                        (dualBandEnableField.Value && secondaryField.Value == RadInfoLabtoolSecondaryBands_A23988_Lov.ID_QA00576UHFRANGE2.Key) ||
                                        (invalidRangeField.Value && uhf2BooleanField.Value));
                        }
                        break;
                    case 5:
                        // Portable record 5 keeps the allow-invalid term inside each branch,
                        // unlike mobile records 14 to 17 above.
                        retValue = ((isFreon && (nin00Freon.Value || (invalidRangeField.Value && nineHundredBooleanField.Value))) ||
                                    (
                                        !isFreon && (primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA03056900MHZ.Key ||
                                    primaryField.Value == RadInfoLabtoolPrimaryBands_A23987_Lov.ID_QA048328900MHZ.Key ||
                                    (invalidRangeField.Value && (nineHundredBooleanField.Value || neighthousandBooleanField.Value))))
                                    );
                        break;
                }
            }
            // False for record numbers above 5 on portables, above 17 on mobiles, and for models
            // of neither kind.
            return retValue;
        }

        /// <summary>
        /// Sets the frequency range end value in self when two option flags are both true and the
        /// band list in the same record equals the UHF1 key; otherwise self is left unchanged. The
        /// method returns nothing.
        /// </summary>
        [HostNode("PassiveValueSetter", "RadWideTransmitPowerLevelsFrequencyRangeEndMHz_A20037", Enforced = false)]
        [ReferSet("VirtualRadioOptions")]
        public static void conUHF1FrequencyRangeEndMHzValueSetter(INode self)
        {
            // The variable holds the record returned for "VirtualRadioOptions", and both flags
            // below are read from it.
            var radioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            // Direct casts: a field of another type throws InvalidCastException here, while a
            // missing field that yields null would fail on .Value below.
            var hoptinEnabledField = (IBoolField)((INodePath)radioModelRecord).GetField("RadInfoFrequencyRangesUHFR1480MHzHoptinEnabled_A43575");
            var freonCapableField = (IBoolField)((INodePath)radioModelRecord).GetField("RadInfoFrequencyRangesFWCapableUHFR1480MHz_A43576");

            // Both flags must be true; with either false the band field is not read at all.
            if (hoptinEnabledField.Value && freonCapableField.Value)
            {             
                // The band selector is a sibling of self, so the check applies per record.
                IListField powerLevelFreq = self.GetSibling("RadWidePowerLevelBandFrequency_A41063") as IListField;

                // Both sides are trimmed before comparing, so leading or trailing spaces on either
                // the key or the stored value do not stop a match. The value written is
                // ConstraintUtility.FrequencyConvert applied to 96000000 with false.
                if (RadWidePowerLevelBandFrequency_A41063_Lov.ID_UHF1.Key.Trim() == powerLevelFreq.Value.Trim())
                {
                    ((self as IDecimalField)).SetFieldValue(ConstraintUtility.FrequencyConvert(96000000, false));
                }
            }
        }
    }
}

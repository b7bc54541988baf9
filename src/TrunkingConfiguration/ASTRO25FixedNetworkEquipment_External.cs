/*
 * Holds the external constraints of an ASTRO 25 fixed network equipment record, which look outside
 * the record into top-level sets such as DVRSWide and RadioWide, radio identity option records and
 * referring trunking systems. Applicable and Valid handlers return a flag and send an invalid
 * error when rejecting, while Valid_ItemValue handlers vet a candidate coverage type string passed
 * in as value. Several rules on the coverage type carry different ProductCPVersion attributes. A
 * passive setter derives the system key present flag, and an active setter re-evaluates the FNE
 * record, its child records and matching personalities whenever the system ID, home WACN ID or
 * coverage type changes.
 */
using BL.Core.Interface;
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Constraints.ASKControl;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FixedNetworkEquipment", ConstraintLevel.External)]
    public static class ASTRO25FixedNetworkEquipment_External
    {
        [ReferSet("DVRSWide")]
        [HostNode("Applicable", "TrkSysASTRO25WUIDValiditySupport_A41483")]
        public static bool ConDVRSIsEnAndWUIDValSupApp(INode self)
        {
            // Reads only the first record of the top-level DVRSWide set. With DVRS hardware
            // enabled, the WUID validity field is applicable only while it is checked, and the
            // Valid rule below rejects it while checked, so the user can clear it, after which it
            // becomes not applicable.
            IBoolField wideDVRSEn = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("DVRSWide")[0]).GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
            IBoolField wUIDValiditySupport = self as IBoolField;
            return (!wideDVRSEn.Value || wUIDValiditySupport.Value);
        }

        [ReferSet("DVRSWide")]
        [HostNode("Valid", "TrkSysASTRO25WUIDValiditySupport_A41483")]
        public static bool ConTrkSysTypeIsAstro25OrWUIDValidityIsUncheckedIfTypeII(INode self)
        {
            IBoolField wUIDValiditySupport = self as IBoolField;
            IBoolField wideDVRSEn = ((INodePath)((INodePath)self).GetRecSetOfTopLevel("DVRSWide")[0]).GetField("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
            // Unlike the internal rule for this field, coverage type plays no part here, and the
            // check fails whenever both flags are true.
            if (wUIDValiditySupport.Value && wideDVRSEn.Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RPT_TRKSYSTYPE_CANTALLOWWUIDVALIDITYCHECKEDIFTYPEII);
                return false;
            }
            return true;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [ReferSet("RadioWide")]
        [HostNode("Valid_ItemValue", "TrkSysGeneralCoverageType_A7782")]
        public static bool ConValidateIntraWACNCoverageTypeForSysType_RadioWide(INode self, string value)
        {
            // Both roaming coverage types are checked against the dual radio settings in the first
            // RadioWide record, and other coverage types pass untouched.
            if ((value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key) || value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
            {
                IRecSet recSet = ((INodePath)self).GetRecSetOfTopLevel("RadioWide");
                IListField secondaryRadioState = ((INodePath)recSet[0]).GetField("RadWideDualRadioSelection_A42236") as IListField;
                IBoolField secondaryRadioDesignation = ((INodePath)recSet[0]).GetField("RadWideDualRadioSecRadioTransmissionCapability_A42238") as IBoolField;
                // Rejected only when the radio is set as a secondary radio and lacks secondary
                // transmission capability; a primary radio, or a secondary one that can transmit,
                // passes.
                if ((secondaryRadioState.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key) && (!secondaryRadioDesignation.Value))
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_VALUE_BARINFO_VMSCONTROLCHANNELMARKETNUMBER);
                    return false;
                }
            }
            return true;
        }

        [ReferSet("DVRSWide")]
        [HostNode("Valid_ItemValue", "TrkSysGeneralCoverageType_A7782")]
        [ProductCPVersion(Version = "-15.00.00")]
        public static bool ConValidateIntraWACNCoverageTypeForSysType(INode self, string value)
        {
            // Intra-WACN roaming is refused while DVRS hardware is enabled, and the DVRS flag is
            // read only when the candidate value matches, because && short-circuits.
            if ((value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key) && ((IBoolField)((INode)((IRecSet)((INodePath)self).GetRecSetOfTopLevel("DVRSWide"))[0]).GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RPT_INTRAWACNROAMING_CANTENABLE_DVRSWIDE);
                return false;
            }
            return true;
        }

        [ProductCPVersion(Version = "-15.00.00")] 
        [ReferSet("DVRSWide")]
        [HostNode("Valid_ItemValue", "TrkSysGeneralCoverageType_A7782")]
        public static bool ConValidateInterWACNCoverageTypeForSysType_715(INode self, string value)
        {
            // Applies the same test as the intra-WACN rule above to inter-WACN roaming and reports
            // the same error code.
            if ((value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key) && ((IBoolField)((INode)((IRecSet)((INodePath)self).GetRecSetOfTopLevel("DVRSWide"))[0]).GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RPT_INTRAWACNROAMING_CANTENABLE_DVRSWIDE);
                return false;
            }
            return true;
        }

        [ProductCPVersion(Version = "15.00.00")] 
        [ReferSet("DVRSWide")]
        [HostNode("Valid_ItemValue", "TrkSysGeneralCoverageType_A7782")]
        [ReferSet("VirtualRadioOptions")]
        public static bool ConValidateInterWACNCoverageTypeForSysType_717(INode self, string value)
        {
            IRecSet dvrsWideSet = ((INodePath)self).GetRecSetOfTopLevel("DVRSWide");
            if (value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
            {
                // Inter-WACN roaming with DVRS enabled is allowed here only when this virtual
                // radio option flag is set, and the option record is looked up only for the
                // inter-WACN value.
                IBoolField isIPPSchemaSupported = ((INodePath)((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions")).GetField("RadWideLabtoolLimitedISSIDVRSOperationCapable_43045") as IBoolField;

                if (((IBoolField)((INode)dvrsWideSet[0]).GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value && !isIPPSchemaSupported.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_RPT_INTRAWACNROAMING_CANTENABLE_DVRSWIDE);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Applicable", "TrkSysDigitalAdaptivePower_A7509")]
        [ReferSet("ASTRO25TrunkingSystem")]
        public static bool ConTrkSysTxPwrSelIsHigh(INode self)
        {
            // Takes the referring trunking system records from the parent record. With no referrer
            // the adaptive power field stays applicable; otherwise only the first referrer's
            // transmit power level must be high.
            IList<IRefField> referFields = ((IRecord)self.Parent).ListAllReferFieldsInSet("ASTRO25TrunkingSystem");
            return !referFields.Any() || ((IListField)((INodePath)((INode)referFields[0]).Parent).GetField("TrkSysFeaturesTxPowerLevel_A9557")).Value == TrkSysFeaturesTxPowerLevel_A9557_Lov.ID_HIGH.Key;
        }

        [HostNode("Valid", "TrkSysASTRO25ValidateNACAgainstSystemID_A20608")]
        [ReferSet("DVRSWide")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool ConCoverTypeIsNotInterWACNAndNotNAC(INode self)
        {
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            IBoolField trkSysASTRO25ValidateNACAgainstSystemID_A20608 = self as IBoolField;
            IRecSet dvrsWideSet = ((INodePath)self).GetRecSetOfTopLevel("DVRSWide");

            // Rejects NAC validation only when all three conditions hold: intra-WACN coverage, the
            // check enabled, and DVRS hardware enabled in the first DVRSWide record.
            if (trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key &&
                trkSysASTRO25ValidateNACAgainstSystemID_A20608.Value == true && ((IBoolField)((INode)dvrsWideSet[0]).GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911")).Value)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_NAC_NOT_VERIFIED_WHEN_ROAMING);
                return false;
            }
            return true;
        }

        [ReferSet("Radios")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("VirtualRadioOptions")]
        [HostNode("PassiveValueSetter", "TrkSysGeneralSystemKeyPresent_A9241")]
        public static void ConUpdateSystemKeyPresentValue(INode self)
        {
            IBoolField trkSysGeneralSystemKeyExists = self as IBoolField;
            IListField trkSysGeneralCoverageType_A7782 = self.GetSibling("TrkSysGeneralCoverageType_A7782") as IListField;
            IIntegerField trkSysGeneralHomeWACNID_A8205 = self.GetSibling("TrkSysGeneralHomeWACNID_A8205") as IIntegerField;
            IIntegerField trkSysGeneralSystemID_A9239 = self.GetSibling("TrkSysGeneralSystemID_A9239") as IIntegerField;

            // Intra-WACN roaming looks up the key by the home WACN ID, matching the WACN key type
            // that the internal key type setter chooses for that coverage. Every other coverage
            // type uses the system ID.
            if (trkSysGeneralCoverageType_A7782.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
            {
                trkSysGeneralSystemKeyExists.Value = ASKControl_Internal.IsSystemKeyPresent(trkSysGeneralHomeWACNID_A8205);
            }
            else
            {
                trkSysGeneralSystemKeyExists.Value = ASKControl_Internal.IsSystemKeyPresent(trkSysGeneralSystemID_A9239);
            }
        }

        [ProductCPVersion(Version = "20.00.00")]
        [ReferSet("ASTRO25FNEChannelID")]
        [ReferSet("ASTRO25FNEControlChannel")]
        [ReferSet("ASTRO25FNESiteAlias")]
        [ReferSet("ASTRO25FNETalkgroup")]
        [ReferSet("ASTRO25TrunkingPersonality")]
        [HostNode("ActiveValueSetter", "Record")]
        [Trigger(FieldName = "TrkSysGeneralSystemID_A9239", SetName = "ASTRO25FixedNetworkEquipment")]
        [Trigger(FieldName = "TrkSysGeneralHomeWACNID_A8205", SetName = "ASTRO25FixedNetworkEquipment")]
        [Trigger(FieldName = "TrkSysGeneralCoverageType_A7782", SetName = "ASTRO25FixedNetworkEquipment")]
        public static void ConUpdateTrkProtFields(INode self, INode trigger)
        {
            // These child record sets are re-evaluated after the record itself, and each name is
            // looked up as a child of the FNE record.
            string[] children = new string[] { "ASTRO25FNEChannelID", "ASTRO25FNEControlChannel", "ASTRO25FNESiteAlias", "ASTRO25FNETalkgroup", "ASTRO25FNEStatusAlias" };
            IRecord trkSysFNE = ((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment");
            // The FNE record is evaluated first, passed as both source and target, before any
            // child record is evaluated against it.
            ASKControl_Internal.EvaluateFieldValues(trkSysFNE, trkSysFNE, true);
            foreach (string childName in children)
            {
                IRecSet childrenRecordSet = ((INode)trkSysFNE).GetChild(childName) as IRecSet;
                for (int i = 0; i < childrenRecordSet.TotalNum; i++)
                {
                    ASKControl_Internal.EvaluateFieldValues(trkSysFNE, childrenRecordSet[i], true);
                }
            }
            // Personalities live in a set beside the FNE record's parent, and each one is
            // evaluated only if its selected trunking system points to this same FNE record,
            // compared by UUID. Personalities with no system selected, or whose system has no FNE
            // selected, are skipped.
            IRecSet trkPersSet = ((INode)((INode)trkSysFNE).Parent).GetSibling("ASTRO25TrunkingPersonality") as IRecSet;
            foreach (IRecord trkPers in trkPersSet)
            {
                IRefField trkSys = ((INode)trkPers).GetChild("TrkPerGeneralSystem_A9237") as IRefField;
                if (trkSys.SelRecord != null)
                {
                    IRecord fne = ((IRefField)((INode)trkSys.SelRecord).GetChild("TrkSysFixedNetworkEquipment_42165")).SelRecord;
                    if (fne != null && fne.UUID == trkSysFNE.UUID)
                    {
                        ASKControl_Internal.EvaluateFieldValues(trkSysFNE, trkPers, true);
                    }
                }
            }
        }
    }
}

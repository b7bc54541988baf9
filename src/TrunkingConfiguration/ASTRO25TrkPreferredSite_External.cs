/*
 * Decides, for the preferred-site nodes of a trunking personality, whether a field applies and
 * which wildcard choices are valid. Both depend on the coverage type set on the fixed network
 * equipment that the personality's system refers to. Every check first calls
 * GetFNECoverageTypeField, which walks from the personality record to the system record to the
 * equipment record. When that walk finds no field, the applicability checks return false and the
 * value check returns true. The checks tagged ProductCPVersion "19.00.00" also read the sibling
 * wildcard field, so applicability then depends on both the coverage type and the wildcard
 * selected.
 */
using System;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using BL.RFHooksInterfaces;
using Pritatro.CommonCPS.Server.EntityModel;
using SharedUtility;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    /// <summary>
    /// Constraints design is attached on ASTRO25 TrkPreferredSite in External CPS.
    /// </summary>
    [ConstraintSettingClass(name = "ASTRO25TrkPreferredSite", level = ConstraintLevel.EXT_CPS)]
    public static class ASTRO25TrkPreferredSite_External
    {
        /// <summary>
        /// True only for the four coverage types SMARTZONE_1, SMARTZONEOMNILINK, INTERWACNROAMING
        /// and INTRAWACNROAMING. Any other coverage value, or no reachable coverage field, gives
        /// false. The same result serves both the preferred-status node and the wildcard node named
        /// above.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesPreferredStatus_A8734", type = HostNodeType.Applicable)]
        [HostNode(name = "TrkPerPreferredSitesWildcard_A43586", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConTrkSysAmssIsSmartZoneEnabled(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);

            return (fneCoverageTypeField != null && (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key));
        }

        /// <summary>
        /// Same four-coverage test as ConTrkSysAmssIsSmartZoneEnabled, attached to the site ID
        /// node. The variant below, tagged ProductCPVersion "19.00.00", adds a wildcard condition
        /// to it.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesSiteID_A9151", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "-19.00.00")]
        public static bool ConTrkSysAmssIsSmartZoneEnabledSite(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);

            return (fneCoverageTypeField != null && (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key));
        }

        /// <summary>
        /// Site ID applies only when the coverage type is one of the four values and the wildcard
        /// is ID_NOWILDCARD. For example, ID_ANYSITE with SMARTZONEOMNILINK gives false.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesSiteID_A9151", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "19.00.00")]
        public static bool ConTrkSysAmssIsSmartZoneEnabledSite_7_18_8(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);
            // A missing sibling, or one that is not a list field, makes this cast null, and the
            // whole check then returns false.
            IListField wildCardField = self.GetSibling("TrkPerPreferredSitesWildcard_A43586") as IListField;

            return (fneCoverageTypeField != null && wildCardField != null &&
                (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key) &&
                wildCardField.Value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_NOWILDCARD.Key);
        }

        /// <summary>
        /// Narrower than the site checks: SMARTZONE_1 is excluded, so only SMARTZONEOMNILINK and
        /// the two roaming coverage types make the system/RFSS ID node applicable.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesSystemIDRFSSID_A9240", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "-19.00.00")]
        public static bool ConTrkSysAmssIsSmartZoneAndOmniLinkForAstro25(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);

            return (fneCoverageTypeField != null && (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key));
        }

        /// <summary>
        /// Adds a wildcard condition: the wildcard must be ID_NOWILDCARD or ID_ANYSITE.
        /// INTRAWACNROAMING with ID_ANYRFSS therefore gives false, even though the coverage type
        /// alone would pass.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesSystemIDRFSSID_A9240", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "19.00.00")]
        public static bool ConTrkSysAmssIsSmartZoneAndOmniLinkForAstro25_7_18_8(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);
            IListField wildCardField = self.GetSibling("TrkPerPreferredSitesWildcard_A43586") as IListField;

            return (fneCoverageTypeField != null && wildCardField != null &&
                (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key) &&
                (wildCardField.Value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_NOWILDCARD.Key ||
                wildCardField.Value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_ANYSITE.Key));
        }

        /// <summary>
        /// Only the two roaming coverage types make the system ID node applicable.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesSystemID_A19466", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "-19.00.00")]
        public static bool ConSystemIDBasedOnSystemTypeAndCovType(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);

            return (fneCoverageTypeField != null && (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key));
        }

        /// <summary>
        /// The wildcard must be ID_NOWILDCARD, ID_ANYSITE or ID_ANYRFSS; ID_ANYSYSTEM or any other
        /// value turns the field off, even under a roaming coverage type. Each wider ID field in
        /// these versioned checks accepts one more wildcard value: site ID accepts one, system/RFSS
        /// ID two, and system ID three.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesSystemID_A19466", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "19.00.00")]
        public static bool ConSystemIDBasedOnSystemTypeAndCovType_7_18_8(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);
            IListField wildCardField = self.GetSibling("TrkPerPreferredSitesWildcard_A43586") as IListField;

            return (fneCoverageTypeField != null && wildCardField != null &&
                (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                || fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key) &&
                (wildCardField.Value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_NOWILDCARD.Key
                || wildCardField.Value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_ANYSITE.Key
                || wildCardField.Value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_ANYRFSS.Key));
        }

        /// <summary>
        /// The WACN ID node has the narrowest rule: it applies only for INTERWACNROAMING, with no
        /// wildcard condition and no version tag.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesRASWACNID_A20445", type = HostNodeType.Applicable)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConWacnIDBasedOnSystemTypeAndCovType(INode self)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);

            return (fneCoverageTypeField != null && fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key);
        }

        /// <summary>
        /// Checks a candidate wildcard value against the current coverage type. The allowed
        /// coverage sets shrink as the wildcard widens: ID_NOWILDCARD accepts four types,
        /// ID_ANYSITE three (SMARTZONE_1 dropped), ID_ANYRFSS the two roaming types, and
        /// ID_ANYSYSTEM only INTERWACNROAMING. For example, ID_ANYRFSS under SMARTZONEOMNILINK
        /// returns false.
        /// </summary>
        [HostNode(name = "TrkPerPreferredSitesWildcard_A43586", type = HostNodeType.Valid_ItemValue)]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ProductCPVersion(Version = "19.00.00")]
        public static bool conValidateWildcardTypeForPrefSiteWildcardBasedOnCoverageType(INode self, string value)
        {
            IListField fneCoverageTypeField = GetFNECoverageTypeField(self);
            // With no reachable coverage field, nothing is ruled out, so every wildcard value is
            // accepted.
            if (fneCoverageTypeField != null)
            {
                //check for nowilcard item
                if (value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_NOWILDCARD.Key)
                {
                    if (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key ||
                        fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key ||
                        fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key ||
                        fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
                    {
                        return true;
                    }
                    return false;
                }
                //check for anysite
                else if (value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_ANYSITE.Key)
                {
                    if (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key ||
                        fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key ||
                        fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
                    {
                        return true;
                    }
                    return false;
                }
                //check for anyRFSS site
                else if (value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_ANYRFSS.Key)
                {
                    if (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key ||
                        fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
                    {
                        return true;
                    }
                    return false;
                }
                //check for anysystem
                else if (value == TrkPerPreferredSitesWildcard_A43586_Lov.ID_ANYSYSTEM.Key)
                {
                    if (fneCoverageTypeField.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
                    {
                        return true;
                    }
                    return false;
                }
            }
            // Reached when the coverage field is null or the value matches none of the four
            // wildcard keys; both cases accept the value.
            return true;
        }

        /// <summary>
        /// Get coverage type filed based on current node.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private static IListField GetFNECoverageTypeField(INode node)
        {
            // First step of the lookup chain: the ASTRO25TrunkingPersonality record of self's top
            // set, then the record selected in its TrkPerGeneralSystem_A9237 reference.
            IRecord trkSysFixedNetworkEquipment = (node.GetIntraTopSetRecord("ASTRO25TrunkingPersonality").GetField("TrkPerGeneralSystem_A9237") as IRefField).SelRecord;
            // If either reference has no selected record, the walk ends with null, which the
            // applicability checks turn into false.
            if (trkSysFixedNetworkEquipment != null)
            {
                // Second step: the record selected in the system record's
                // TrkSysFixedNetworkEquipment_42165 reference.
                IRecord astro25FixedNetworkEquipment = (trkSysFixedNetworkEquipment.GetField("TrkSysFixedNetworkEquipment_42165") as IRefField).SelRecord;
                if (astro25FixedNetworkEquipment != null)
                {
                    // The as-cast also yields null if the coverage field exists but is not a list
                    // field.
                    return astro25FixedNetworkEquipment.GetField("TrkSysGeneralCoverageType_A7782") as IListField;
                }
            }

            return null;
        }
    }
}

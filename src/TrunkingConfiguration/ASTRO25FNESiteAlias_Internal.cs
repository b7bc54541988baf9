/*
 * Decides which site alias fields apply, which can be edited and what ranges they accept. Most
 * rules depend on the coverage type held in the ASTRO25FixedNetworkEquipment top-set record and on
 * the sibling site alias type. Each coverage-dependent method fetches that record afresh through
 * GetIntraTopSetRecord, so results follow the current coverage setting. A disabled coverage type
 * makes the alias type, system number and home WACN number inapplicable. The RFSS alias number is
 * either editable or overwritten from the general RFSS ID by a passive setter, depending on the
 * same three coverage values.
 */
using System;

using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;

using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FNESiteAlias", ConstraintLevel.Upstream)]
    public static class ASTRO25FNESiteAlias_Internal
    {
        #region Host: TrkSysASTRO25ApcoStandardSelection_A1489 TrkSysSiteAliasSiteAliasNumber_A9145  

        /// <summary>
        ///     Site Alias number is applicable for site aliases when the coverage type is SmartZone, Omnilink or WACN roaming
        /// </summary>
        /// <param name="self">TrkSysSiteAliasSiteAliasNumber_A9145</param>
        [HostNode("Applicable", "TrkSysSiteAliasSiteAliasNumber_A9145")]
        public static bool ConSiteAlsIsEnabledAndApplicableAndSiteAliseTypeIsSite(INode self)
        {
            // Both conditions must hold, so a System-type alias never gets a site number, whatever
            // the coverage; any coverage outside the four listed, including disabled, also
            // excludes it.
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                                    GetField("TrkSysGeneralCoverageType_A7782");
            return ((IListField)self.GetSibling("TrkSysSiteAliasSiteAliasType_A41343")).Value == TrkSysSiteAliasSiteAliasType_A41343_Lov.ID_SITE.Key
                                             && (trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key 
                                             || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key 
                                             || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                                             || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key);
           
        }

        /// <summary>
        /// Constraint of TrkSysSiteAliasSiteAliasNumber_A9145 to validate Site ID based on System Type
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "TrkSysSiteAliasSiteAliasNumber_A9145")]
        public static bool conValidateSiteIDBasedOnSystemType(INode self)
        {
            // The range is fixed at 1 to 254 inclusive and reads no other field. Both 0 and 255
            // return false, and no error code is sent here.
            IIntegerField iIntValue = self as IIntegerField;
            if (iIntValue.Value >= 1 && iIntValue.Value <= 254)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Constraint of TrkSysSiteAliasSystemNumber_A19669 to be applicable for system aliases, or for site aliases in WACN roaming, unless coverage is disabled
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "TrkSysSiteAliasSystemNumber_A19669")]
        public static bool ConTrkSysApcoAndCvgTypIsIntraWACNRoamingAndSiteAlsEn(INode self)
        {

            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                                    GetField("TrkSysGeneralCoverageType_A7782");
            IListField siteAliasType = (IListField)self.GetSibling("TrkSysSiteAliasSiteAliasType_A41343");
            // Disabled coverage is tested first, so it takes precedence over the alias type; even
            // a System alias is inapplicable then.
            if (trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_DISABLED.Key)
            {
                return false;
            }
            else if (siteAliasType.Value == TrkSysSiteAliasSiteAliasType_A41343_Lov.ID_SITE.Key)
            {
                // A Site alias under any other coverage falls out of this branch to the final
                // return false.
                if (trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                    || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
                return true;
            }
            else if (siteAliasType.Value == TrkSysSiteAliasSiteAliasType_A41343_Lov.ID_SYSTEM.Key)
            {
                return true;
            }
            // Reached only for a Site alias outside WACN roaming, or for an alias type that is
            // neither Site nor System.
            return false;
        }

        /// <summary>
        /// Constraint of TrkSysSiteAliasHomeRASWACNNumber_A20169 to be applicable for system aliases, or for site aliases in Inter WACN roaming, unless coverage is disabled
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Applicable", "TrkSysSiteAliasHomeRASWACNNumber_A20169")]
        public static bool ConTrkSysApcoAndCvgTypIsSZOmnilinkOrIntraWACNAndSiteAlsEn(INode self)
        {
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                                    GetField("TrkSysGeneralCoverageType_A7782");
            IListField siteAliasType = (IListField)self.GetSibling("TrkSysSiteAliasSiteAliasType_A41343");
            // Same ordering as the system number rule, but a Site alias qualifies only under
            // inter-WACN roaming. Intra-WACN roaming, which does enable the system number, leaves
            // this field inapplicable.
            if (trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_DISABLED.Key)
            {
                return false;
            }
            else if (siteAliasType.Value == TrkSysSiteAliasSiteAliasType_A41343_Lov.ID_SITE.Key
                    && trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key)
            {
                return true;
            }
            else if (siteAliasType.Value == TrkSysSiteAliasSiteAliasType_A41343_Lov.ID_SYSTEM.Key)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Constraint of TrkSysSiteAliasSystemNumber_A19669 to validate the System ID range
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        [HostNode("Valid", "TrkSysSiteAliasSystemNumber_A19669")]
        public static bool conValidateRangeForSiteAliasSystemIDBasedOnSystemType(INode self)
        {
            IIntegerField iIntValue = self as IIntegerField;
            // Accepts 0 through 4094 inclusive, so 0 is valid here although the site number range
            // starts at 1. A value of 4095 returns false without an error code.
            if (iIntValue.Value >= 0 && iIntValue.Value<= 4094)
            {
                return true;
            }
            return false;
        }
        
        [HostNode("Applicable", "TrkSysSiteAliasRFSSAliasNumber_A8978")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConTrkSysApcoAndApcoOmnilinkAndAmssSelIsSmartZoneAndAliasIndicatorIsEnabled(INode self)
        {
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                                    GetField("TrkSysGeneralCoverageType_A7782");
            IListField siteAliasType = (IListField)self.GetSibling("TrkSysSiteAliasSiteAliasType_A41343");
            // Requires both Omnilink or WACN roaming coverage and a Site alias. Plain SmartZone
            // coverage, which does enable the site number, does not enable the RFSS alias number.
            return (trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                                        || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key 
                                        || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key) 
                                        && siteAliasType.Value == TrkSysSiteAliasSiteAliasType_A41343_Lov.ID_SITE.Key;
        }

        [HostNode("Editable", "TrkSysSiteAliasRFSSAliasNumber_A8978")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static bool ConTrkSysApcoAndApcoOmnilinkAndAmssSelIsSmartZoneAndAliasIndicatorIsEnabledEdit(INode self)
        {
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                                    GetField("TrkSysGeneralCoverageType_A7782");
            // Editability checks coverage alone, not the alias type. It uses the same three
            // coverage values as the setter below, so the field is editable exactly when the
            // setter leaves it alone.
            return trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                                        || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                                        || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key;
        }

        [HostNode("PassiveValueSetter", "TrkSysSiteAliasRFSSAliasNumber_A8978")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        public static void conSetRfssAlsNum(INode self)
        {
            IRecord record = ((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment");
            IListField trkSysSysType = ((INodePath)record).GetField("TrkSysGeneralCoverageType_A7782")
                                      as IListField;
            // This condition is the negation of the editable rule above. Under any other coverage
            // the field cannot be edited, so its value is kept equal to the general RFSS ID
            // instead.
            if (trkSysSysType.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key 
                                        && trkSysSysType.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                                        && trkSysSysType.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key)
            {
                IIntegerField rfssID = ((INodePath)record).GetField("TrkSysGeneralRFSSID_A8980")
                                      as IIntegerField;
                (self as IIntegerField).Value = rfssID.Value;
            }
        }

        [HostNode("Applicable", "TrkSysSiteAliasSiteAliasText_A9146")]
        public static bool ConSiteAlsIsEnabledAndApplicable(INode self)
        {
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                                    GetField("TrkSysGeneralCoverageType_A7782");
                                // Alias text uses the same four coverage values as the site number
                                // but ignores the alias type, so System aliases can have text too.
                                return trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONE_1.Key
                                            || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_SMARTZONEOMNILINK.Key
                                            || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                                            || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key;
       
        }

        [HostNode("Applicable", "TrkSysSiteAliasSiteAliasType_A41343")]
        public static bool ConSiteAlsIsEnabledAndCovTypeIsInterWACNAndSysTypeIsA25(INode self)
        {
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                 GetField("TrkSysGeneralCoverageType_A7782");
            // The alias type is offered under every coverage except disabled, matching the
            // disabled guard that the system number and home WACN rules check first.
            return trkSysSysType.Value != TrkSysGeneralCoverageType_A7782_Lov.ID_DISABLED.Key;
                  
        }
    }
}

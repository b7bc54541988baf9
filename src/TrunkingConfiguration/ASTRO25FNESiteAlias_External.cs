/*
 * Decides whether the site alias fields of an ASTRO 25 fixed network equipment record apply, based
 * on the site alias enable flag of a trunking system that refers to it.
 */
using BL.Core.Interface;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.ASKControl;
using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FNESiteAlias", ConstraintLevel.External)]
    public static class ASTRO25FNESiteAlias_External
    {
        [HostNode("Applicable", "TrkSysSiteAliasSiteAliasNumber_A9145")]
        [HostNode("Applicable", "TrkSysSiteAliasSiteAliasText_A9146")]
        [HostNode("Applicable", "TrkSysSiteAliasSystemNumber_A19669")]
        [HostNode("Applicable", "TrkSysSiteAliasHomeRASWACNNumber_A20169")]
        [HostNode("Applicable", "TrkSysSiteAliasRFSSAliasNumber_A8978")]
        [HostNode("Editable", "TrkSysSiteAliasRFSSAliasNumber_A8978")]
        [HostNode("Applicable", "TrkSysSiteAliasSiteAliasType_A41343")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingSystem")]
        public static bool ConSiteAlsIsEnabledAndApplicableAndSiteAliseTypeIsSite(INode self)
        {
            // Gathers every field in the ASTRO25TrunkingSystem set that references this FNE
            // record, and with none all the listed fields stay applicable. Only the first
            // referrer's record is read for the enable flag, so other referring systems do not
            // affect the result.
            IList<IRefField> referFields = ((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").ListAllReferFieldsInSet("ASTRO25TrunkingSystem");
            return !referFields.Any() || ((IBoolField)((INodePath)((INode)referFields[0]).Parent).GetField("TrkSysSiteAliasSiteAliasEnable_A9148")).Value;
        }
    }
}

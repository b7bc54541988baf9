/*
 * Makes the status alias number and text fields applicable while the referring trunking system has
 * status alias enabled, or when no trunking system refers to this fixed network equipment record.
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
    [ConstraintSettingClass("ASTRO25FNEStatusAlias", ConstraintLevel.External)]
    public static class ASTRO25FNEStatusAlias_External
    {
        [HostNode("Applicable", "TrkSysStatusAliasStatusAliasNumber_A9190")]
        [HostNode("Applicable", "TrkSysStatusAliasStatusAliasText_A9193")]
        [ReferSet("ASTRO25FixedNetworkEquipment")]
        [ReferSet("ASTRO25TrunkingSystem")]
        public static bool ConBoolTrkSysTrkStsAlsIndicatorIsEnable(INode self)
        {
            // When there are several referrers, only the first one's enable flag is consulted.
            IList<IRefField> referFields = ((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").ListAllReferFieldsInSet("ASTRO25TrunkingSystem");
            return !referFields.Any() || ((IBoolField)((INodePath)((INode)referFields[0]).Parent).GetField("TrkSysStatusAliasStatusAliasEnable_A9195")).Value;
        }
    }
}

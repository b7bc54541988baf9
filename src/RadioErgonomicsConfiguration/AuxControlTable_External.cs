/*
 * External-level applicability rules for the auxiliary control fields. They turn these fields off
 * when the radio is the secondary radio of a dual-radio setup. Each inline handler reads the dual
 * radio selection from the first RadioWide record. The off alias rule also requires a nonzero
 * sibling active duration.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("AuxControlTable", ConstraintLevel.External)]
    public class AuxControlTable_External
    {
        [HostNode("Applicable", RadErgoWideAuxControlActiveDuration_A37249.FACTORY_NAME)]
        [ReferSet(Consts.RadioWide.TAG_RADIOWIDE)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConDualRadioSystemIsNOTSecondaryApp(INode self)
        {
            // Delegates the secondary-radio test to a shared helper in RadioErgoBase.
            return RadioErgoBase.ConDualRadioSystemIsNOTSecondaryApp(self);
        }

        [HostNode("Applicable", RadErgoWideAuxControlAuxOnAlias_A37250.FACTORY_NAME)]
        [HostNode("Applicable", RadErgoWideAuxControlAbbrAuxOnAlias_A37612.FACTORY_NAME)]
        [ReferSet(Consts.RadioWide.TAG_RADIOWIDE)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConAuxOnAliasNotEmpty_ConAbbreviatedAuxOnAliasNotEmpty(INode self)
        {
            // The full and abbreviated aux-on aliases are both applicable exactly when the dual
            // radio selection is anything other than secondary.
            INodePath radioWideRecSet = (self as INodePath).GetRecSetOfTopLevel(Consts.RadioWide.TAG_RADIOWIDE)[0] as INodePath;
            IListField dualRadioSelection = radioWideRecSet.GetField(RadWideDualRadioSelection_A42236.FACTORY_NAME) as IListField;
            if (dualRadioSelection.Value != RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                return true;
            }
            return false;
        }

        [HostNode("Applicable", RadErgoWideAuxControlAuxOffAlias_A37252.FACTORY_NAME)]
        [ReferSet(Consts.RadioWide.TAG_RADIOWIDE)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool conActiveDurationIsNotMomentary(INode self)
        {
            INodePath radioWideRecSet = (self as INodePath).GetRecSetOfTopLevel(Consts.RadioWide.TAG_RADIOWIDE)[0] as INodePath;
            IListField dualRadioSelection = radioWideRecSet.GetField(RadWideDualRadioSelection_A42236.FACTORY_NAME) as IListField;
            IIntegerField activeDuration = self.GetSibling(RadErgoWideAuxControlActiveDuration_A37249.FACTORY_NAME) as IIntegerField;
            // Both conditions are needed. With an active duration of 0 the off alias is not
            // applicable even on a primary radio, and a secondary radio disables it for any
            // duration.
            if (dualRadioSelection.Value != RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key && activeDuration.Value != 0)
            {
                return true;
            }
            return false;
        }
    }
}

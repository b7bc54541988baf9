/*
 * Internal-level pre-checks that run before a value is written to the aux on, abbreviated aux on
 * and aux off alias fields. Each one refuses the write when the new text is null or empty. A
 * string made only of spaces is not empty, so it passes.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("AuxControlTable", ConstraintLevel.Internal)]
    public class AuxControlTable_Internal
    {
        #region PreCheck4SetValue

        /// <summary>
        /// Returning false rejects the incoming value. Unlike the Valid handlers elsewhere, these
        /// checks send no error code.
        /// </summary>
        [HostNode("PreCheck4SetValue", RadErgoWideAuxControlAuxOffAlias_A37252.FACTORY_NAME)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool conActiveDurationIsNotMomentary_CheckValue(INode self, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return true;
        }

        [HostNode("PreCheck4SetValue", RadErgoWideAuxControlAbbrAuxOnAlias_A37612.FACTORY_NAME)]
        public static bool ConAbbreviatedAuxOnAliasNotEmpty(INode self, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return true;
        }

        [HostNode("PreCheck4SetValue", RadErgoWideAuxControlAuxOnAlias_A37250.FACTORY_NAME)]
        public static bool ConAuxOnAliasNotEmpty(INode self, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}

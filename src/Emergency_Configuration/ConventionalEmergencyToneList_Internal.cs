using System.Linq;
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;

namespace ASTRO.RadioFeatures.Constraints.Emergency_Configuration
{
    #region Internal constraints
    /// <summary>
    /// To hold all <b>Internal</b> constraints for <b>ConventionalEmergencyToneList</b>, basically things' will be in here:
    /// <list type="bullet">
    /// <item><description>1. things MAY refer this record's fields.</description></item>
    /// <item><description>2. things MUST NOT refer fields from other records.</description></item>
    /// <item><description>3. things MUST NOT share code with other modules.</description></item>
    /// </list> 
    /// </summary>
    [ConstraintSettingClass("ConventionalEmergencyToneList", ConstraintLevel.Internal)]
    public static class ConventionalEmergencyToneList_Internal
    {
        [HostNode("Valid", NodeNamePool.EmerTonePeriodSec)]
        [ReferSet(NodeNamePool.ConventionalEmergencyProfiles)]
        public static bool conTonePeriodInvalid(INode self)
        {
            // A value of 0 passes this check, as do values of 5 and above; only the range 1 to 4
            // is rejected. The invalid error is raised before returning false.
            IIntegerField tonePeriodField = self as IIntegerField;
            if (tonePeriodField.Value >= 1 && tonePeriodField.Value <= 4)
            {
                self.SendInvalidError(CPSErrorCodes.CNV_USER_ALERTTONE_IN);
                return false;
            }
            return true;
        }
    }
    #endregion
}

using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    /// <summary>
    /// External-level constraints for the conventional-wide settings that depend on the RadioWide
    /// set.
    /// </summary>
    [ConstraintSettingClass("ConventionalWide", ConstraintLevel.External)]
    public static class ConventionalWide_External
    {
        [ProductCPVersion(Version = "16.00.00")]
        [HostNode("Valid", "CnvWideGeneralDirectFrequency_A7860")]
        [ReferSet("RadioWide")]
        public static bool ConDirectFreqEnableIsValid(INode self)
        {
            // Direct frequency cannot be enabled while zone cloning is on in RadioWide; a missing
            // RadioWide set, record or clone field lets the value pass.
            IBoolField direcFreqEnable = self as IBoolField;
            IRecSet radioWideSet = self.GetRecSetOfTopLevel("RadioWide");
            if (radioWideSet != null)
            {
                IRecord radioWideRec = radioWideSet[0];
                if (radioWideRec != null)
                {
                    IBoolField toozillaFeatureEnabled = radioWideRec.GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
                    if (toozillaFeatureEnabled != null && toozillaFeatureEnabled.Value && direcFreqEnable.Value)
                    {
                        // This error is raised only when both zone cloning and direct frequency
                        // are true.
                        self.SendInvalidError(Pritatro.Common.CustomException.CPSErrorCodes.IDAS_CannotConfigureDifferentFreq);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Is Conventional Customer ID(0 ~ 65535) node applicable
        /// </summary>

        [HostNode("Applicable", "CnvWideConventionalCustomerID_41558")]
        [ReferSet("RadioWide")]
        public static bool ConTacticalInhibitEnabled(INode self)
        {
            //Get all of the record in "RadioWide" topSet , and as there is only one record in the set, so get the first record.
            IRecord radioWideRec = (self.GetRecSetOfTopLevel("RadioWide"))[0];
            //Get the Tactical inhibit enable node's status.
            return (radioWideRec.GetField("RadWideUserInformationAndPasswordsTacticalInhibitEnable_A34405") as IBoolField).Value;
        }
    }
}

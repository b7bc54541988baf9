/*
 * Constraints for the O9 bottom function programmable buttons. Three constraints on the index
 * field depend on the sibling feature value. The index is applicable, and may not be Unassigned,
 * only when the feature is Action Consolidation or Relay Pattern. For those two features its
 * reference set type list is narrowed to the matching type. A second class copies a bottom
 * button's feature onto another feature field by matching BCO values.
 */
using ASTRO.RadioFeatures.Consts;
using System.Collections.Generic;
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.Common.CustomException;
namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
	/// <summary>
	/// Node-level class; each method's HostNode attribute names the field and the role the method
	/// plays for it.
	/// </summary>
	[ConstraintSettingClass("O9BottomFunctionProgrammableButton",ConstraintLevel.NodeLevel)]
	public static class O9BottomFunctionProgrammableButton_Internal
	{
	   /// Constraint Name: O9BottomProBtnIndexApplicability_Pre_R1200
		/// <summary>
		/// Applicable only if "CHO9BottomFunctionButtonFeature_A36664" == Action Consolidation or Relay Pattern
		/// </summary>
		[HostNode("Applicable","CHO9BottomFunctionButtonIndex_A36665")]
		[ProductCPVersion(Version="-12.00.00")]
		public static bool ConO9BottomProBtnIndexApplicability_Pre_R1200(INode self)
		{
	        IListField feature = self.GetSibling("CHO9BottomFunctionButtonFeature_A36664") as IListField;
	        // Any other feature value makes the index field not applicable.
	        return feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key || feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key;
       }
		/// Constraint Name: ACorRelayPatternUniqueinTopandBottomandDirLightTBL_Prepend
		/// <summary>
		/// If "CHO9BottomFunctionButtonFeature_A36664" == Action Consolidation or Relay Pattern then "CHO9BottomFunctionButtonIndex_A36665" cannot be Unassigned.
		/// </summary>
		[HostNode("Valid_PrependValue","CHO9BottomFunctionButtonIndex_A36665")]
		public static bool ConACorRelayPatternUniqueinTopandBottomandDirLightTBL_Prepend(INode self,string value)
		{
			// Starts valid, so when the feature is neither Action Consolidation nor Relay Pattern
			// every index value passes.
			bool result = true;
			IListField feature = self.GetSibling("CHO9BottomFunctionButtonFeature_A36664") as IListField;
			if(feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key || feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
			{
			    // Only Unassigned is rejected, and the error is sent before false is returned.
			    if(value == CHO9BottomFunctionButtonIndex_A36665_Lov.ID_UNASSIGNED.Key)
			    {
				    self.SendInvalidError((CPSErrorCodes)111300103);
				    result = false;
			    }
			}
			return result;
		}
		/// This is the referenced RecordSet type list should be changed when its visibility changed.
		[HostNode("RefeSetTypeList","CHO9BottomFunctionButtonIndex_A36665")]
		public static IList<string> ReferSetTypeList_Index(INode self)
		{
			// A new list is filled from the original type list, so the removals below leave the
			// original untouched.
			List<string> tmp = new List<string>();
			tmp.AddRange((self as IRefField).AvaiRefSetTypeLstOriginal);
			IListField feature = self.GetSibling("CHO9BottomFunctionButtonFeature_A36664") as IListField;
			// Action Consolidation drops RelayPattern and Relay Pattern drops ActionConsolidation,
			// leaving the matching type. Any other feature returns the full original list. Remove
			// does nothing if the name is absent.
			if(feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_ACTIONCONSOLIDATION.Key)
			{
			    tmp.Remove("RelayPattern");
			}
			else if (feature.Value == CHO9BottomFunctionButtonFeature_A36664_Lov.ID_RELAYPATTERN.Key)
			{
			    tmp.Remove("ActionConsolidation");
			}
			return tmp;
		}
	}

    /// a constraint class of RadioErgonomicsConfiguration
    [ConstraintSettingClass("O9BottomFunctionButtonBCOList", ConstraintLevel.NodeLevel)]
    public class O9BottomFunctionButtonBCOList_Internal
    {
        /// <summary>
        /// Sets the feature to the feature of the bottom function programmable button with the same BCO
        /// </summary>
        /// <param name="self">the current edit node</param>
        [HostNode("PassiveValueSetter", "CHO9BottomFunctionButtonFeature_A36826")]
        public static void ConValueSetIfBottomBtnFeatIsACOrLB(INode self)
        {
            // This record's BCO is matched against each bottom function button row's BCO.
            var bcoField = self.GetSibling("CHO9BottomFunctionButtonBCO_A36827") as IListField;
            var featureField = self.GetIntraTopSetRecord("MobileControl").GetChild("O9BottomFunctionProgrammableButton") as IRecSet;
            // With no bottom function button row set under Mobile Control, the feature is left
            // unchanged.
            if (featureField == null)
            {
                return;
            }
            // There is no break, so when several rows share the BCO the last one's feature is
            // copied, and with no match the value stays as it was.
            foreach (IRecord programableButton in featureField)
            {
                if ((programableButton.GetField("CHO9BottomFunctionButtonBCO_A36660") as IListField).Value == bcoField.Value)
                {
                    // The feature string is copied as is, with no choice map translation.
                    var bottomBtnFeat = programableButton.GetField("CHO9BottomFunctionButtonFeature_A36664") as IListField;
                    (self as IListField).Value = bottomBtnFeat.Value;
                }
            }
        }
    }
}

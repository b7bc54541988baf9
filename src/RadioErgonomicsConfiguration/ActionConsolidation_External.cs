/*
 * External-level constraint handlers for the ActionConsolidation record. Each handler is bound by
 * HostNode to one field and event kind, and receives that field node as self. Handlers read
 * sibling fields and the first record of the RadioWide and RadioErgonomicsWide top-level sets, and
 * report problems through SendInvalidError while returning false. The two Valid handlers return
 * true early when the radio is set up as the secondary radio of a dual-radio system. The passive
 * setter writes a boolean instead of validating, and derives it from the rows of the sibling
 * ConsolidatedActions table.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.IAR.CPS_Server.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("ActionConsolidation", ConstraintLevel.External)]
    public class ActionConsolidation_External
    {
        #region Applicable

        /// <summary>
        /// The relay pattern error strategy is applicable only when the sibling relay pattern
        /// reference holds something other than the unassigned key.
        /// </summary>
        [HostNode("Applicable", RadioErgoConfigACRelayPatternErrStrategy_A36583.FACTORY_NAME)]
        [ReferSet(Consts.RadioWide.TAG_RADIOWIDE)]
        public static bool ConRelayPatternErrStrategyApplicable(INode self)
        {
            INode relayPatternNode = self.GetSibling(RadioErgoConfigACRelayPattern_A36582.FACTORY_NAME);
            return (relayPatternNode as IRefField).Value != RadioErgoConfigACRelayPattern_A36582_Lov.ID_UNASSIGNED.Key;
        }

        #endregion

        #region Valid

        [HostNode("Valid_ItemValue", RadioErgoConfigACSirenType_A36584.FACTORY_NAME)]
        [ReferSet(Consts.RadioWide.TAG_RADIOWIDE)]
        [ReferSet(RadioErgonomicsWide.TAG_RADIOERGONOMICSWIDE)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConACSirenTypeIndexValid(INode self, string value)
        {
            // Only the first record of each top-level set is read, so these lookups expect
            // RadioWide and RadioErgonomicsWide to hold at least one record. All three fields are
            // fetched before any early return below.
            IRecSet radioErgonomicsWideRecordSet = (self as INodePath).GetRecSetOfTopLevel(RadioErgonomicsWide.TAG_RADIOERGONOMICSWIDE);
            IListField paSirenCreationMode = (radioErgonomicsWideRecordSet[0] as INodePath).GetField(RadErgoWidePASirenSirenOperation_A9139.FACTORY_NAME) as IListField;
            IBoolField hiLoAirhornTones = (radioErgonomicsWideRecordSet[0] as INodePath).GetField(RadErgoWidePASirenHiLoAirhornTones_A8200.FACTORY_NAME) as IBoolField;

            INodePath radioWideRecSet = (self as INodePath).GetRecSetOfTopLevel(Consts.RadioWide.TAG_RADIOWIDE)[0] as INodePath;
            IListField dualRadioSelection = radioWideRecSet.GetField(RadWideDualRadioSelection_A42236.FACTORY_NAME) as IListField;

            bool result = true;

            //Skip the validation for secondary radio
            if (dualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                return true;
            }

            // On a primary radio, no change is always accepted, whatever the PA siren settings
            // are.
            if (value == RadioErgoConfigACSirenType_A36584_Lov.ID_NOCHANGE.Key)
            {
                return true;
            }

            if (value == RadioErgoConfigACSirenType_A36584_Lov.ID_HILOON.Key)
            {
                // Hi-lo on passes only when the siren operation is SIRENPA_1 and hi-lo airhorn
                // tones are enabled. For example, SIRENPA_1 with tones off fails, and so does any
                // other operation whatever the tones flag.
                if ((paSirenCreationMode.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key && !hiLoAirhornTones.Value) ||
                     paSirenCreationMode.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key)
                {
                    result = false;
                    self.SendInvalidError(ACrecordErrorCode.ACsirenTypeIsHiLoOn_RadioPASiren);
                }
            }
            else if(value == RadioErgoConfigACSirenType_A36584_Lov.ID_ALLOFF.Key)
            {
                // All off fails only when the PA siren operation is disabled; every other
                // operation accepts it.
                if(paSirenCreationMode.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key)
                {
                    result = false;
                    self.SendInvalidError(ACrecordErrorCode.ACsirenTypeIsAllOff_RadioPASquelch);
                }
            }
            else if (paSirenCreationMode.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key)
            {
                // Reached for any siren value other than no change, hi-lo on and all off, when the
                // operation is not SIRENPA_1.
                result = false;
                self.SendInvalidError(ACrecordErrorCode.ACsirenTypeIsAlwaysOn_NotRadioPASiren);
            }

            return result;
        }

        [HostNode("Valid_Record", RadioErgoConfigACRelayPattern_A36582.FACTORY_NAME)]
        [ReferSet(Consts.RadioWide.TAG_RADIOWIDE)]
        [ProductCPVersion(Version = "12.00.00")]
        public static bool ConRelayPatternIsValidWhenURCEquipped(INode self, IRecord refRecord)
        {
            bool result = true;
            INodePath radioWideRecSet = (self as INodePath).GetRecSetOfTopLevel(Consts.RadioWide.TAG_RADIOWIDE)[0] as INodePath;
            IListField dualRadioSelection = radioWideRecSet.GetField(RadWideDualRadioSelection_A42236.FACTORY_NAME) as IListField;
            IBoolField isURCEquiped = radioWideRecSet.GetField(RadWideUniversalRelayControllerEquipped_A37191.FACTORY_NAME) as IBoolField;

            //Skip the validation for secondary radio
            if (dualRadioSelection.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
            {
                return true;
            }

            // A null reference means no relay pattern is selected, and it passes. A selected
            // pattern is valid only if the universal relay controller equipped flag is set on the
            // first RadioWide record.
            if (refRecord != null)
            {
                result = isURCEquiped.Value;
                if (!result)
                {
                    self.SendInvalidError(ACrecordErrorCode.URC_RelayPatternIsValidWhenURCEquipped);
                }
            }

            return result;
        }

        #endregion

        #region PassiveValueSetter

        /// <summary>
        /// Sets the general-action-allowed flag instead of validating it. The flag is false as soon
        /// as one ConsolidatedActions row uses the mode action, false if more than one row uses
        /// direct status, and true otherwise. Example: rows with direct status, direct status and
        /// text message raise the counter to 2 and give false. A single direct status row gives
        /// true.
        /// </summary>
        [HostNode("PassiveValueSetter", RadioErgoConfigACGeneralActionAllowed_A36579.FACTORY_NAME, Enforced = false)]
        [ReferSet(ConsolidatedActions.TAG_CONSOLIDATEDACTIONS, Optional = true)]
        public static void ConValueSetActionAllowedOnResponseSelector_ActionAllowedonResponseSelector(INode self)
        {
            int statusButtonCounter = 0;
            foreach (IRecord record in (self.GetSibling(ConsolidatedActions.TAG_CONSOLIDATEDACTIONS) as IRecSet))
            {
                IListField actionEnum = record.GetField(RadioErgoConfigACActionID_A36590.FACTORY_NAME) as IListField;
                if (actionEnum.Value == RadioErgoConfigACActionID_A36590_Lov.ID_MODE.Key)
                {
                    (self as IBoolField).Value = false;
                    // Returning here skips the remaining rows, so one mode row decides the result
                    // no matter how many direct status rows there are.
                    return;
                }
                else if (actionEnum.Value == RadioErgoConfigACActionID_A36590_Lov.ID_DIRECTSTATUS.Key)
                {
                    statusButtonCounter++;
                }
            }
            if (statusButtonCounter > 1)
            {
                (self as IBoolField).Value = false;
                return;
            }
            (self as IBoolField).Value = true;
            return;
        }
        #endregion
    }
}

/*
 * Sets the rules for mission-critical geofence records. The alias, priority, entry action, exit
 * action and radius apply only while location is enabled in the first RadioWide record, and the
 * radius also needs one or two coordinates. Priorities must be unique across all geofence records.
 * The exit action must reference an exit-geofence action, and the entry action may reference any
 * action except a control action.
 */
using BL.Core.Interface;
using BL.Utility;
using Pritatro.Common.CustomException;
using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass(ConStatName.MISSIONCRITICALGEOFENCE, ConstraintLevel.External)]
    public static class MissionCriticalGeofence_External
    {
        #region Location_Enable
        /// <summary>
        /// Reads the location-enable flag from record 0 of the RadioWide top-level set; other
        /// records of that set are not consulted.
        /// </summary>
        public static bool LocationEnableIsEnabled(INode self)
        {
            var radioWide = (self.GetRecSetOfTopLevel(ConStatName.RADIOWIDE)[0].GetField(RadioWideConstants.RadWideLocationLocationEnable_A8448_Name) as IBoolField);
            return radioWide.Value;
        }
        #region ConLocationEnableIsEnabled
        [HostNode("Applicable", AttributeTarget.GeofenceAliasName_42867)]
        [HostNode("Applicable", AttributeTarget.McGeofencePriority_42879)]
        [HostNode("Applicable", AttributeTarget.McGeofenceEntryAction_42887)]
        [HostNode("Applicable", AttributeTarget.McGeofenceExitAction_42888)]
        [ReferSet(ConStatName.RADIOWIDE)]
        public static bool ConLocationEnableIsEnabled(INode self)
        { 
            return LocationEnableIsEnabled(self);
        }
        #endregion
        #endregion

        #region ConGeofenceRadiusApplicable
        [HostNode("Applicable", AttributeTarget.McGeofenceRadiusInMeters_42890)]
        [ReferSet(ConStatName.RADIOWIDE)]
        public static bool ConGeofenceRadiusApplicable(INode self)
        {
            bool radioWideLocationIsEnable = LocationEnableIsEnabled(self);
            // A missing Coordinates set makes the radius not applicable.
            IRecSet rRecSet = self.GetRecSetFromSelf("Coordinates");
            if (radioWideLocationIsEnable && rRecSet != null)
            {
                // Example: with location enabled, one or two coordinate records make the radius
                // applicable, while zero or three do not.
                if (rRecSet.Count() == 1 || rRecSet.Count() == 2)
                    return true;
            }
            return false;
        }
        #endregion

        #region ConGeofencePriorityValid
        [HostNode("Valid", AttributeTarget.McGeofencePriority_42879)]
        [ReferSet(ConStatName.MISSIONCRITICALGEOFENCE)]
        public static bool ConGeofencePriorityValid(INode self)
        {
            var mc = self.GetRecSetOfTopLevel(ConStatName.MISSIONCRITICALGEOFENCE);
            var Priotity = self.Parent.GetField(MissionCriticalGeoFenceConstants.AttributeName.McGeofencePriority_42879) as IIntegerField;
            // Every record except this field's own parent is compared by priority. With priorities
            // 1, 2 and 2, both records holding 2 fail and the one holding 1 passes.
            foreach (var i in mc)
            {
                if (self.Parent != i && (i.GetField(MissionCriticalGeoFenceConstants.AttributeName.McGeofencePriority_42879) as IIntegerField).Value == Priotity.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.Geofence_InvalidPrirority);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ConExitActionValid
        [HostNode("Valid_Record", AttributeTarget.McGeofenceExitAction_42888)]
        [ReferSet(ConStatName.ACTIONCONSOLIDATION)]
        public static bool ConExitActionValid(INode self, IRecord refRecord)
        {
            var actionType = refRecord.GetField(RadioErgoConfigConstants.RadioErgoConfigACActionType_A42871_Name) as IListField;
            // Only the exit-geofence action type passes; every other type, control included, is
            // rejected.
            if (actionType.Value != RadioErgoConfigACActionType_A42871_Lov.ID_EXITGEOFENCE.Key)
            {
                self.SendInvalidError(CPSErrorCodes.Geofence_InvalidControlType);
                return false;
            }
            return true;
        }
        #endregion

        #region ConEntryActionValid
        [HostNode("Valid_Record", AttributeTarget.McGeofenceEntryAction_42887)]
        [ReferSet(ConStatName.ACTIONCONSOLIDATION)]
        public static bool ConEntryActionValid(INode self, IRecord refRecord)
        {
            var actionType = refRecord.GetField(RadioErgoConfigConstants.RadioErgoConfigACActionType_A42871_Name) as IListField;
            // The entry check works the other way: it rejects only control actions and accepts
            // every other type, exit-geofence included.
            if (actionType.Value == RadioErgoConfigACActionType_A42871_Lov.ID_CONTROL.Key)
            {
                self.SendInvalidError(CPSErrorCodes.Geofence_EntryActionIsNotControl);
                return false;
            }
            return true;
        }
        #endregion
    }
}

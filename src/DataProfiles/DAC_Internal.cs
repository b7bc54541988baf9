/*
 * Internal constraints for DACList rows. Each method is tied by HostNode to one field of a DAC row
 * and one state: Editable, Applicable or Valid_ItemValue. Except for the first-row lock, each
 * method reads the data profile type and, in most cases, the port list selection from the
 * enclosing DataProfiles record via GetIntraTopSetRecord. The methods tagged ProductCPVersion
 * "12.00.00" also treat Trunking Broadband like Trunking, unlike their "-12.00.00" counterparts.
 * The Valid_ItemValue checks report an error code on the node before returning false.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("DACList", ConstraintLevel.internalConstraint)]
    public static class DAC_Internal
    {
        /// <summary>
        /// The first DAC row is locked: RecNum 0 returns false and any later row, such as row 3,
        /// returns true. The row is reached through self.Parent, so the host field must sit
        /// directly in an IRecord.
        /// </summary>
        [HostNode("Editable", "DataProfilesDACOperationalMode_A36199")]
        public static bool conFirstRowOfDACTableNotEditable(INode self)
        {
            int recordNumber = (self.Parent as IRecord).RecNum;
            if (recordNumber == 0)
            {
                return false;
            }
            return true;
        }

        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Applicable", "DataProfilesDACSlotSize_A36203")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileTypeIsTrkAndOperationModeIsControlledChannelAccess(INode self)
        {
            // The profile type lives on the owning DataProfiles record rather than on the DAC row,
            // hence GetIntraTopSetRecord paired with the ReferSet declaration. The operational
            // mode is a sibling on the same DAC row.
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");
            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField operModeField = self.GetSibling("DataProfilesDACOperationalMode_A36199") as IListField;

            // Slot size applies only when both conditions hold: type Trunking and mode Controlled
            // Channel Access. Any other type or mode makes it not applicable.
            return dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                && operModeField.Value == DataProfilesDACOperationalMode_A36199_Lov.ID_CONTROLLEDCHANNELACCESS.Key;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Applicable", "DataProfilesDACSlotSize_A36203")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileTypeIsTrkAndOperationModeIsControlledChannelAccess_7145(INode self)
        {
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");
            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField operModeField = self.GetSibling("DataProfilesDACOperationalMode_A36199") as IListField;

            // Same rule as the other version, widened so that Trunking Broadband counts like
            // Trunking.
            return (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                    dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
                && operModeField.Value == DataProfilesDACOperationalMode_A36199_Lov.ID_CONTROLLEDCHANNELACCESS.Key;
        }

        [ProductCPVersion(Version = "-12.00.00")]
        [HostNode("Valid_ItemValue", "DataProfilesDACOperationalMode_A36199")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileOperModeValid(INode self, string itemValue)
        {
            // itemValue is the proposed mode being checked, not the stored field value, so the
            // tests below compare against it.
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");
            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IRefField PortListSelectionField = dataProfileRecord.GetField("DatProFeaturesPortListSelection_A42011") as IRefField;

            //Trunking Enhanced data Trunked ERS Begin
            if (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key && itemValue != DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key && PortListSelectionField.IsValuePrepend == false)
            {
                // Reached for a Trunking profile whose port list is not prepended when any mode
                // other than Classic APCO25 is proposed, for example Controlled Channel Access.
                self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_TRUNKING_ENHANCED_DATA_MODE_1);
                return false;
            }

            // With a prepended port list, for non-trunking types, or for classic mode the value passes.
            // Any remaining case is rejected with the second error code.
            if (PortListSelectionField.IsValuePrepend == true
                || dataProfileTypeField.Value != DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                || itemValue == DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key)
            {
                return true;
            }
            self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_TRUNKING_ENHANCED_DATA_MODE_2);
            return false;
        }

        [ProductCPVersion(Version = "12.00.00")]
        [HostNode("Valid_ItemValue", "DataProfilesDACOperationalMode_A36199")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileOperModeValid_7145(INode self, string itemValue)
        {
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");
            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IRefField PortListSelectionField = dataProfileRecord.GetField("DatProFeaturesPortListSelection_A42011") as IRefField;

            // phase1Check rejects any non-Classic mode on a Trunking or Trunking Broadband profile
            // whose port list is not prepended.
            bool phase1Check = (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                    || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            && PortListSelectionField.IsValuePrepend == false && itemValue != DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key;

            // phase2Check extends this to Trunking Broadband with a prepended port list. So
            // Trunking Broadband accepts only Classic APCO25 either way, while Trunking accepts
            // other modes only when the port list is prepended.
            bool phase2Check = dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key
                && PortListSelectionField.IsValuePrepend == true && itemValue != DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key;

            // Both cases report the same error code. Every other combination, including all
            // non-trunking types, is valid.
            if (phase1Check || phase2Check)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_TRUNKING_ENHANCED_DATA_MODE_1);
                return false;
            }
            return true;
        }

        [HostNode("Applicable", "DataProfilesDACOperationalMode_A36199")]
        [ReferSet("DataProfiles")]
        public static bool conDataProfileOperModeApp(INode self)
        {
            // The host node is the mode field itself, so its stored value is read directly from
            // self.
            IListField dataProfileOperModeField = self as IListField;
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");
            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IRefField PortListSelectionField = dataProfileRecord.GetField("DatProFeaturesPortListSelection_A42011") as IRefField;

            // Outside Trunking and Trunking Broadband the mode is never applicable. Within them it
            // is not applicable only when the port list is not prepended and the stored mode is
            // Classic APCO25; for example, Trunking with a prepended port list is applicable
            // whatever the mode.
            if (dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                || dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key)
            {
                if (PortListSelectionField.IsValuePrepend == false && dataProfileOperModeField.Value == DataProfilesDACOperationalMode_A36199_Lov.ID_CLASSICAPCO25.Key)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
    }
}

/*
 * Internal constraints for EIDBypassList rows: one Valid check on a row's IP address and two
 * version-tagged Applicable rules for the address and address type fields. The validity check
 * walks the record set holding the row to detect duplicates. The applicability rules read the type
 * and strapping fields of the enclosing DataProfiles record through GetIntraTopSetRecord.
 */
using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;

namespace ASTRO.RadioFeatures.Constraints.DataProfiles
{
    [ConstraintSettingClass("EIDBypassList", ConstraintLevel.internalConstraint)]
    public static class EIDBypassList_Internal
    {
        [HostNode("Valid", "DataProfEIDByPassListIPAddr_A36417")]
        public static bool conIPAddrIsUnique(INode self)
        {
            // self.Parent is the row, and its Parent is the record set of all bypass rows that the
            // duplicate scan below walks.
            IRecSet IPAddrRecordSet = self.Parent.Parent as IRecSet;
            IStrField IPAddrField = self as IStrField;

            if (!Utility.ConstraintUtility.IPAddressIsNotZero(IPAddrField.Value))
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RANGE_CHECK);
                return false;
            }
            if (IPAddrField.Value != "255.255.255.255")
            {
                byte iPtypeField = Utility.ConstraintUtility.Convert2IPAddress(IPAddrField.Value).GetAddressBytes()[0];
                if (iPtypeField > 223 || iPtypeField == 127 || iPtypeField == 0)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_EIDBYPASSLIST_IP_INVALID);
                    return false;
                }
            }
            int rowCount = 0;
            string IP = IPAddrField.Value;

            foreach (var rcd in IPAddrRecordSet)
            {
                IStrField field = rcd.GetField("DataProfEIDByPassListIPAddr_A36417") as IStrField;
                if (field.Value == IP)
                {
                    rowCount++;
                }
            }
            if (rowCount > 1)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_DATAPROF_EIDBYPASSLIST_IP_DUPLICATED);
                return false;
            }

            return true;
        }

        [HostNode("Applicable", "DataProfEIDByPassListIPAddr_A36417")]
        [HostNode("Applicable", "DataProfEIDByPassListAddrType_A36418")]
        [ProductCPVersion(Version = "-12.00.00")]
        [ReferSet("DataProfiles")]
        public static bool conSecureClearStrappingSecure_internal(INode self)
        {
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");

            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField clearSecStrapField = dataProfileRecord.GetField("DataProfNLSSecClrStrp_A36415") as IListField;
            IListField vpnClearSecStrapField = dataProfileRecord.GetField("DataProfVPNSecClrStrp_A42120") as IListField;

            // Applicable only for a Trunking profile with NLS strapping Secure.
            return dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key
                && clearSecStrapField.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_SECURE.Key;
        }

        [HostNode("Applicable", "DataProfEIDByPassListIPAddr_A36417")]
        [HostNode("Applicable", "DataProfEIDByPassListAddrType_A36418")]
        [ProductCPVersion(Version = "12.00.00")]
        [ReferSet("DataProfiles")]
        public static bool conSecureClearStrappingSecure_internal_7145(INode self)
        {
            IRecord dataProfileRecord = self.GetIntraTopSetRecord("DataProfiles");

            IListField dataProfileTypeField = dataProfileRecord.GetField("DataProfGeneralDataProfileType_A21320") as IListField;
            IListField clearSecStrapField = dataProfileRecord.GetField("DataProfNLSSecClrStrp_A36415") as IListField;
            IListField vpnClearSecStrapField = dataProfileRecord.GetField("DataProfVPNSecClrStrp_A42120") as IListField;

            // There are two routes to applicability: a trunking type (Trunking or Trunking
            // Broadband) with NLS strapping Secure, or a broadband type with VPN strapping Secure.
            // Trunking Broadband appears in both groups, so it qualifies through either strapping.
            return ((dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKING.Key ||
                    dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) &&
                    clearSecStrapField.Value == DataProfNLSSecClrStrp_A36415_Lov.ID_SECURE.Key) ||
                    ((dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_BROADBANDONLY.Key ||
                    dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_CONVENTIONALBROADBAND.Key ||
                    dataProfileTypeField.Value == DataProfGeneralDataProfileType_A21320_Lov.ID_TRUNKINGBROADBAND.Key) &&
                    vpnClearSecStrapField.Value == DataProfVPNSecClrStrp_A42120_Lov.ID_SECURE.Key);
        }

    }
}

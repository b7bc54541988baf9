using ASTRO.RadioFeatures.Consts;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using SharedUtility;
using System;
using System.Net;

namespace ASTRO.RadioFeatures.Constraints.SecureConfiguration
{
    [ConstraintSettingClass("SecureKMFProfile", ConstraintLevel.INTERNAL)]
    public static class SecureKMFProfile_Internal
    {
        /// <summary>
        /// Both attempt fields apply only while the sibling response-kind field holds the Confirmed
        /// key. Any other value, or null, makes them inapplicable.
        /// </summary>
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationNumberofAttempts_A8576")]
        [HostNode("Applicable", "SecKmfProfASTROOTARInformationTimeBetweenAttemptssec_A9375")]
        public static bool ConAstroOtarEnAndOtarEnAndSecOperIsHwareAndRespKindIsConfirmed_Internal(INode self)
        {
            return (self.GetSibling("SecKmfProfASTROOTARInformationResponseKind_A8947") as IListField).Value
                == SecKmfProfASTROOTARInformationResponseKind_A8947_Lov.ID_CONFIRMED.Key;
        }

        [HostNode("Valid", "SecKmfProfDataTransportKMFIPAddress_A8375")]
        public static bool ConIPAddressValidate(INode self)
        {
            IStrField field = (IStrField)self;
            IPAddress icIp;
            if (!IPAddress.TryParse(field.Value, out icIp))
            {
                self.SendInvalidError(CPSErrorCodes.SecKmfProfDataTransportKMFIPAddress_A8375Validity);
                return false;
            }

            if (icIp.Equals(IPAddress.Any))
            {
                return true;
            }

            byte[] address = icIp.GetAddressBytes();
            if ((address[0] > 223) || (address[0] == 127) || (address[0] == 0))//0-223 except 127
            {
                self.SendInvalidError(CPSErrorCodes.SecKmfProfDataTransportKMFIPAddress_A8375Validity);
                return false;
            }

            if (address[0] >= 192)
            {
                if (((address[0] == 192) && (address[1] == 0) && (address[2] == 0)) || (address[3] == 0) || (address[3] == 255))
                {
                    self.SendInvalidError(CPSErrorCodes.SecKmfProfDataTransportKMFIPAddress_A8375Validity);
                    return false;
                }
            }
            //128-191
            else if (address[0] >= 128)
            {
                if (((address[0] == 128) && (address[1] == 0)) || (address[2] == 255 && address[3] == 255) || (address[2] == 0 && address[3] == 0))
                {
                    self.SendInvalidError(CPSErrorCodes.SecKmfProfDataTransportKMFIPAddress_A8375Validity);
                    return false;
                }
            }
            //0-127 
            else if ((address[1] == 0 && address[2] == 0 && address[3] == 0) || (address[1] == 255 && address[2] == 255 && address[3] == 255))
            {
                self.SendInvalidError(CPSErrorCodes.SecKmfProfDataTransportKMFIPAddress_A8375Validity);
                return false;
            }

            return true;
        }
    }
}

/*
 * Checks the transmit offset of an ASTRO 25 channel ID and sends an invalid error on the field
 * whenever it fails. The converted offset is scaled by five and tested in tiers. VHF-capable
 * radios accept two exact scaled values. Otherwise the scaled value must fall in range, and the
 * remaining limits depend on whether the sibling base frequency converts to below 148000000.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Constraints.Utility;
using ASTRO.RadioFeatures.Constraints.ASKControl;
using ASTRO.RadioFeatures.Consts;
namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FNEChannelID", ConstraintLevel.External)]
    public static class ASTRO25FNEChannelID_External
    {
        [ReferSet("VirtualRadioOptions")]
        [ReferSet("VirtualRadioModel")]
        [ReferSet("Radios")]
        [HostNode("Valid", "TrkSysASTRO25ChannelIDTransmitOffsetMHz_A9416")]
        public static bool ConTransmitOffsetValidity(INode self)
        {
            int transmitOffset = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self).Value, 1, false);
            //get VHF transmit to receive folter offset and kHz
            int vhfTransmitFilterOffsetKHzInteger = transmitOffset * 5;

            IRecord virtualRadioOpRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioOptions");
            IRecord virtualRadioModelRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("VirtualRadioModel");
            IRecord radiosRecord = ((INodePath)self).GetRadioIdentityModelOptionRecord("Radios");
            // Starts false, so a negative scaled offset or one above 146000000 stays invalid.
            bool result = false;

            //VHF: a receive filter offset of 3.99MHz or 4.99MHz is valid
            if (ConstraintUtility.IsVHFSupported(virtualRadioOpRecord, virtualRadioModelRecord, radiosRecord)
                && (vhfTransmitFilterOffsetKHzInteger == 3990000 || vhfTransmitFilterOffsetKHzInteger == 4990000))
            {
                // Example: a converted offset of 798000 scales to 3990000 and passes here with VHF
                // support, skipping every spacing check.
                result = true;
            }
            else if ((0 <= vhfTransmitFilterOffsetKHzInteger) && (vhfTransmitFilterOffsetKHzInteger <= 146000000))
            {
                if (ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkSysASTRO25ChannelIDBaseFrequencyMHz_A7546")).Value, 1, false) < 148000000)
                {
                    int channelSpacingKHzInteger = ConstraintUtility.FrequencyConvertBack(((IDecimalField)self.GetSibling("TrkSysASTRO25ChannelIDChannelSpacingkHz_A7660")).Value, 1, true);
                    // For a spacing of 12500, an offset of 25000 passes because 25000 % 12500 is 0
                    // and it meets both upper limits, 28000000 and 8191 × 12500. A zero spacing
                    // fails first, which keeps the modulo from dividing by zero.
                    result =    (channelSpacingKHzInteger != 0
                                && (transmitOffset % channelSpacingKHzInteger) == 0
                                && transmitOffset <= 28000000
                                && (transmitOffset <= 8191 * channelSpacingKHzInteger)
                                );
                }
                else
                {
                    // Here the spacing is ignored, and the offset must be a multiple of 50000 no
                    // larger than 12750000.
                    result = (transmitOffset <= 12750000 && (transmitOffset % 50000) == 0);
                }
            }
            if (!result)
            {
                self.SendInvalidError(CPSErrorCodes.ERR_RPT_PARENIL_ASTRO_7MHZ_RCVFILTEROFFSETINVALID);
            }
            return result;
        }
    }
}

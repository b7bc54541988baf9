using BL.Core.Interface;
using BL.Core.Interface.xml;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.CommonDBConstants;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Linq;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.Zones
{
    /// <summary>
    /// Constraint hooks for zone records; each method is bound to a field or record-set event by
    /// its HostNode attribute and returns false to block or flag the change.
    /// </summary>
    [BL.Core.Interface.ConstraintSettingClass("Zones", BL.Core.Interface.ConstraintLevel.RadioLevel)]
    public static class Zones_Internal
    {
        /// <summary>
        /// Deleting a zone record is refused while its zone cloning flag is set; a record without
        /// that field can always be deleted.
        /// </summary>
        [HostNode("DelPrecheck", "RecSet")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool Zone_Del_Precheck(INode node, IRecord delRecord)
        {
            // The field is read through the record itself, so a missing cloning field yields null
            // and the delete goes ahead.
            IBoolField field = ((INodePath)delRecord).GetField(ZnChanCfgZoneZoneCloningEnable_43119_Arbitration.ID) as IBoolField;
            if (field != null && field.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as the delete check: a zone with cloning enabled cannot be moved down, and a
        /// missing flag allows the move.
        /// </summary>
        [HostNode("MoveDown", "RecSet")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConZoneCloneEnable_MoveDown(BL.Core.Interface.INode self, BL.Core.Interface.IRecord curZone)
        {
            IBoolField field = ((INode)curZone).GetChild(ZnChanCfgZoneZoneCloningEnable_43119_Arbitration.ID) as IBoolField;
            if (field != null && field.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SPR.ebm85869-CQI_ASTRO25_7.11_CPS15.00_CR1-DS1-T3-CQC_284851
        /// VC: Zone -> Zone Parameters -> Clear A Specific Dynamic Zone Enable By Setting To Value 0, VA error 118400205 is displayed in "Errors and Warnings" tab
        /// Precheck constraint to return false and post a message if any channel of the zone is referred to by other fields.
        /// </summary>
        [HostNode("PreCheck4SetValue", ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID)]
        public static bool ConDynamicZone(INode self, bool value)
        {
            // Runs before the new value is stored, in either direction, so a single channel of
            // this zone referenced elsewhere blocks any change to the flag.
            foreach (IRecord channel in ((INodePath)self.Parent).GetRecSetFromSelf("Channel"))
            {
                // Any reference at all is enough; the message is posted once and the loop stops at
                // the first referenced channel.
                if (channel.ListAllReferFields().Any())
                {
                    ((INodeInteraction)self).PostVolatileMessage(MessageLevel.ERROR, CPSErrorCodes.DynamicZoneNotValid);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Applicable", ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID)]
        public static bool ConDynamicZoneEnableApplicable(INode self)
        {
            // A zone already marked dynamic stays editable so the user can always clear the flag,
            // even when FPP or protection is set.
            if ((self as IBoolField).Value == true)
            {
                return true;
            }
            else
            {
                // Both siblings are dereferenced without a null check, so this rule assumes the
                // FPP fields exist beside the flag.
                IBoolField FPPField = self.GetSibling(ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration.ID) as IBoolField;
                IBoolField ProtectedZoneField = self.GetSibling(ZnChanCfgFPPProtectionProtectedZone_A8765_Arbitration.ID) as IBoolField;
                // Either FPP Enable or Protected Zone alone makes the flag inapplicable while it
                // is off.
                if (FPPField.Value == true || ProtectedZoneField.Value == true)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Second Applicable hook on the same field; it blocks dynamic zones on a cloning-enabled
        /// zone, and a missing cloning field counts as not cloning.
        /// </summary>
        [HostNode("Applicable", ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID)]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool ConDynamicZoneEnableApplicable_7175(INode self)
        {
            IBoolField ZoneCloneEnableField = self.GetSibling(ZnChanCfgZoneZoneCloningEnable_43119_Arbitration.ID) as IBoolField;
            if (ZoneCloneEnableField != null && ZoneCloneEnableField.Value == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// SPR.ebm85869-CQI_ASTRO25_7.11_CPS15.00_CR1-DS1-T3-CQC_284851
        /// VC: Zone -> Zone Parameters -> Clear A Specific Dynamic Zone Enable By Setting To Value 0, VA error 118400205 is displayed in "Errors and Warnings" tab
        /// Constraint to return false if a dynamic zone does not hold exactly 16 channels, or if FPP Enable or Protected Zone is set.
        /// </summary>
        [HostNode("Valid", ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID)]
        [ConsException(Source = ConsExceptionType.Relative)]
        public static bool ConNonDynamicZoneExistFPPDisableProtectedZoneDisable(INode self)
        {
            // A cleared flag is always valid; the checks below apply only to zones marked dynamic.
            if ((self as IBoolField).Value == false)
            {
                return true;
            }
            //means Zone.Dynamic Zone Enable is set to True
            IRecSet channelRecSet = self.Parent.GetChild("Channel") as IRecSet;
            // A dynamic zone must hold exactly 16 channels: 15 or 17 fails. If the Channel set is
            // missing the count is not checked.
            if (channelRecSet != null && channelRecSet.TotalNum != 16)
            {
                ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.NotExistNonDynamicZone);
                return false;
            }

            // Unlike the Applicable rule, the FPP check here is skipped when either sibling is
            // absent.
            IBoolField FPPField = self.GetSibling(ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration.ID) as IBoolField;
            IBoolField ProtectedZoneField = self.GetSibling(ZnChanCfgFPPProtectionProtectedZone_A8765_Arbitration.ID) as IBoolField;
            if (FPPField != null && ProtectedZoneField != null)
            {
                if (FPPField.Value == true || ProtectedZoneField.Value == true)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.SetZoneDynamicZoneFail);
                    return false;
                }
            }
            return true;
        }

       
        /// <summary>
        /// SPR.ebm86945-CQI_CPS15.00_CR1_T3_Zone2_Phase1(ET)
        /// [CPS15_00_CR1_T3][33]Zone->Zone Parameters->the characters in Zone Text have been revised to an all space, Error 118400203 is displayed
        /// REC#117451 in "Errors and Warnings" tab
        /// </summary>
        [HostNode("ValueConverterToSetValue", ZnChanCfgZoneZoneName_A9724_Arbitration.ID)]
        public static string ConZoneTextSizeLimited_Empty(INode self, string value)
        {
            // An entry that trims to nothing, such as "   ", is replaced by the current stored
            // name, so the old name is kept. A null value would throw on Trim.
            IStrField strField = self as IStrField;
            if (string.IsNullOrEmpty(value.Trim()))
            {
                return strField.Value;
            }
            return value;
        }

        /// <summary>
        /// the FPP Enable and Proceted Zone will be invisible if the Dynamic Zone Enable is checked
        /// </summary>
        [HostNode("Visible", ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration.ID)]
        [HostNode("Visible", ZnChanCfgFPPProtectionProtectedZone_A8765_Arbitration.ID)]
        public static bool ConIsDynamicZoneEnableUnChecked(INode self)
        {
            // FPP Enable and Protected Zone are shown only while the zone is not dynamic.
            if ((self.GetSibling(ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID) as IBoolField).Value == true)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        //SPR#288506 [CPS15_00_CR2_CVS3.00][31]Zone------The presence starts for error "not supported".
        [HostNode("Valid_ItemValue", ZoneChannelAssignmentRSIMode_A41831_Arbitration.ID)]
        public static bool ConRSIModeIsValid(INode self, string index)
        {
            // Disabled is always an allowed RSI mode; any other mode is rejected on a dynamic or
            // FPP-enabled zone.
            if (index != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key)
            {
                IBoolField dynamicZonedField = self.GetSibling(ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID) as IBoolField;
                IBoolField FPPField = self.GetSibling(ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration.ID) as IBoolField;

                if (dynamicZonedField.Value == true || FPPField.Value == true)
                {
                    ((INodeInteraction)self).SendInvalidError(CPSErrorCodes.RemoteSiteInterfaceNotSupported);
                    return false;
                }
            }
            return true;
        }

        [HostNode("Visible", ZoneChannelAssignmentRSIMode_A41831_Arbitration.ID)]//visible
        public static bool ConIsNotDZPAndFPPAndIRSI(INode self)
        {
            IBoolField dynamicZonedField = self.GetSibling(ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID) as IBoolField;
            IBoolField FPPField = self.GetSibling(ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration.ID) as IBoolField;
            // Stays visible on a dynamic or FPP zone while the mode is not Disabled, so a
            // now-invalid mode can still be seen and reset.
            return (dynamicZonedField.Value != true && FPPField.Value != true) || (((IListField)self).Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key);

        }

        [HostNode("Applicable", ZoneChannelAssignmentRSIAutoDial_A41832_Arbitration.ID)]
        [HostNode("Applicable", ZoneChannelAssignmentRSISiteNumber_A41833_Arbitration.ID)]
        [HostNode("Applicable", ZoneChannelAssignmentRSITransmitIndication_A41834_Arbitration.ID)]
        public static bool ConRemoteSiteInterfaceModeIsNotDisabled(INode self)
        {
            // Auto dial, site number and transmit indication apply only while an RSI mode other
            // than Disabled is chosen.
            return (self.GetSibling(ZoneChannelAssignmentRSIMode_A41831_Arbitration.ID) as IListField).Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key;
        }

        //SPR#288506 [CPS15_00_CR2_CVS3.00][31]Zone------The presence starts for error "not supported".
        [HostNode("Visible", ZoneChannelAssignmentRSIAutoDial_A41832_Arbitration.ID)]//visible
        [HostNode("Visible", ZoneChannelAssignmentRSISiteNumber_A41833_Arbitration.ID)]//visible
        [HostNode("Visible", ZoneChannelAssignmentRSITransmitIndication_A41834_Arbitration.ID)]//visible
        [HostNode("Visible", ZoneChannelAssignmentRSITimeDialAtt_A41835_Arbitration.ID)]//visible
        [HostNode("Visible", ZoneChannelAssignmentRSIDTRTogTime_A41836_Arbitration.ID)]//visible
        public static bool ConIsNotDZPAndFPPEnabled(INode self)
        {
            IBoolField dynamicZonedField = self.GetSibling(ZnChanCfgZoneDynamicZoneEnable_A41257_Arbitration.ID) as IBoolField;
            IBoolField FPPField = self.GetSibling(ZnChanCfgFPPProtectionFPPEnable_A19562_Arbitration.ID) as IBoolField;

            // The detailed RSI fields are hidden outright on dynamic or FPP zones, with no
            // exception for a leftover mode.
            return dynamicZonedField.Value != true && FPPField.Value != true;
        }

        //SPR#288506 [CPS15_00_CR2_CVS3.00][31]Zone------The presence starts for error "not supported".
        [HostNode("Applicable", ZoneChannelAssignmentRSITimeDialAtt_A41835_Arbitration.ID)]
        [HostNode("Applicable", ZoneChannelAssignmentRSIDTRTogTime_A41836_Arbitration.ID)]
        public static bool ConRSIModeIsNotDisabledAndAutoDialIsEn(INode self)
        {
            IListField rsiModeField = self.GetSibling(ZoneChannelAssignmentRSIMode_A41831_Arbitration.ID) as IListField;
            IBoolField rsiAutoDialField = self.GetSibling(ZoneChannelAssignmentRSIAutoDial_A41832_Arbitration.ID) as IBoolField;
            // Dial attempt timing and DTR toggle time matter only when RSI is active and auto dial
            // is on.
            return rsiModeField.Value != ZoneChannelAssignmentRSIMode_A41831_Lov.ID_DISABLED.Key && rsiAutoDialField.Value == true;
        }

        /// <summary>
        /// [200057183][Bug][CPS15.10][Sparrow/CR/T4][195&212]Voice Announcement does not send during TTS enable in Zone
        /// A ttsVoiceAnnouncements must always have a non-empty voice announcement so the customer knows what the announcement is.
        /// </summary>
        /// <param name="self">The node of the zone announcement voice command.</param>
        /// <returns>If 'TTS' is set in the value of ZoneVoiceAnnouncementID with empty value of the zone announcement voice command, return false.</returns>
        [HostNode("Valid", "ZoneAnnouncementVoiceCommand")]
        [ProductCPVersion(Product = ProductFamily.CENTRACOM, Version = "20.00.00")]
        public static bool ConTTSInvalidIfTTSVoiceAnnouncementCommandIsEmpty(INode self)
        {
            bool result = true;
            IRefField field = self.GetSibling(ZoneVoiceAnnouncementID_A21514_Arbitration.ID) as IRefField;
            IStrField strField = self as IStrField;
            // Null, empty and whitespace-only commands all count as empty.
            if (strField != null && string.IsNullOrWhiteSpace(strField.Value))
            {
                // A missing announcement ID field is treated the same as TTS, so the empty command
                // is then reported.
                if(field == null || field.Value == ChannelAnnouncementID_A20175_Lov.ID_TTS.Key)
                {
                    ((INodeInteraction)strField).SendInvalidError(CPSErrorCodes.TTSVoiceAnnouncementCommandIsEmpty);
                    result = false;
                }
            }
            return result;
        }
    }
}

/*
 * Supplies applicability and visibility rules for the alerting tone table fields. Applicability
 * depends only on the record number of the field's parent record. Visibility reads the list type
 * field on the third ancestor of the field. A QCII list type shows the two-frequency fields, while
 * a single-tone type shows the frequency, duration and pretime fields. Any other type hides both
 * groups.
 */
using System;
using BL.Core.Interface;
using BL.Utility;
using ASTRO.RadioFeatures.Consts;
using Pritatro.CommonCPS.Server.EntityModel;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    [ConstraintSettingClass("ToneSignalingListTable", ConstraintLevel.Client)]
    public static class ToneSignalingListTable_Internal
    {
        [HostNode(HostingSettingAccessor.Tag.Applicable, "RadErgoAstroAlertingToneTableUnmuteEnable")]
        [HostNode(HostingSettingAccessor.Tag.Applicable, "RadErgoAstroAlertingToneTableAlertTone")]
        [HostNode(HostingSettingAccessor.Tag.Applicable, "RadErgoAstroAlertingToneTableExternalControl")]
        [ProductCPVersion(Version = "14.00.00")]
        public static bool ConAstroAlertToneDecode(INode self)
        {
            // The parent must be an IRecord or this throws. Record numbers below 10 are
            // applicable, so RecNum 9 gives true and RecNum 10 gives false.
            return (self.Parent as IRecord).RecNum < 10;
        }


        [ReferSet("ToneSignalingList")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableTone1Freq")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableTone2Freq")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableUnmuteEnable")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableAlertTone")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableExternalControl")]
        [ProductCPVersion(Version = "15.00.00")]
        public static bool conVisRefToneSignalingTypeIsQCII(INode self)
        {
            // Each call reads the list type from the third ancestor and compares it with the QCII
            // key, so changing the list type changes visibility for every tone row under it.
            return (((self.Parent.Parent.Parent as IRecord).GetField("RadErgoAstroAlertingToneListType_A43068")) as IListField).Value == RadErgoAstroAlertingToneListType_A43068_Lov.ID_QCII.Key;
        }

        [ReferSet("ToneSignalingList")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableToneFreq_A43069")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableToneDuration_A43070")]
        [HostNode(HostingSettingAccessor.Tag.Visible, "RadErgoAstroAlertingToneTableTonePretime_A43071")]
        public static bool conVisRefToneSignalingTypeIsNOTQCII(INode self)
        {
            // This tests for the single-tone key, not for anything other than QCII. A list type
            // that is neither QCII nor single tone leaves both field groups hidden.
            return (((self.Parent.Parent.Parent as IRecord).GetField("RadErgoAstroAlertingToneListType_A43068")) as IListField).Value == RadErgoAstroAlertingToneListType_A43068_Lov.ID_SINGLETONE.Key;
        }
    }
}

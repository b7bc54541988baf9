/*
 * Sets rules for talkgroup fields. Failsoft frequency fields depend on the talkgroup failsoft
 * flag, and secondary failsoft frequencies also need the secondary flag. Key selection depends on
 * secure strapping, and the talkgroup system ID depends on WACN roaming coverage in the
 * ASTRO25FixedNetworkEquipment top-set record. It also range-checks the talkgroup number and
 * refuses a blank proposed talkgroup name value. Apart from the system ID rule, every rule reads
 * sibling fields of the same record.
 */
using System;
using Pritatro.Common.CustomException;

using BL.Core.Interface;

using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    [ConstraintSettingClass("ASTRO25FNETalkgroup", ConstraintLevel.Upstream)]
    public static class ASTRO25FNETalkgroup_Internal
    {

        #region Hostnode: TrkPerTalkgroupTalkgroupFailsoft_A8005/TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003/TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001

        [HostNode("Applicable", "TrkPerTalkgroupFailsoftRxFrequencyMHz_A8001")]
        [HostNode("Applicable", "TrkPerTalkgroupTGSecondaryFailsoft_A19989")]
        [HostNode("Applicable", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        [HostNode("Editable", "TrkPerTalkgroupFailsoftTxFrequencyMHz_A8003")]
        public static bool ConTrkTypeIIObtFsIsEnabledAndApplicable(INode self)
        {
            // The secondary failsoft flag itself is gated here, so it applies only once primary
            // failsoft is on. The Tx frequency uses the same flag for both applicability and
            // editability.
            return ((IBoolField)self.GetSibling("TrkPerTalkgroupTalkgroupFailsoft_A8005")).Value;
        }

        #endregion        

        #region Hostnode: TrkPerTalkgroupKeySelect_A8365/ASTRO-25//
        [HostNode("Applicable", "TrkPerTalkgroupKeySelect_A8365")]
        public static bool ConSecOpHwAndTGNotClearOrSecOpAdpAndTGNotClearAndASTRO25(INode self)
        {          
            // Any strapping value other than Clear makes key selection applicable.
            return ((IListField)self.GetSibling("TrkPerTalkgroupSecureClearStrapping_A9095")).Value != TrkPerTalkgroupSecureClearStrapping_A9095_Lov.ID_CLEAR.Key;

        }
        #endregion
        #region Hostnode: TrkPerTalkgroupTGSecondaryFailsoft_A19989/TrkPerTalkgroupTalkgroupFailsoft_A8005 /TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900
        [HostNode("Applicable", "TrkPerTalkgroupSecondaryFailsoftRxFrequencyMHz_A8900")]
        [HostNode("Applicable", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        [HostNode("Editable", "TrkPerTalkgroupSecondaryFailsoftTxFrequencyMHz_A8902")]
        public static bool ConTG2ndFsEnAndTkGrpFsEnAndFsTypeTkGrp(INode self)
        {
            // Both flags must be true. Turning primary failsoft off removes the secondary
            // frequencies even if the secondary flag stays set, and the secondary flag is itself
            // inapplicable at that point.
            IBoolField trkTkgrpFsw = (IBoolField)self.GetSibling("TrkPerTalkgroupTalkgroupFailsoft_A8005");
            IBoolField trkTkgrp2ndFsw = (IBoolField)self.GetSibling("TrkPerTalkgroupTGSecondaryFailsoft_A19989");
            //If 2ndFS on and TkgrpFS on
            return trkTkgrpFsw.Value && trkTkgrp2ndFsw.Value;
        }
        #endregion



        [HostNode("Valid", "TrkPerTalkgroupTalkgroup_A9274")]
        public static bool ConTlkgrpValid(INode self)
        {
            int tlkgrp =((IIntegerField)self).Value;
            // The valid range is 1 to 65534 inclusive; 0 and 65535 both send the range error.
            if (tlkgrp >0&& tlkgrp<=65534)
            {
                return true;
                
            }
            else
            {
                self.SendInvalidError(CPSErrorCodes.ERR_ASTRO25FNETALKGROUP_TLKGRPRANGE);
                return false;
            }
        }


        [HostNode("Applicable", "TrkPerTalkgroupTGSystemID_A19715")]
        public static bool ConTrkPerIsAstro25AndCvrTypeIsWACN(INode self)
        {
            IListField trkSysSysType = (IListField)((INodePath)self).GetIntraTopSetRecord("ASTRO25FixedNetworkEquipment").
                     GetField("TrkSysGeneralCoverageType_A7782");
            // Only inter-WACN and intra-WACN roaming make the system ID applicable; SmartZone and
            // Omnilink coverage do not.
            return trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTERWACNROAMING.Key
                                        || trkSysSysType.Value == TrkSysGeneralCoverageType_A7782_Lov.ID_INTRAWACNROAMING.Key;
                   
        }

        [HostNode("PreCheck4SetValue", "TrkSysGeneralKeyofTrunkingTalkgroup_A20742")]
        public static bool conTalkgroupNameCannotEmpty(INode self, string value)
        {
            // Trimming first means a name made only of spaces, such as "   ", becomes empty and is
            // refused. Any other text, even with surrounding spaces, returns true.
            if (string.IsNullOrEmpty(value.Trim()))
            {
                return false;
            }            
            else
            {
                return true;
            }
        }

    }

}

/*
 * Validates the one-touch feature choice and its index for a trunking system, and decides when the
 * index applies. Each method is bound by a HostNode attribute to one field. It reads sibling
 * fields or the top-level record sets named in its ReferSet attributes. It either calls
 * SendInvalidError with a specific code and returns false, or returns true. The feature-value
 * check has three variants whose ProductCPVersion attributes cover later, middle and earlier
 * version ranges, and each later variant adds conditions to the one before it. The index rules
 * first read the sibling feature field to decide which range and list to check.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using CPSErrorCodes = Pritatro.Common.CustomException.CPSErrorCodes;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using System.Linq;


namespace ASTRO.RadioFeatures.Constraints.TrunkingConfiguration
{
    /// <summary>
    /// Rules at the External constraint level; the feature-value variants here cover 12.01.00
    /// onward, and the earlier variant sits in the All-level class below.
    /// </summary>
    [ConstraintSettingClass(ConstraintClassName.ASTRO25TrunkingOneTouch, ConstraintLevel.External)]
    public static class ASTRO25TrunkingOneTouch_External
    {
        #region "ConOneTchBtnIsStsAndStsAlsIsEnOrMsgAndMsgAlsEnAndTrkSysTypeNotAstro25OrNotStsOrMsg"
        /// <summary>
        /// Checks a proposed feature value before it is stored. Status needs the status alias
        /// enable flag on. On a portable radio whose home mode field is TieredOut, status also
        /// needs the advanced status auto-exit set to Always. Under that same portable condition,
        /// call alert and private call need the display menu to be something other than disabled.
        /// Any other value passes.
        /// </summary>
        [HostNode(Actions.Valid_ItemValue, "TrkSysOneTouchFeature_A8614")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("Display")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "16.00.00")]
        public static bool conOneTchBtnIsStsAndStsAlsIsEnOrMsgAndMsgAlsEnAndTrkSysTypeNotAstro25OrNotStsOrMsg_R160000(INode self, string value)
        {
            // Get the ASTRO TrunkSystem record 
            IRecord trunkSystem = self.GetIntraTopSetRecord("ASTRO25TrunkingSystem");

            // Get the Display record
            IRecord display = self.GetRecSetOfTopLevel("Display")[0];
            //Get the DisplayAdvStsAlsExit
            IListField iDisplayAdvStsAlsExit = display.GetField("RadioErgDispAdvanceStatusAutoExit_42158") as IListField;

            // Get the  Menu value
            IListField iDispMenuValue = display.GetField("RadErgoWideDispMenu_A21430") as IListField;

            // Get the  HomeModeEnabled value
            IBoolField iHomeModeEnableField = (self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideHomeModeHomeModeSelection_A8202") as IBoolField);

            // Get VirtualRadioModel record
            IRecord virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");



            if (value == TrkSysOneTouchFeature_A8614_Lov.ID_STATUS.Key)
            {
                IBoolField iFieldTrkSysStatusAliasEnable = trunkSystem.GetField("TrkSysStatusAliasStatusAliasEnable_A9195") as IBoolField;

                // The auto-exit check runs before the alias-enable check, so a portable radio that
                // fails both reports code 102, not 101.
                if ((iHomeModeEnableField).TieredOut && UtilityMack.IsPortable(virtualRadioModel))
                {
                    if (iDisplayAdvStsAlsExit.Value != RadioErgDispAdvanceStatusAutoExit_42158_Lov.ID_ALWAYS.Key) // only the always value supported.
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_102_R160000);
                        return false;
                    }
                }

                if (!iFieldTrkSysStatusAliasEnable.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_101);
                    return false;
                }

            }
            else if ((value == TrkSysOneTouchFeature_A8614_Lov.ID_CALLALERT.Key) ||
                     (value == TrkSysOneTouchFeature_A8614_Lov.ID_PRIVATECALL.Key))
            {
                if ((iHomeModeEnableField).TieredOut && UtilityMack.IsPortable(virtualRadioModel))
                {
                    // Example: private call on a portable radio with TieredOut home mode and the
                    // display menu disabled gives code 103; the same settings on a non-portable
                    // model pass.
                    if (iDispMenuValue.Value == RadErgoWideDispMenu_A21430_Lov.ID_DISABLED.Key)
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_103);
                        return false;
                    }
                }
                return true;
            }

            return true;
        }
        #endregion
        #region "ConOneTchBtnIsStsAndStsAlsIsEnOrMsgAndMsgAlsEnAndTrkSysTypeNotAstro25OrNotStsOrMsg"
        /// <summary>
        /// Has the same status checks as the 16.00.00 variant, but call alert and private call get
        /// no menu check here and fall through to true.
        /// </summary>
        [HostNode(Actions.Valid_ItemValue, "TrkSysOneTouchFeature_A8614")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("Display")]
        [ReferSet("RadioErgonomicsWide")]
        [ReferSet("VirtualRadioModel")]
        [ProductCPVersion(Version = "12.01.00-16.00.00")]
        public static bool conOneTchBtnIsStsAndStsAlsIsEnOrMsgAndMsgAlsEnAndTrkSysTypeNotAstro25OrNotStsOrMsg_R120100(INode self, string value)
        {
            // Get the ASTRO TrunkSystem record 
            IRecord trunkSystem = self.GetIntraTopSetRecord("ASTRO25TrunkingSystem");

            // Get the Display record
            IRecord display = self.GetRecSetOfTopLevel("Display")[0];

            //Get the DisplayAdvStsAlsExit
            IListField iDisplayAdvStsAlsExit = display.GetField("RadioErgDispAdvanceStatusAutoExit_42158") as IListField;

            // Get the  HomeModeEnabled value
            IBoolField iHomeModeEnableField = (self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideHomeModeHomeModeSelection_A8202") as IBoolField);

            // Get VirtualRadioModel record
            IRecord virtualRadioModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

            if (value == TrkSysOneTouchFeature_A8614_Lov.ID_STATUS.Key)
            {

                IBoolField iFieldTrkSysStatusAliasEnable = trunkSystem.GetField("TrkSysStatusAliasStatusAliasEnable_A9195") as IBoolField;

                if ((iHomeModeEnableField).TieredOut && UtilityMack.IsPortable(virtualRadioModel))
                {
                    if (iDisplayAdvStsAlsExit.Value != RadioErgDispAdvanceStatusAutoExit_42158_Lov.ID_ALWAYS.Key) // only the always value supported.
                    {
                        self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_102_R160000);
                        return false;
                    }
                }

               
                if (!iFieldTrkSysStatusAliasEnable.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_101);
                    return false;
                }
               

            }

            return true;
        }
        #endregion

        #region "ConIsTrkOneTouchIndexValid"
        /// <summary>
        /// Only checks when the feature is phone and the index is 1 to 100; any other index or
        /// feature returns true unchecked. The index is compared with the number of PhoneHotItem
        /// records under the first PhoneHotList record, so it counts from one.
        /// </summary>
        [HostNode(Actions.Valid, "TrkSysOneTouchIndex_A8618")]
        [ReferSet("PhoneHotList", Optional = true)]
        [ReferSet("PhoneHotItem", Optional = true)]
        public static bool ConIsTrkOneTouchIndexValid_Phone(INode self)
        {
            IIntegerField iIntegerFieldTrkOneTouchIndex = self as IIntegerField;
            IListField iListFieldTrkSysOneTouchFeature = self.GetSibling("TrkSysOneTouchFeature_A8614") as IListField;
            if ((iListFieldTrkSysOneTouchFeature.Value == TrkSysOneTouchFeature_A8614_Lov.ID_PHONE.Key) && (iIntegerFieldTrkOneTouchIndex.Value > 0 && iIntegerFieldTrkOneTouchIndex.Value <= 100))
            {
                // Try to avoid using Intra-Top-Set
                IRecSet recSetPhoneHotList = self.GetRecSetOfTopLevel("PhoneHotList");
                if (recSetPhoneHotList != null && recSetPhoneHotList[0] != null)
                {
                    IRecSet recSetPhoneHotItem = recSetPhoneHotList[0].GetRecSetByAbsOrRelPath("PhoneHotItem");
                    // Example: index 5 with three hot items fails with ERR_ONETOUCH_PHONE, while
                    // index 3 passes; a missing PhoneHotList or PhoneHotItem set also ends in that
                    // error.
                    if (recSetPhoneHotItem != null && recSetPhoneHotItem.Count() >= iIntegerFieldTrkOneTouchIndex.Value)
                    {
                        return true;
                    }
                }

                self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_PHONE);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For the status feature, checks the index in two steps. First comes the fixed range 0 to
        /// 16. Then it checks against the status alias list of the fixed network equipment
        /// referenced from the trunking system record.
        /// </summary>
        [HostNode(Actions.Valid, "TrkSysOneTouchIndex_A8618")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ReferSet("ASTRO25FixedNetworkEquipment", Optional = true)]
        [ReferSet("ASTRO25FNEStatusAlias", Optional = true)]
        public static bool ConIsTrkOneTouchIndexValid_Status(INode self)
        {
            IIntegerField iIntegerFieldTrkOneTouchIndex = self as IIntegerField;
            IListField iListFieldTrkSysOneTouchFeature = self.GetSibling("TrkSysOneTouchFeature_A8614") as IListField;
            if (iListFieldTrkSysOneTouchFeature.Value == TrkSysOneTouchFeature_A8614_Lov.ID_STATUS.Key)
            {
                if (iIntegerFieldTrkOneTouchIndex.Value < 0 || iIntegerFieldTrkOneTouchIndex.Value > 16)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_STATUS_IS_INVALID);
                    return false;
                }

                IRecord recTrunkSystem = self.GetIntraTopSetRecord("ASTRO25TrunkingSystem");
                IRefField refFieldTrkFixedNetworkEquipment = (recTrunkSystem.GetField("TrkSysFixedNetworkEquipment_42165")) as IRefField;
                // SelRecord is the record the reference points at; when it is null, the code skips
                // straight to the list-length error.
                IRecord recFixedNetworkEquipment = refFieldTrkFixedNetworkEquipment.SelRecord;
                if (recFixedNetworkEquipment != null)
                {
                    IRecSet recFNEStatusAlias = recFixedNetworkEquipment.GetRecSetByAbsOrRelPath("ASTRO25FNEStatusAlias");
                    // The alias list must be non-empty and hold at least as many entries as the
                    // index. For example, index 10 with 8 aliases fails, and index 0 passes with
                    // any non-empty list.
                    if (recFNEStatusAlias != null && recFNEStatusAlias.Count() > 0 && iIntegerFieldTrkOneTouchIndex.Value <= recFNEStatusAlias.Count())
                    {
                        return true;
                    }
                }

                self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_STATUS_INVALID_LIST_LENGTH);
                return false;
            }
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Rules at the All constraint level.
    /// </summary>
    [ConstraintSettingClass(ConstraintClassName.ASTRO25TrunkingOneTouch, ConstraintLevel.All)]
    public static class ASTRO25TrunkingOneTouch_Internal
    {
        #region "ConOneTchBtnIsStsAndStsAlsIsEnOrMsgAndMsgAlsEnAndTrkSysTypeNotAstro25OrNotStsOrMsg"
        /// <summary>
        /// Earliest feature-value variant: status is rejected with code 101 only when the trunking
        /// system's status alias enable flag is off, and every other value passes.
        /// </summary>
        [HostNode(Actions.Valid_ItemValue, "TrkSysOneTouchFeature_A8614")]
        [ReferSet("ASTRO25TrunkingSystem")]
        [ProductCPVersion(Version = "-12.01.00")]
        public static bool conOneTchBtnIsStsAndStsAlsIsEnOrMsgAndMsgAlsEnAndTrkSysTypeNotAstro25OrNotStsOrMsg_Pre_R1201(INode self, string value)
        {
            // Get the ASTRO TrunkSystem record 
            IRecord trunkSystem = self.GetIntraTopSetRecord("ASTRO25TrunkingSystem");

            if (value == TrkSysOneTouchFeature_A8614_Lov.ID_STATUS.Key)
            {
                IBoolField iFieldTrkSysStatusAliasEnable = trunkSystem.GetField("TrkSysStatusAliasStatusAliasEnable_A9195") as IBoolField;

                if (!iFieldTrkSysStatusAliasEnable.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_ONETOUCH_CONSTRAINT_101);
                    return false;
                }

            }
            return true;
        }
        #endregion

        #region "ConOneTouchBtnIsNotSetToDisabled"
        /// <summary>
        /// The index field applies whenever the sibling feature is anything other than disabled, so
        /// a disabled button carries no index to validate.
        /// </summary>
        [HostNode(Actions.Applicable, "TrkSysOneTouchIndex_A8618")]
        [ReferSet("ASTRO25TrunkingSystem")]
        public static bool ConOneTouchBtnIsNotSetToDisabled(INode self)
        {
            INode iNodeSysOneTouchFeature = self.GetSibling("TrkSysOneTouchFeature_A8614");
            return ((IListField)iNodeSysOneTouchFeature).Value != TrkSysOneTouchFeature_A8614_Lov.ID_DISABLED.Key;
        }
        #endregion
    }

}

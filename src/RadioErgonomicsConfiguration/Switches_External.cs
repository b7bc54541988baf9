/*
 * Rejects setting any of ten trunking or conventional switch positions to the keypad-controls-lock
 * key while the wide side-buttons-lock flag is on and some button still carries the emergency
 * feature on a BCO key other than the one exempted key. Each method reads that flag from the first
 * RadioErgonomicsWide record, scans accessory buttons, and scans portable buttons only if no
 * accessory failed, stopping at the first offending record. A failure is reported through
 * SendInvalidError on the edited node and returned as false. Any other value returns true without
 * scanning. Trunking checks reach their button sets through the node's third ancestor;
 * conventional checks use the first PortableControl record.
 */
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
	/// <summary>
	/// Groups the class's checks as item-level constraints under "Switches". The class holds no
	/// fields, so the ten checks share no state and do not depend on call order.
	/// </summary>
	[BL.Core.Interface.ConstraintSettingClassAttribute("Switches", BL.Core.Interface.ConstraintLevel.ITEM)]
    public static class Switches_External
    {
		/// <summary>
		/// Check for trunking switch position 1. HostNode names the switch field it is attached to,
		/// and ReferSet names RadioErgonomicsWide, the set whose flag it reads. It returns false
		/// when value is the lock key, the flag is on and an emergency button sits on a non-exempt
		/// key. It also returns false, with its own error code, when the ancestor record or a
		/// needed set is missing.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchTrunkingSwitchesPosition1_A9466")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesTrkPos1(BL.Core.Interface.INode self, string value)
		{
			// Stays true unless a scan below finds an offending button; the early returns below
			// bypass it entirely.
			bool result = true;
			// Only the keypad-controls-lock key triggers the checks. For example, any other key of
			// this list skips straight to return true, even with the flag on and emergency buttons
			// configured.
			if (value == SwitchTrunkingSwitchesPosition1_A9466_Lov.ID_KEYPADCONTROLSLOCK.Key)
			{
				// The record holding the button sets is taken to be three levels above the switch
				// node. If that ancestor is not an IRecord, the as-cast yields null and the value
				// is rejected.
				BL.Core.Interface.IRecord portableTrunkingSelectedMenuItems = self.Parent.Parent.Parent as BL.Core.Interface.IRecord;
				if (portableTrunkingSelectedMenuItems == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_MenuItemNode_NULL);
					return false;
				}
				// A missing button set is reported and rejects the value rather than letting it
				// pass.
				BL.Core.Interface.IRecSet accessoryButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("AccessoryButtons");
				if (accessoryButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_BUTTONNODES_NULL);
					return false;
				}
				// Uses the same error code as the missing accessory set, so the message alone does
				// not show which set was absent.
				BL.Core.Interface.IRecSet portableButtonsNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableButton");
				if (portableButtonsNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_BUTTONNODES_NULL);
					return false;
				}
				// The flag lives in the top-level RadioErgonomicsWide set, not under the ancestor
				// record. Index 0 below requires that set to hold at least one record.
				BL.Core.Interface.IRecSet radioErgonomicsNode = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
                if (radioErgonomicsNode == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_BUTTONNODES_NULL);
					return false;
				}

                BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                    radioErgonomicsNode[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
                // The as-cast result is dereferenced directly, so the field must exist and be an
                // IBoolField. With the flag off, the lock key is accepted whatever the buttons
                // carry.
                if (Ergo_WideAdv_SideButtonsLock_EnableField.Value)
				{
					// A record fails when its feature is emergency and its trunking BCO is
					// anything but ID_TRUNKINGACCYORANGE. For example, emergency on
					// ID_TRUNKINGACCYORANGE passes, while emergency on any other BCO key fails.
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnTrunkingBCOField = btnField.GetField("RadErgoCfgRSMTrunkingBCO_A19741") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnTrkFeatureField = btnField.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as BL.Core.Interface.IListField;
						if (btnTrunkingBCOField.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key
							&& btnTrkFeatureField.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
						{
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT1_ACC_EMERGENCY);
							result = false;
							// Leaving at the first offending record keeps the check to one error
							// per call.
							break;
						}
					}
					// Portable buttons are scanned only when every accessory record passed, so the
					// reported error names the first set that broke the rule.
					if (result)
					{
						foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
						{
							BL.Core.Interface.IListField btnTrkLocalBCOField = btnField.GetField("BtnTrunkingPortableTrunkingBCO_A19545") as BL.Core.Interface.IListField;
							BL.Core.Interface.IListField btnTrkLocalFeatureField = btnField.GetField("BtnTrunkingPortableButtonFeature_A19546") as BL.Core.Interface.IListField;
							// Here the exempt key is ID_TRUNKINGTOPBUTTON. An emergency button on
							// that key is allowed; the same feature on any other key rejects the
							// value with the LOC error code.
							if (btnTrkLocalBCOField.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key
								&& btnTrkLocalFeatureField.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
							{
								self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT1_LOC_EMERGENCY);
								result = false;
								break;
							}
						}
					}
				}
			}
			// True both when value is not the lock key and when every scanned button passed.
			return result;
		}
		/// <summary>
		/// Conventional counterpart for switch position 1. It applies the same rule to the first
		/// PortableControl record's conventional feature and BCO fields, with
		/// ID_CONVENTIONALACCYORANGE and ID_CONVENTIONALTOPBUTTON as the exempt keys. Unlike the
		/// trunking checks, no error is sent when a button set is absent; that case simply passes.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchConventionalSwitchesPosition1_A7734")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesCnvPos1(BL.Core.Interface.INode self, string value)
		{
            //Get portable 
            BL.Core.Interface.IRecord portable = self.GetRecSetOfTopLevel("PortableControl")[0];

            // The first RadioErgonomicsWide record is indexed on every call, before value is
            // tested. The field's Value is read only when value is the lock key, because && does
            // not evaluate its right side once the left is false.
            BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
			// Either set may be null here; the null tests below turn an absent set into a pass,
			// not an error.
			BL.Core.Interface.IRecSet portableButtonsNodes = portable.GetRecSetFromSelf("PortableButton");
			BL.Core.Interface.IRecSet accessoryButtonNodes = portable.GetRecSetFromSelf("AccessoryButtons");
			bool result = true;
			// Both conditions gate the scans. For example, the lock key with the flag false
			// returns true at once.
			if (value == SwitchConventionalSwitchesPosition1_A7734_Lov.ID_KEYPADCONTROLSLOCK.Key
                && Ergo_WideAdv_SideButtonsLock_EnableField.Value == true)
			{
				// The portable-button scan is nested inside this block. When the accessory set is
				// null, neither set is scanned and the method returns true.
				if (accessoryButtonNodes != null)
				{
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnFeatureField = btnField.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnBCOField = btnField.GetField("RadErgoCfgRSMConventionalBCO_A19639") as BL.Core.Interface.IListField;
						// A record fails when its conventional feature is emergency and its BCO is
						// not ID_CONVENTIONALACCYORANGE. The operands are written in the reverse
						// order to the trunking checks, but the rule has the same shape.
						if (btnFeatureField.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key && btnBCOField.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
						{
							result = false;
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT1_ACC_EMERGENCY);
							break;
						}
					}
					// Still true here only if no accessory record was emergency on a non-exempt
					// key.
					if (result)
					{
						if (portableButtonsNodes != null)
						{
							foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
							{
								BL.Core.Interface.IListField btnBCOField = btnField.GetField("BtnGeneralConventionalBCO_A19543") as BL.Core.Interface.IListField;
								BL.Core.Interface.IListField btnFeatureField = btnField.GetField("BtnGeneralConventionalFeature_A19544") as BL.Core.Interface.IListField;
								// The exempt key is ID_CONVENTIONALTOPBUTTON. The first emergency
								// button on any other key sends the position-1 LOC error and ends
								// the scan.
								if ((btnFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key) && (btnBCOField.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key))
								{
									result = false;
									self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT1_LOC_EMERGENCY);
									break;
								}
							}
						}
					}
				}
			}
			// Returns false only through a scan hit; this method has no early exits.
			return result;
		}
		/// <summary>
		/// Position 2 repeats position 1 step for step, bound to switch position 2's field. Only
		/// the lock-key constant and the SWT2 error codes differ, so the rule is duplicated across
		/// all five conventional methods.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchConventionalSwitchesPosition2_A7735")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesCnvPos2(BL.Core.Interface.INode self, string value)
		{
			//Get Portable
			BL.Core.Interface.IRecord portable = self.GetRecSetOfTopLevel("PortableControl")[0];
			
			// As in position 1, the first RadioErgonomicsWide record must exist on every call;
			// only Value waits on the lock-key match.
			BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
			// Both sets come from the first PortableControl record, not from the switch node's
			// ancestors, so every conventional position scans the same button records.
			BL.Core.Interface.IRecSet portableButtonsNodes = portable.GetRecSetFromSelf("PortableButton");
			BL.Core.Interface.IRecSet accessoryButtonNodes = portable.GetRecSetFromSelf("AccessoryButtons");
			bool result = true;
			// The comparison uses position 2's own list constant, not position 1's.
			if (value == SwitchConventionalSwitchesPosition2_A7735_Lov.ID_KEYPADCONTROLSLOCK.Key
                && Ergo_WideAdv_SideButtonsLock_EnableField.Value == true)
			{
				// An absent accessory set skips the portable scan too, leaving result true.
				if (accessoryButtonNodes != null)
				{
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnFeatureField = btnField.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnBCOField = btnField.GetField("RadErgoCfgRSMConventionalBCO_A19639") as BL.Core.Interface.IListField;
						if (btnFeatureField.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key && btnBCOField.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
						{
							result = false;
							// The SWT2_ACC code identifies both the switch position and that an
							// accessory button caused the rejection.
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT2_ACC_EMERGENCY);
							break;
						}
					}
					
					if (result)
					{
						// Portable buttons are skipped when an accessory already failed or when
						// the PortableButton set is absent.
						if (portableButtonsNodes != null)
						{
							foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
							{
								BL.Core.Interface.IListField btnBCOField = btnField.GetField("BtnGeneralConventionalBCO_A19543") as BL.Core.Interface.IListField;
								BL.Core.Interface.IListField btnFeatureField = btnField.GetField("BtnGeneralConventionalFeature_A19544") as BL.Core.Interface.IListField;
								if ((btnFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key) && (btnBCOField.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key))
								{
									result = false;
									// The SWT2_LOC code separates a portable-button conflict from
									// the accessory one above.
									self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT2_LOC_EMERGENCY);
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Position 3 variant of the conventional check. It differs from positions 1 and 2 only in
		/// its lock-key constant and SWT3 error codes.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchConventionalSwitchesPosition3_A7737")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesCnvPos3(BL.Core.Interface.INode self, string value)
		{
			//Get Portable
			BL.Core.Interface.IRecord portable = self.GetRecSetOfTopLevel("PortableControl")[0];

            // Requires a first RadioErgonomicsWide record before any test. The bool field must
            // exist only when value matches the lock key below.
            BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
			BL.Core.Interface.IRecSet portableButtonsNodes = portable.GetRecSetFromSelf("PortableButton");
			BL.Core.Interface.IRecSet accessoryButtonNodes = portable.GetRecSetFromSelf("AccessoryButtons");
			bool result = true;
			// Example: with value equal to position 3's lock key and the flag true, both scans may
			// run; if either condition is false, result stays true.
			if (value == SwitchConventionalSwitchesPosition3_A7737_Lov.ID_KEYPADCONTROLSLOCK.Key
                && Ergo_WideAdv_SideButtonsLock_EnableField.Value == true)
			{
				// Nesting means a null accessory set leaves the portable buttons unchecked.
				if (accessoryButtonNodes != null)
				{
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnFeatureField = btnField.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnBCOField = btnField.GetField("RadErgoCfgRSMConventionalBCO_A19639") as BL.Core.Interface.IListField;
						// Emergency on ID_CONVENTIONALACCYORANGE is the only accessory combination
						// with that feature that passes.
						if (btnFeatureField.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key && btnBCOField.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
						{
							result = false;
							// This sends the SWT3_ACC code and sets result false; the portable
							// scan is then skipped.
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT3_ACC_EMERGENCY);
							break;
						}
					}
					
					if (result)
					{
						// Absent portable buttons give a pass, not an error.
						if (portableButtonsNodes != null)
						{
							foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
							{
								BL.Core.Interface.IListField btnBCOField = btnField.GetField("BtnGeneralConventionalBCO_A19543") as BL.Core.Interface.IListField;
								BL.Core.Interface.IListField btnFeatureField = btnField.GetField("BtnGeneralConventionalFeature_A19544") as BL.Core.Interface.IListField;
								// Stops at the first portable button that has emergency on a key
								// other than ID_CONVENTIONALTOPBUTTON.
								if ((btnFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key) && (btnBCOField.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key))
								{
									result = false;
									self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT3_LOC_EMERGENCY);
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Position 4 variant of the conventional check, bound to
		/// SwitchConventionalSwitchesPosition4_A21530, with SWT4 error codes and the same exempt
		/// keys.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchConventionalSwitchesPosition4_A21530")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesCnvPos4(BL.Core.Interface.INode self, string value)
		{
			//Get Portable
			BL.Core.Interface.IRecord portable = self.GetRecSetOfTopLevel("PortableControl")[0];

            // The first RadioErgonomicsWide record is read before value is compared, as in the
            // other conventional positions.
            BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
			BL.Core.Interface.IRecSet portableButtonsNodes = portable.GetRecSetFromSelf("PortableButton");
			BL.Core.Interface.IRecSet accessoryButtonNodes = portable.GetRecSetFromSelf("AccessoryButtons");
			bool result = true;
			// A value other than position 4's lock key returns true without touching either set.
			if (value == SwitchConventionalSwitchesPosition4_A21530_Lov.ID_KEYPADCONTROLSLOCK.Key
                && Ergo_WideAdv_SideButtonsLock_EnableField.Value == true)
			{
				if (accessoryButtonNodes != null)
				{
					// Scans accessory records in set order; only the first offending one is
					// reported.
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnFeatureField = btnField.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnBCOField = btnField.GetField("RadErgoCfgRSMConventionalBCO_A19639") as BL.Core.Interface.IListField;
						if (btnFeatureField.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key && btnBCOField.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
						{
							result = false;
							// After the SWT4_ACC error is sent, result false suppresses the
							// portable scan.
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT4_ACC_EMERGENCY);
							break;
						}
					}
					
					if (result)
					{
						if (portableButtonsNodes != null)
						{
							// Runs only when the accessory scan ended without a hit and
							// PortableButton exists.
							foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
							{
								BL.Core.Interface.IListField btnBCOField = btnField.GetField("BtnGeneralConventionalBCO_A19543") as BL.Core.Interface.IListField;
								BL.Core.Interface.IListField btnFeatureField = btnField.GetField("BtnGeneralConventionalFeature_A19544") as BL.Core.Interface.IListField;
								if ((btnFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key) && (btnBCOField.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key))
								{
									result = false;
									// The SWT4_LOC code marks a portable-button conflict for this
									// position.
									self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT4_LOC_EMERGENCY);
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Position 5 variant of the conventional check, with position 5's lock-key constant and
		/// SWT5 error codes; the flow matches positions 1 to 4.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchConventionalSwitchesPosition5_A21531")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesCnvPos5(BL.Core.Interface.INode self, string value)
		{
			//Get Portable
			BL.Core.Interface.IRecord portable = self.GetRecSetOfTopLevel("PortableControl")[0];

            // The first RadioErgonomicsWide record must exist on every call; the field is
            // dereferenced only after a lock-key match.
            BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
			BL.Core.Interface.IRecSet portableButtonsNodes = portable.GetRecSetFromSelf("PortableButton");
			BL.Core.Interface.IRecSet accessoryButtonNodes = portable.GetRecSetFromSelf("AccessoryButtons");
			bool result = true;
			// Both the lock key and a true flag are needed before any button is examined.
			if (value == SwitchConventionalSwitchesPosition5_A21531_Lov.ID_KEYPADCONTROLSLOCK.Key
                && Ergo_WideAdv_SideButtonsLock_EnableField.Value == true)
			{
				// When the accessory set is null, the method returns true without reaching the
				// portable scan.
				if (accessoryButtonNodes != null)
				{
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnFeatureField = btnField.GetField("RadErgoCfgRSMlConventionalFeature_A19640") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnBCOField = btnField.GetField("RadErgoCfgRSMConventionalBCO_A19639") as BL.Core.Interface.IListField;
						// A non-emergency feature passes whatever its BCO. An emergency feature
						// passes only on ID_CONVENTIONALACCYORANGE.
						if (btnFeatureField.Value == RadErgoCfgRSMlConventionalFeature_A19640_Lov.ID_EMERGENCY.Key && btnBCOField.Value != RadErgoCfgRSMConventionalBCO_A19639_Lov.ID_CONVENTIONALACCYORANGE.Key)
						{
							result = false;
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT5_ACC_EMERGENCY);
							break;
						}
					}
					
					// Skipped once an accessory failure has set result false.
					if (result)
					{
						if (portableButtonsNodes != null)
						{
							foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
							{
								BL.Core.Interface.IListField btnBCOField = btnField.GetField("BtnGeneralConventionalBCO_A19543") as BL.Core.Interface.IListField;
								BL.Core.Interface.IListField btnFeatureField = btnField.GetField("BtnGeneralConventionalFeature_A19544") as BL.Core.Interface.IListField;
								// Emergency on ID_CONVENTIONALTOPBUTTON passes; on any other key
								// it sends SWT5_LOC and ends the scan.
								if ((btnFeatureField.Value == BtnGeneralConventionalFeature_A19544_Lov.ID_EMERGENCY.Key) && (btnBCOField.Value != BtnGeneralConventionalBCO_A19543_Lov.ID_CONVENTIONALTOPBUTTON.Key))
								{
									result = false;
									self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_SWT5_LOC_EMERGENCY);
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Trunking switch position 2 follows position 1's flow. It sends SWT2-specific codes for
		/// the missing ancestor, the missing sets and both kinds of emergency conflict.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchTrunkingSwitchesPosition2_A9467")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesTrkPos2(BL.Core.Interface.INode self, string value)
		{
			bool result = true;
			if (value == SwitchTrunkingSwitchesPosition2_A9467_Lov.ID_KEYPADCONTROLSLOCK.Key)
			{
				// The same third-ancestor lookup as position 1; a non-record ancestor rejects the
				// value.
				BL.Core.Interface.IRecord portableTrunkingSelectedMenuItems = self.Parent.Parent.Parent as BL.Core.Interface.IRecord;
				if (portableTrunkingSelectedMenuItems == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT2_MenuItemNode_NULL);
					return false;
				}
				BL.Core.Interface.IRecSet accessoryButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("AccessoryButtons");
				if (accessoryButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT2_BUTTONNODES_NULL);
					return false;
				}
				BL.Core.Interface.IRecSet portableButtonsNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableButton");
				if (portableButtonsNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT2_BUTTONNODES_NULL);
					return false;
				}
				// This lookup runs after both button sets, so the flag is never read when a button
				// set is missing.
				BL.Core.Interface.IRecSet radioErgonomicsNode = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
                if (radioErgonomicsNode == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT2_BUTTONNODES_NULL);
					return false;
				}

                BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                    radioErgonomicsNode[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
                // With the flag off, the lock key passes even if emergency buttons sit on
                // non-exempt keys.
                if (Ergo_WideAdv_SideButtonsLock_EnableField.Value)
				{
					// A record fails when its trunking BCO differs from ID_TRUNKINGACCYORANGE
					// while its feature is emergency.
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnTrunkingBCOField = btnField.GetField("RadErgoCfgRSMTrunkingBCO_A19741") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnTrkFeatureField = btnField.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as BL.Core.Interface.IListField;
						if (btnTrunkingBCOField.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key
							&& btnTrkFeatureField.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
						{
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT2_ACC_EMERGENCY);
							result = false;
							break;
						}
					}
					if (result)
					{
						// Reached only when every accessory record passed.
						foreach (BL.Core.Interface.IRecord btnField in portableButtonsNodes)
						{
							BL.Core.Interface.IListField btnTrkLocalBCOField = btnField.GetField("BtnTrunkingPortableTrunkingBCO_A19545") as BL.Core.Interface.IListField;
							BL.Core.Interface.IListField btnTrkLocalFeatureField = btnField.GetField("BtnTrunkingPortableButtonFeature_A19546") as BL.Core.Interface.IListField;
							if (btnTrkLocalBCOField.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key
								&& btnTrkLocalFeatureField.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
							{
								// The SWT2_LOC code marks a portable-button conflict.
								self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT2_LOC_EMERGENCY);
								result = false;
								break;
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Position 3 adds existence checks for PortableConvSelectedMenuItems,
		/// PortableTrunkingSelectedMenuItems and SmartKeyFobButtons under the ancestor record.
		/// These sets are never scanned, but if any is absent the lock key is rejected.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchTrunkingSwitchesPosition3_A9468")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesTrkPos3(BL.Core.Interface.INode self, string value)
		{
			bool result = true;
			if (value == SwitchTrunkingSwitchesPosition3_A9468_Lov.ID_KEYPADCONTROLSLOCK.Key)
			{
				BL.Core.Interface.IRecord portableTrunkingSelectedMenuItems = self.Parent.Parent.Parent as BL.Core.Interface.IRecord;
				if (portableTrunkingSelectedMenuItems == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_MenuItemNode_NULL);
					return false;
				}
				// Only existence matters here; the returned set is discarded. Every missing-set
				// test in this method sends ERR_FEATURE_SWT3_BUTTONNODES_NULL, so the error alone
				// does not show which set was absent.
				if (portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableConvSelectedMenuItems") == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_BUTTONNODES_NULL);
					return false;
				}
				if (portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems") == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_BUTTONNODES_NULL);
					return false;
				}
				// The scans use only this set and AccessoryButtons among those looked up here.
				BL.Core.Interface.IRecSet MenuItemPortableButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableButton");
				if (MenuItemPortableButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_BUTTONNODES_NULL);
					return false;
				}
				if (portableTrunkingSelectedMenuItems.GetRecSetFromSelf("SmartKeyFobButtons") == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_BUTTONNODES_NULL);
					return false;
				}
				// Tested after the portable set; because the codes are identical, the order only
				// decides which test returns first.
				BL.Core.Interface.IRecSet accessoryButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("AccessoryButtons");
				if (accessoryButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_BUTTONNODES_NULL);
					return false;
				}
				BL.Core.Interface.IRecSet radioErgonomicsNode = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
                if (radioErgonomicsNode == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT3_BUTTONNODES_NULL);
					return false;
				}

                BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                    radioErgonomicsNode[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
                // The flag is read only after every existence test has passed.
                if (Ergo_WideAdv_SideButtonsLock_EnableField.Value)
				{
					// The accessory rule is the same as for the other trunking positions, reported
					// with the SWT3_ACC code.
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnTrunkingBCOField = btnField.GetField("RadErgoCfgRSMTrunkingBCO_A19741") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnTrkFeatureField = btnField.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as BL.Core.Interface.IListField;
						if (btnTrunkingBCOField.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key
							&& btnTrkFeatureField.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
						{
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT3_ACC_EMERGENCY);
							result = false;
							break;
						}
					}
					if (result)
					{
						// Portable records come from the set fetched into
						// MenuItemPortableButtonNodes, scanned only after a clean accessory pass.
						foreach (BL.Core.Interface.IRecord btnField in MenuItemPortableButtonNodes)
						{
							BL.Core.Interface.IListField btnTrkLocalBCOField = btnField.GetField("BtnTrunkingPortableTrunkingBCO_A19545") as BL.Core.Interface.IListField;
							BL.Core.Interface.IListField btnTrkLocalFeatureField = btnField.GetField("BtnTrunkingPortableButtonFeature_A19546") as BL.Core.Interface.IListField;
							if (btnTrkLocalBCOField.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key
								&& btnTrkLocalFeatureField.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
							{
								// The first emergency button on a key other than
								// ID_TRUNKINGTOPBUTTON ends the scan with SWT3_LOC.
								self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT3_LOC_EMERGENCY);
								result = false;
								break;
							}
						}
					}
				}
			}
			// The existence tests above return false before this line whenever a required set is
			// absent.
			return result;
		}
		/// <summary>
		/// Position 4 follows position 1's shape but reports a missing set with the generic
		/// ERR_FEATURE_BUTTONNODES and ERR_FEATURE_NODES codes. Only the ancestor error is specific
		/// to this position.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchTrunkingSwitchesPosition4_A21534")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesTrkPos4(BL.Core.Interface.INode self, string value)
		{
			bool result = true;
			if (value == SwitchTrunkingSwitchesPosition4_A21534_Lov.ID_KEYPADCONTROLSLOCK.Key)
			{
				BL.Core.Interface.IRecord portableTrunkingSelectedMenuItems = self.Parent.Parent.Parent as BL.Core.Interface.IRecord;
				if (portableTrunkingSelectedMenuItems == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT4_MenuItemNode_NULL);
					return false;
				}
				// The portable set is looked up before the accessory set, the reverse of positions
				// 1 and 2. The scans still run accessory first.
				BL.Core.Interface.IRecSet menuItemPortableButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableButton");
				if (menuItemPortableButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_BUTTONNODES);
					return false;
				}
				BL.Core.Interface.IRecSet menuItemAccessoryButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("AccessoryButtons");
				if (menuItemAccessoryButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_BUTTONNODES);
					return false;
				}
				// A missing RadioErgonomicsWide set gets ERR_FEATURE_NODES, a code distinct from
				// the button-set one.
				BL.Core.Interface.IRecSet radioErgonomicsNode = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
                if (radioErgonomicsNode == null)
                {
                    self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_NODES);
                    return false;
                }

                BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                    radioErgonomicsNode[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
                // The first RadioErgonomicsWide record must hold this field as an IBoolField,
                // since the cast result is used unchecked.
                if (Ergo_WideAdv_SideButtonsLock_EnableField.Value)
				{
					// Iterates the accessory set; the first emergency record not on
					// ID_TRUNKINGACCYORANGE sends SWT4_ACC.
					foreach (BL.Core.Interface.IRecord btnField in menuItemAccessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnTrunkingBCOField = btnField.GetField("RadErgoCfgRSMTrunkingBCO_A19741") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnTrkFeatureField = btnField.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as BL.Core.Interface.IListField;
						if (btnTrunkingBCOField.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key
							&& btnTrkFeatureField.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
						{
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT4_ACC_EMERGENCY);
							result = false;
							break;
						}
					}
					if (result)
					{
						// Runs only when no accessory record failed.
						foreach (BL.Core.Interface.IRecord btnField in menuItemPortableButtonNodes)
						{
							BL.Core.Interface.IListField btnTrkLocalBCOField = btnField.GetField("BtnTrunkingPortableTrunkingBCO_A19545") as BL.Core.Interface.IListField;
							BL.Core.Interface.IListField btnTrkLocalFeatureField = btnField.GetField("BtnTrunkingPortableButtonFeature_A19546") as BL.Core.Interface.IListField;
							if (btnTrkLocalBCOField.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key
								&& btnTrkLocalFeatureField.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
							{
								// Sends SWT4_LOC for the first portable button with emergency on a
								// key other than ID_TRUNKINGTOPBUTTON.
								self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT4_LOC_EMERGENCY);
								result = false;
								break;
							}
						}
					}
				}
			}
			// True when value is not the lock key, the flag is off, or both scans passed.
			return result;
		}
		/// <summary>
		/// Position 5 mirrors position 3, including the three extra sets that must exist but are
		/// not scanned, with SWT5 error codes throughout.
		/// </summary>
		[BL.Core.Interface.HostNodeAttribute("Valid_ItemValue", "SwitchTrunkingSwitchesPosition5_A21535")]
		[BL.Core.Interface.ReferSetAttribute("RadioErgonomicsWide")]
		public static bool ConSwitchesTrkPos5(BL.Core.Interface.INode self, string value)
		{
			bool result = true;
			if (value == SwitchTrunkingSwitchesPosition5_A21535_Lov.ID_KEYPADCONTROLSLOCK.Key)
			{
				BL.Core.Interface.IRecord portableTrunkingSelectedMenuItems = self.Parent.Parent.Parent as BL.Core.Interface.IRecord;
				if (portableTrunkingSelectedMenuItems == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_MenuItemNode_NULL);
					return false;
				}
				// This set is not used after the test; its absence alone rejects the lock key with
				// the shared SWT5 button-nodes code.
				if (portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableConvSelectedMenuItems") == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_BUTTONNODES_NULL);
					return false;
				}
				if (portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableTrunkingSelectedMenuItems") == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_BUTTONNODES_NULL);
					return false;
				}
				// This set is kept for the portable scan below.
				BL.Core.Interface.IRecSet MenuItemPortableButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("PortableButton");
				if (MenuItemPortableButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_BUTTONNODES_NULL);
					return false;
				}
				if (portableTrunkingSelectedMenuItems.GetRecSetFromSelf("SmartKeyFobButtons") == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_BUTTONNODES_NULL);
					return false;
				}
				// This is the last button-set test; all of them share one error code.
				BL.Core.Interface.IRecSet accessoryButtonNodes = portableTrunkingSelectedMenuItems.GetRecSetFromSelf("AccessoryButtons");
				if (accessoryButtonNodes == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_BUTTONNODES_NULL);
					return false;
				}
				// Checked after every button set, so a missing ergonomics set is reported only
				// once all button sets exist.
				BL.Core.Interface.IRecSet radioErgonomicsNode = self.GetRecSetOfTopLevel("RadioErgonomicsWide");
                if (radioErgonomicsNode == null)
				{
					self.SendInvalidError(CPSErrorCodes.ERR_FEATURE_SWT5_BUTTONNODES_NULL);
					return false;
				}

                BL.Core.Interface.IBoolField Ergo_WideAdv_SideButtonsLock_EnableField =
                    radioErgonomicsNode[0].GetField("RadErgoWideAdvancedSideButtonsLockEnable_A38725") as BL.Core.Interface.IBoolField;
                // With the flag false, the lock key is accepted and result stays true.
                if (Ergo_WideAdv_SideButtonsLock_EnableField.Value)
				{
					// Accessory records are checked before portable ones, so an accessory conflict
					// is the one reported when both sets have offenders.
					foreach (BL.Core.Interface.IRecord btnField in accessoryButtonNodes)
					{
						BL.Core.Interface.IListField btnTrunkingBCOField = btnField.GetField("RadErgoCfgRSMTrunkingBCO_A19741") as BL.Core.Interface.IListField;
						BL.Core.Interface.IListField btnTrkFeatureField = btnField.GetField("RadErgoCfgRSMlTrunkingFeature_A19742") as BL.Core.Interface.IListField;
						if (btnTrunkingBCOField.Value != RadErgoCfgRSMTrunkingBCO_A19741_Lov.ID_TRUNKINGACCYORANGE.Key
							&& btnTrkFeatureField.Value == RadErgoCfgRSMlTrunkingFeature_A19742_Lov.ID_EMERGENCY.Key)
						{
							self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT5_ACC_EMERGENCY);
							result = false;
							break;
						}
					}
					if (result)
					{
						// Skipped when an accessory record already failed.
						foreach (BL.Core.Interface.IRecord btnField in MenuItemPortableButtonNodes)
						{
							BL.Core.Interface.IListField btnTrkLocalBCOField = btnField.GetField("BtnTrunkingPortableTrunkingBCO_A19545") as BL.Core.Interface.IListField;
							BL.Core.Interface.IListField btnTrkLocalFeatureField = btnField.GetField("BtnTrunkingPortableButtonFeature_A19546") as BL.Core.Interface.IListField;
							if (btnTrkLocalBCOField.Value != BtnTrunkingPortableTrunkingBCO_A19545_Lov.ID_TRUNKINGTOPBUTTON.Key
								&& btnTrkLocalFeatureField.Value == BtnTrunkingPortableButtonFeature_A19546_Lov.ID_EMERGENCY.Key)
							{
								// The SWT5_LOC code marks a portable-button conflict for position
								// 5.
								self.SendInvalidError(CPSErrorCodes.ERR_RADIO_ERGO_WIDE_ADV_TRK_SWT5_LOC_EMERGENCY);
								result = false;
								break;
							}
						}
					}
				}
			}
			// Returns false only from the scans here; each missing-set path has already returned.
			return result;
		}
	}
}

/*
 * Holds static constraint methods that the attributes attach to scan-configuration nodes. They
 * decide whether a field applies, whether a prepend value is allowed, and how many records a scan
 * list may hold for its scan type. Each method reads sibling, parent or top-level fields through
 * the INode it receives and returns a bool or an int. Validation methods send an error code
 * through SendInvalidError before returning false. The max-count and record-valid methods come in
 * pairs with different ProductCPVersion values, and the pair tagged 17.00.00 also gives the
 * intelligent-priority scan type the 250 limit.
 */
using System;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System.Reflection;
using BL.Core.Interface;
using BL.Core;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.Scan_Configuration
{
	[ConstraintSettingClassAttribute("ScanMemberList", ConstraintLevel.NodeInternalMemeber)]
	public static class ScanMemberList_Internal
	{
		/// <summary>
		/// The channel member applies only while the sibling zone field holds no prepend value.
		/// </summary>
		[HostNode("Applicable", "ScanLstScanListChannel_A7620")]
		public static bool ConScanMrbZnIsNotUnassigned(INode self)
		{
			return !((self.GetSibling("ScanLstScanListZone_A9718") as IRefField).IsValuePrepend);
		}

		[HostNode("Valid_PrependValue", "ScanLstScanListChannel_A7620")]
		public static bool ConIsScanChanMbrRecRefValid_Prepend(INode self, string value)
		{
			// A prepend value on the channel is accepted only when the zone sibling is also in
			// prepend state; otherwise the channel-member error is reported.
			if ((self.GetSibling("ScanLstScanListZone_A9718") as IRefField).IsValuePrepend)
			{
				return true;
			}

			self.SendInvalidError(CPSErrorCodes.INVALIDSCANCHANMBR);
			return false;
		}


		[HostNode("MaxNum", "RecSet")]
		[ReferSetAttribute("ScanList")]
		[ProductCPVersion(Version = "-17.00.00")]
		public static int ConScanTypeSetMaxChannels(INode self)
		{
			// The scan type is read from the parent of the set node, so the limit follows the
			// list's own general settings.
			IListField scanType = self.Parent.GetField("ScanLstGeneralScanType_A9058") as IListField;
			if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
			{
				return 30;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
			{
				return 50;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key)
			{
				return 250;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
			{
				return 10;
			}
			// Any scan type not matched above, including intelligent priority in this variant,
			// gets 250.
			return 250;
		}

		[HostNode("MaxNum", "RecSet")]
		[ReferSetAttribute("ScanList")]
		[ProductCPVersion(Version = "17.00.00")]
		public static int ConScanTypeSetMaxChannels_718(INode self)
		{
			IListField scanType = self.Parent.GetField("ScanLstGeneralScanType_A9058") as IListField;
			if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key)
			{
				return 30;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key)
			{
				return 50;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key || scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
			{
				return 250;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key)
			{
				return 10;
			}
			return 250;
		}

		/// <summary>
		/// Per-record check that mirrors the set maximum, so a record beyond the limit for the
		/// current scan type is flagged.
		/// </summary>
		[HostNode("Valid", "Record")]
		[ReferSetAttribute("ScanList")]
		[ProductCPVersion(Version = "-17.00.00")]
		public static bool ConScanTypeSetMaxChannels_Valid(INode self)
		{
			// The record's parent is the set, so the scan-type field lives on the grandparent.
			IListField scanType = self.Parent.Parent.GetField("ScanLstGeneralScanType_A9058") as IListField;
			IRecord tmpRecord = self as IRecord;

			// RecNum is compared after adding one, as a 1-based position. For example, a
			// conventional list with RecNum 30 gives 31 > 30 and fails, while RecNum 29 passes.
			if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && tmpRecord.RecNum + 1 > 30)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_30);
				return false;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key && tmpRecord.RecNum + 1 > 50)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_50);
				return false;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key && tmpRecord.RecNum + 1 > 250)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_250);
				return false;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key && tmpRecord.RecNum + 1 > 10)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_10);
				return false;
			}
			else if (tmpRecord.RecNum + 1 > 250)
			{
				// Reached only for scan types not matched by an earlier branch. A matched type
				// within its limit can never exceed 250 here.
				self.SendInvalidError(CPSErrorCodes.SCAN_SCANLIST);
				return false;
			}

			return true;
		}

		[HostNode("Valid", "Record")]
		[ReferSetAttribute("ScanList")]
		[ProductCPVersion(Version = "17.00.00")]
		public static bool ConScanTypeSetMaxChannels_Valid_718(INode self)
		{
			IListField scanType = self.Parent.Parent.GetField("ScanLstGeneralScanType_A9058") as IListField;
			IRecord tmpRecord = self as IRecord;

			if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_CONVENTIONAL.Key && tmpRecord.RecNum + 1 > 30)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_30);
				return false;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_PRIORITYMON.Key && tmpRecord.RecNum + 1 > 50)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_50);
				return false;
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_MULTISYSTEMTALKGROUP.Key || scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_INTELLIGENTPRIORITY.Key)
			{
				// Both types share the 250 limit. Nesting the check means a record within limit
				// returns true without reaching the later branches.
				if (tmpRecord.RecNum + 1 > 250)
				{
					self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_250);
					return false;
				}
			}
			else if (scanType.Value == ScanLstGeneralScanType_A9058_Lov.ID_VOTINGSCAN.Key && tmpRecord.RecNum + 1 > 10)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_TYPE_SCANLIST_10);
				return false;
			}
			else if (tmpRecord.RecNum + 1 > 250)
			{
				self.SendInvalidError(CPSErrorCodes.SCAN_SCANLIST);
				return false;
			}

			return true;
		}
	}

	[ConstraintSettingClassAttribute("ScanWide", ConstraintLevel.RecordSet)]
	public static class ScanWide_External
	{
		[HostNode("Applicable", "ScanWideRadioWidePriorityScanAlert_A8752")]
		
		[ReferSetAttribute("RadioWide")]
		public static bool ConAlertToneInhIsEnabled(INode self)
		{
			// The alert setting lives on the first record of the top-level RadioWide set, not on
			// this scan record.
			ICompliantRecordSet radioset = self.GetRecSetOfTopLevel("RadioWide");
			return
				(((radioset[0] as IRecord).GetField("RadProfAlertTonesAlertTones_A7428") as IBoolField).Value == true);
		}
	}
	
	[ConstraintSettingClassAttribute("ScanWide", ConstraintLevel.NodeInternalMemeber)]
	public static class ScanWide_Internal
	{
		[HostNode("Applicable", "ScanWideRadioWideSuspendAllScan_A9232")]
		public static bool ConOffHookSuspScanEnIsEnabled(INode self)
		{
			// Suspend-all-scan applies only when the sibling HUB-suspends-scan flag is true.
			return (self.GetSibling("ScanWideRadioWideHUBSuspendsScan_A8216") as IBoolField).Value == true;
		}
	}
}

/*
 * Constraint handlers, bound by HostNode attributes to radio-wide transmit power fields, validate
 * power levels, normalize entered values and control record-set visibility. The low-level check
 * compares the low field against its high, maximum and minimum siblings and reports error 7201
 * when any bound fails. Every listed power field passes through the same converter before its
 * value is set. The record set is shown only when the band-plan selection is the new plan.
 */
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;
using System;
using System.Globalization;
using System.Linq;

namespace ASTRO.RadioFeatures.Constraints.RadioWide
{
	[ConstraintSettingClass( "TxPowerLevels", ConstraintLevel.CUSTOMER )]
    public static class TxPowerLevels_Internal
    {
		/// <summary>
		/// Always returns true, so the four fields bound here never fail validation through this
		/// handler.
		/// </summary>
		[HostNode( "Valid", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861" )]
		[HostNode( "Editable", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855" )]
		[HostNode( "Editable", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854" )]
		[HostNode( "Editable", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860" )]
		public static bool CnvTxPowerLevelLowNewBandValid(INode self)
		{
			return true;
		}

		[HostNode( "Valid", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855" )]
		public static bool TxPowerLowNewBandVaild(INode self)
		{
			IDecimalField _txPwrLvlLo = self.GetSibling( "RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855" ) as IDecimalField;
			IDecimalField _txPowerLevelHi = self.GetSibling( "RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854" ) as IDecimalField;
			IDecimalField _txPwrLvlMax = self.GetSibling( "RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A41859" ) as IDecimalField;
			IDecimalField _txPwrLvlMin = self.GetSibling( "RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A41858" ) as IDecimalField;
			// The low value passes only if it is at most the high value, at most the maximum and
			// at least the minimum; equality at either end is accepted.
			if ((_txPwrLvlLo.Value <= _txPowerLevelHi.Value) &&
				(_txPwrLvlLo.Value <= _txPwrLvlMax.Value ) &&
				(_txPwrLvlLo.Value >= _txPwrLvlMin.Value))
				return true;
			self.SendInvalidError( CPSErrorCodes.RADIO_WIDE_TX_POWER_LEVELS_7201 );
			return false;
		}

		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A41854" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A41855" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A41858" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A41859" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41863" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41862" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41861" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41860" )]
		public static decimal TxPowerLevelConverter(INode self,
												   decimal value )
		{
			double doubleValue = decimal.ToDouble( value );
			// Snaps the value to a grid of 10000 steps per decade of value times 1000, e.g. 5
			// gives 5000, log10 3.69897, rounded to 36990.
			int val = (int)Math.Round( 10000.0 * Math.Log10( doubleValue * 1000.0 ) );
			// Undoes the log step and rounds to two decimals: 10^3.699 is 5000.345, divided by
			// 1000 gives 5.00.
			double resultvalue = Math.Round( ( Math.Pow( 10, val * 1.0 / 10000.0 ) / 1000.0 ), 2 );
			
			decimal result = 0;
			// Formats and parses with the invariant culture so the decimal separator does not
			// depend on the machine's locale; if parsing fails the entered value is returned
			// unchanged.
			if (decimal.TryParse( resultvalue.ToString( "f2", CultureInfo.InvariantCulture ), NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out result ))
			{
				return result;
			}
			else
			{
				return value;
			}
		}

		[HostNode( "Visible", "RecSet" )]
		[ReferSet( "RadioWide" )]
		public static bool ConIsNewBandPlanSelNew( INode self )
		{
			IListField radWide_PowerLevels_NewBandPlanBndSel = (self as INodePath).GetIntraTopSetRecord( "RadioWide" ).GetField( "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851" ) as IListField;
			// The record set is visible only when the band-plan selection holds the ID_NEW key.
			if (radWide_PowerLevels_NewBandPlanBndSel.Value == RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov.ID_NEW.Key)
				return true;
			return false;
		}		
    }
}

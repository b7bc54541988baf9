using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;
using Pritatro.Common.CustomException;
using System;
using System.Linq;

namespace ASTRO.RadioFeatures.Constraints.RadioWide
{
	/// <summary>
	/// The rules here are attached to the old band plan power fields. Each is bound to a host node
	/// by name through the HostNode attributes, so renaming a field ID string detaches its rule.
	/// </summary>
	[ConstraintSettingClass( "TxPowerLevelsbyFrequencyRange", ConstraintLevel.CUSTOMER )]
    public static class TxPowerLevelsbyFrequencyRange_Internal
    {
		[HostNode( "Valid", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175" )]
		public static bool conConvTxPwrLvlLoLessThanEqlToTxPwrLvlHiAndConvTxPwrLvlLoLessThanEqlToTxPwrLvlMaxAndConvTxPwrLvlLoGrtrThanEqlToConvTxPwrLvlMin(INode self)
		{
			// This reads the field under validation through GetSibling by its own name, whereas
			// the other two rules use self directly. If any lookup is not an IDecimalField, the
			// as-cast yields null and reading Value throws.
			IDecimalField _RadWideTxPowerLevelConvTxPwrLvlLw = self.GetSibling("RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175") as IDecimalField;// Converted TX Power Level Low
			IDecimalField _RadWideTxPowerLevelTxPwrLvlHi = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152") as IDecimalField;// TX Power Level High
			IDecimalField _RadWideTxPowerLevelTxPwrLvlMx = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A20039") as IDecimalField;// TX Power Level Maximum
			IDecimalField _RadWideTxPowLvlConvTxPwrLvlMin = self.GetSibling("RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41173") as IDecimalField;// Converted TX Power Level Minimum
			//Converted TX Power Level LowNot LESS than Equal to TX Power Level High OR Converted TX Power Level Low Not LESS than Equal to TX Power Level Maximum OR Converted TX Power Level Low is NOT GREATER than equal to Converted TX Power Level Minimum
			if ((_RadWideTxPowerLevelConvTxPwrLvlLw.Value <= _RadWideTxPowerLevelTxPwrLvlHi.Value) &&
				(_RadWideTxPowerLevelConvTxPwrLvlLw.Value <= _RadWideTxPowerLevelTxPwrLvlMx.Value) &&
				(_RadWideTxPowerLevelConvTxPwrLvlLw.Value >= _RadWideTxPowLvlConvTxPwrLvlMin.Value))			
			{
				return true;
			}
			else
			{
				// Show the Invalid Tooltip message indicating invalid range
				self.SendInvalidError( CPSErrorCodes.RADIO_WIDE_CMP_TX_POWER_LEVELS_2017 );
				return false;
			}           
		}

		[HostNode( "Valid", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176" )]
		public static bool conTrkTxPwrLvlLoLessThanEqlToTxPwrLvlHiAndTrkTxPwrLvlLoLessThanEqlToTxPwrLvlMaxAndTrkTxPwrLvlLoGrtrThanEqlToTrkTxPwrLvlMin(INode self)
		{
			IDecimalField _RadWideTxPowerLevelsTxPwrLvlHi = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152") as IDecimalField;// TX Power Level High
			IDecimalField _RadWideTxPowerLevelsTxPwrLvlMx = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A20039") as IDecimalField;// TX Power Level Maximum
			IDecimalField _RadWideTxPowLvlTrkTxPwrLvlMin = self.GetSibling("RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41174") as IDecimalField;// Track TX power level minimum
			// The trunked low level is checked against its own trunked minimum, not the
			// conventional or payout minimum.
			IDecimalField _RadWideTxPowLvlLo = self as IDecimalField;// Track LOW Power Level 
			// Track Low is NOT LESS than Equal to TX Power Level High AND Track Low Not LESS than Equal to TX Power Level Max AND Track Power low is NOT GREATER than equal to Track TX Power Level Minimum
			if ((_RadWideTxPowLvlLo.Value <= (_RadWideTxPowerLevelsTxPwrLvlHi.Value)) &&
				(_RadWideTxPowLvlLo.Value <= _RadWideTxPowerLevelsTxPwrLvlMx.Value) &&
				(_RadWideTxPowLvlLo.Value >= _RadWideTxPowLvlTrkTxPwrLvlMin.Value))
			{
				return true;
			}
			else
			{
				// Show the Invalid Tooltip message indicating invalid range
				self.SendInvalidError( CPSErrorCodes.RADIO_WIDE_CMP_TX_POWER_LEVELS_2018 );
				return false;
			}
		}

		[HostNode( "Valid", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153" )]
		public static bool conTxPwrLvlLoLessThanEqlToTxPwrLvlHiAndTxPwrLvlLoLessThanEqlToTxPwrLvlMaxAndTxPwrLvlLoGrtrThanEqlToTxPwrLvlMin( INode self )
		{
			IDecimalField _RadWideTxPowerLevelsTxPwrLvlLo = self as IDecimalField;
			IDecimalField _RadWideTxPowerLevelsTxPwrLvlHi = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152") as IDecimalField;
			IDecimalField _RadWideTxPowerLevelsTxPwrLvlMx = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A20039") as IDecimalField;
			// The plain low level uses the general minimum field A20038, unlike the converted and
			// trunked variants.
			IDecimalField _RadWideTxPowerLevelsPayoutTxPwrLvlMin = self.GetSibling("RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A20038") as IDecimalField;

			if ((_RadWideTxPowerLevelsTxPwrLvlLo.Value <= _RadWideTxPowerLevelsTxPwrLvlHi.Value) &&
				(_RadWideTxPowerLevelsTxPwrLvlLo.Value <= _RadWideTxPowerLevelsTxPwrLvlMx.Value) &&
				(_RadWideTxPowerLevelsTxPwrLvlLo.Value >= _RadWideTxPowerLevelsPayoutTxPwrLvlMin.Value))
			{
				return true;
			}
			else
			{
				// Show the Invalid Tooltip message indicating invalid range
				self.SendInvalidError( CPSErrorCodes.RADIO_WIDE_CMP_TX_POWER_LEVELS_2020 );
				return false;
			}
		}

		[HostNode( "Visible", "RecSet" )]
		[ReferSet( "RadioWide" )]
		public static bool ConIsNewBandPlanSelOld( INode self )
		{
			// The band plan selection is read from the RadioWide record, so every record in the
			// set shows or hides together.
			IListField radWide_PowerLevels_NewBandPlanBndSel = (self as INodePath).GetIntraTopSetRecord( "RadioWide" ).GetField( "RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851" ) as IListField;
			// The old power table is visible only when the band plan selection is ID_OLD.
			// ConIsNewBandPlanSelNew is its counterpart for ID_NEW.
			if (radWide_PowerLevels_NewBandPlanBndSel.Value == RadWideTxPowerLevelsNewBandPlan78MHzBandSelection_A41851_Lov.ID_OLD.Key)
				return true;
			return false;
		}

		/// <summary>
		/// Every power field passes through this converter before storage, so stored values always
		/// land on the rounded grid below.
		/// </summary>
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelHighW_A8152" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelLowW_A8153" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelMinimumW_A20038" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTxPowerLevelMaximumW_A20039" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsConvTxPowerLevelMinimumW_A41173" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTrkTxPowerLevelMinimumW_A41174" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsConvTxPowerLevelLowW_A41175" )]
		[HostNode( "ValueConverterToSetValue", "RadWideTransmitPowerLevelsTrkTxPowerLevelLowW_A41176" )]
		public static decimal TxPowerLevelConverter(INode self,
												    decimal value )
		{
			double doubleValue = decimal.ToDouble( value );
			// The wattage is taken as milliwatts and its log10 is rounded to 1/10000. The input
			// must be positive, because Log10 of zero or of a negative number is not finite. For
			// example, 1.234 W gives 1234 mW, log10 3.091315, then 30913.
			int val = (int)Math.Round( 10000.0 * Math.Log10( doubleValue * 1000.0 ) );
			// This maps back to watts and rounds to two decimals. For example, 10^3.0913 is
			// 1233.98 mW, which becomes 1.23 W.
			double resultvalue = Math.Round( ( Math.Pow( 10, val * 1.0 / 10000.0 ) / 1000.0 ), 2 );
			decimal result = 0;
			// Formatting and parsing both use the invariant culture, so the decimal point survives
			// any user locale.
			if (decimal.TryParse( resultvalue.ToString( "f2", System.Globalization.CultureInfo.InvariantCulture ), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out result ))
			{
				return result;
			}
			else
			{
				// If parsing fails, the entered value is kept unconverted.
				return value;
			}
		}
    }
}

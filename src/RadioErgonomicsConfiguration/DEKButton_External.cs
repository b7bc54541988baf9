/*
 * Checks whether a DEK button's feature, zone and channel settings fit the rest of the
 * configuration. The feature checks read siren and PA settings from the first RadioErgonomicsWide
 * record and the dual-radio selection from the first RadioWide record. When one of those checks
 * fails, it sends an error code specific to that group of features. The zone check rejects zones
 * that have dynamic zone enabled. The channel applicability check combines that rule with the DEK
 * box count, the record's position and the sibling feature being MODE.
 */
using System;
using System.Xml.Serialization;

using BL.Core.Interface;

using Pritatro.Common.CustomException;

using Pritatro.CommonCPS.Server.EntityModel;
using Pritatro.CommonCPS.ResourceRepository;

using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
	#region External Constraints

	/// <summary>
	/// Registered as external constraints under the DEKButton setting name. Each method is bound to
	/// a field and a check kind through its HostNode attribute.
	/// </summary>
	[ConstraintSettingClass("DEKButton", ConstraintLevel.ExternalConstraintLevel)]
	public static class DEKButton_External
	{
		[HostNode("Valid_ItemValue", "DEKButtonFeature_A21353")]
		[ReferSet("RadioErgonomicsWide")]
		[ReferSet("RadioWide")]
		[ProductCPVersion(Version = "-12.00.00")]
		public static bool ConDEKButtonFeaturesSelect(INode self, string value)
		{
			// Only the first record of each top-level set is consulted, and indexing with [0]
			// expects at least one record to exist.
			IRecord recRWR = ((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
			IListField radErgoWidePASirenSirenOperationField = recRWR.GetChild("RadErgoWidePASirenSirenOperation_A9139")as IListField;
			IBoolField radErgoWidePASirenHiLoAirhornTonesField = recRWR.GetChild("RadErgoWidePASirenHiLoAirhornTones_A8200")as IBoolField;
			bool valid = true;

			IRecord radioWideRec = ((INodePath)self).GetRecSetOfTopLevel("RadioWide")[0];
			IListField radWideDualRadioSelectField = (IListField)((INodePath)radioWideRec).GetField("RadWideDualRadioSelection_A42236");

			// Airhorn and hi/lo features need siren operation set to SIRENPA_1 and the hi/lo
			// airhorn tones flag on. For example, SIRENPA_1 with the flag off gives false and
			// DEKButtonError1.
			if (value == DEKButtonFeature_A21353_Lov.ID_AIRHORN_1.Key || value == DEKButtonFeature_A21353_Lov.ID_HILO_1.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTHILO_1.Key)
			{
				valid = radErgoWidePASirenSirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key && radErgoWidePASirenHiLoAirhornTonesField.Value;
				if (!valid)
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError1);
			}
			else if (value == DEKButtonFeature_A21353_Lov.ID_MANUAL.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTMANUAL.Key
				|| value == DEKButtonFeature_A21353_Lov.ID_YELP.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTYELP.Key
				|| value == DEKButtonFeature_A21353_Lov.ID_SIREN.Key || value == DEKButtonFeature_A21353_Lov.ID_WAIL.Key
				|| value == DEKButtonFeature_A21353_Lov.ID_DIRECTWAIL.Key)
			{
				// Manual, yelp, siren and wail features depend only on the siren operation being
				// SIRENPA_1, not on the tones flag.
				valid = radErgoWidePASirenSirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
				if (!valid)
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError2);
			}
			else if (value == DEKButtonFeature_A21353_Lov.ID_PA.Key || value == DEKButtonFeature_A21353_Lov.ID_EXTRADIO.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTEXTRADIO.Key)
			{
				// PA and external radio features accept every siren operation value except
				// DISABLED.
				valid = radErgoWidePASirenSirenOperationField.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key;
				if (!valid)
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError3);
			}
			else if (value == DEKButtonFeature_A21353_Lov.ID_RADIOSWAP.Key)
			{
			    // Radio swap fails only for a standalone radio, and this branch sends no error
			    // code. A value matching none of the groups leaves valid true.
			    valid = radWideDualRadioSelectField.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
			}

			return valid;
		}
		
		[HostNode("Valid_ItemValue", "DEKButtonFeature_A21353")]
		[ReferSet("RadioErgonomicsWide")]
		[ReferSet("RadioWide")]
		[ProductCPVersion(Version = "12.00.00")]
		public static bool ConDEKButtonFeaturesSelect_7145(INode self, string value)
		{
			IRecord recRWR = ((INodePath)self).GetRecSetOfTopLevel("RadioErgonomicsWide")[0];
			IListField radErgoWidePASirenSirenOperationField = recRWR.GetChild("RadErgoWidePASirenSirenOperation_A9139")as IListField;
			IBoolField radErgoWidePASirenHiLoAirhornTonesField = recRWR.GetChild("RadErgoWidePASirenHiLoAirhornTones_A8200")as IBoolField;
			bool valid = true;
			IRecSet radioWideRecSet = ((INodePath)self).GetRecSetOfTopLevel("RadioWide");
			IRecord radioWideRec = radioWideRecSet[0];
			IListField radWideDualRadioSelectField = (IListField)((INodePath)radioWideRec).GetField("RadWideDualRadioSelection_A42236");
			// With SECONDARYRADIO selected, every siren, PA and external radio feature returns
			// true at once and skips the siren checks. RADIOSWAP and all other values still fall
			// through to the checks below.
			if (radWideDualRadioSelectField.Value == RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
			{
				// If radio swap is not the current button function and the secondary radio is selected then default all buttons to valid
				if( value == DEKButtonFeature_A21353_Lov.ID_AIRHORN_1.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTHILO_1.Key
					|| value == DEKButtonFeature_A21353_Lov.ID_HILO_1.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTMANUAL.Key
					|| value == DEKButtonFeature_A21353_Lov.ID_MANUAL.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTYELP.Key
					|| value == DEKButtonFeature_A21353_Lov.ID_YELP.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTWAIL.Key
					|| value == DEKButtonFeature_A21353_Lov.ID_WAIL.Key || value == DEKButtonFeature_A21353_Lov.ID_PA.Key
					|| value == DEKButtonFeature_A21353_Lov.ID_SIREN.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTEXTRADIO.Key
					|| value == DEKButtonFeature_A21353_Lov.ID_EXTRADIO.Key )
				{
					return true;
				}
			}

			if( value == DEKButtonFeature_A21353_Lov.ID_AIRHORN_1.Key || value == DEKButtonFeature_A21353_Lov.ID_HILO_1.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTHILO_1.Key)
			{
				valid = radErgoWidePASirenSirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key && radErgoWidePASirenHiLoAirhornTonesField.Value;
				if(!valid)
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError1);
			}
			else if( value == DEKButtonFeature_A21353_Lov.ID_MANUAL.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTMANUAL.Key
				|| value == DEKButtonFeature_A21353_Lov.ID_YELP.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTYELP.Key
				|| value == DEKButtonFeature_A21353_Lov.ID_SIREN.Key || value == DEKButtonFeature_A21353_Lov.ID_WAIL.Key
				|| value == DEKButtonFeature_A21353_Lov.ID_DIRECTWAIL.Key)
			{
				valid = radErgoWidePASirenSirenOperationField.Value == RadErgoWidePASirenSirenOperation_A9139_Lov.ID_SIRENPA_1.Key;
				if (!valid)
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError2);
			}
			else if( value == DEKButtonFeature_A21353_Lov.ID_PA.Key || value == DEKButtonFeature_A21353_Lov.ID_EXTRADIO.Key || value == DEKButtonFeature_A21353_Lov.ID_DIRECTEXTRADIO.Key)
			{
				valid = radErgoWidePASirenSirenOperationField.Value != RadErgoWidePASirenSirenOperation_A9139_Lov.ID_DISABLED.Key;
				if (!valid)
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError3);
			}
			else if (value == DEKButtonFeature_A21353_Lov.ID_RADIOSWAP.Key)
			{
			    valid = radWideDualRadioSelectField.Value != RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
			}
			  
			return valid;
		}

        /// <summary>
        /// A null record, meaning no zone is selected, passes. A zone whose dynamic zone flag is
        /// set sends DEKButtonError11 and fails.
        /// </summary>
        [HostNode("Valid_Record", "DEKZone_A22566")]
        [ReferSet("Zones")]
        public static bool  ConDynamicZoneInDEKValid(INode self, IRecord record) 
		{
			if(record != null)
			{
				IBoolField dynamicZoneEnableField = record.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
				if(dynamicZoneEnableField.Value == true)
				{
					self.SendInvalidError(CPSErrorCodes.ErrorCode_DEKButtonError11);
					return false;
				}
			}
            return true;
        }
		
        [HostNode("Applicable", "DEKChannel_A22565")]
        [ReferSet("Zones")]
		public static bool ConNumOfDekBoxesAndFeatIsModeAndNonDynamicZone(INode self)
        {
			// The zone is read through the reference field's SelRecord, so an empty reference
			// skips the dynamic-zone test entirely.
			IRefField zoneField = self.GetSibling("DEKZone_A22566") as IRefField;
			IField featureField = self.GetSibling("DEKButtonFeature_A21353") as IField;
			
			if (zoneField.SelRecord != null)
			{
				IBoolField dynamicZoneEnableField = zoneField.SelRecord.GetChild("ZnChanCfgZoneDynamicZoneEnable_A41257") as IBoolField;
				if (dynamicZoneEnableField.Value == true)
				{
					// A dynamic zone makes the channel not applicable without sending an error,
					// unlike the Valid_Record check on the zone itself.
					return false;
				}
			}
			
			IListField dekNumberOfboxesChild = ((INodePath)self).GetIntraTopSetRecord("MobileControl").GetField("DEKNumberofDEKBoxes_A8579") as IListField;
			// The ranges treat RecNum as a zero-based position with eight buttons per box. One box
			// covers 0 to 7, two boxes cover 0 to 15 and three cover 0 to 23. For example, with
			// two boxes, record 16 is not applicable. Any other box count makes the result false.
			int index = (self.Parent as IRecord).RecNum;
			
			// Because && binds tighter than ||, each box count is paired with its own range, and
			// the whole OR group is then ANDed with the feature being MODE.
			bool valid = ((dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_1.Key && (index >= 0 && index <= 7) ||
			              (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_2.Key && (index >= 0 && index <= 15))||
			              (dekNumberOfboxesChild.Value == DEKNumberofDEKBoxes_A8579_Lov.ID_3.Key && (index >= 0 && index <= 23)))) &&
			              (featureField as IListField).Value == DEKButtonFeature_A21353_Lov.ID_MODE.Key;
			return valid;
        }
	}
	#endregion External Constraints
}

/*
 * Holds the rule methods for a one-touch button on a conventional personality record: one enable
 * rule, three value-validity rules and four index-validity rules. Each public method gets the node
 * being checked. It reads fields of the personality record and of the other top-level sets named
 * in its ReferSet attributes, and returns true to accept. In the value rules, the Rx voice signal
 * type picks the path, then the Tx type, and then CheckASTROFeatureValid or
 * CheckNonASTROFeatureValid checks whether the targeted system record has the matching feature
 * flag. The index rules compare the chosen index with the item count of the list the feature
 * points into. Every false returned by a Valid or Valid_ItemValue rule comes right after a
 * SendInvalidError call with a code specific to the failed condition; nothing is cached between
 * calls.
 */
#region "using"

using System;
using System.Linq;
using BL.Core.Interface;
using Pritatro.Common.CustomException;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Utility;
using Pritatro.CommonCPS.Server.EntityModel;
#endregion

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
   /// <summary>
   /// The class is tagged as the "ConventionalOneTouch" constraint setting at Record level. It
   /// holds no fields, and every member is static and works only through the INode it is passed.
   /// </summary>
   [ConstraintSettingClass("ConventionalOneTouch", ConstraintLevel.Record)]
   public static class ConventionalOneTouch_External
   {
      #region "ConRSISysIsEnabled"

      /// <summary>
      /// Enable State
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <returns></returns>
      [HostNode("Applicable", "CnvPerOneTouchFeature_A19662")]
      [HostNode("Applicable", "CnvPerOneTouchIndex_A19663")]
      [ReferSet("ASTROConvPersonality")]
      [ReferSet("ConventionalSystem")]
      public static Boolean ConRSISysIsEnabled(INode self)
      {
         // The field is disabled (false) only when all three hold: the personality points at an
         // ASTRO system record, that system's RSI-system flag is set, and the Rx voice signal type
         // is ASTRO. Example: system selected, flag true, Rx ASTRO gives false; the same with Rx
         // MIXEDMODE, or with the flag false, gives true. Unlike the Valid rules, this returns
         // false without sending an error.
         var convRec = self.GetIntraTopSetRecord("ASTROConvPersonality");
         // SelRecord is the record the reference field points at. When none is chosen it is null,
         // and the sysRec != null test below short-circuits before the flag is read, so the result
         // is true.
         var sysRec = (convRec.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
         var RxTypeField = convRec.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
         if (sysRec != null && (sysRec.GetField("ConvConfigConvSystemFeatRSISys_A41838") as IBoolField).Value && RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
         {
            return false;
         }
         return true;
      }

     #endregion

      #region "ConIsCnvOneTouchFeatValid"

      /// <summary>
      /// Check if the ConvOneTouchFeat valid or not
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <param name="value">The current value</param>
      /// <returns></returns>
      [HostNode("Valid_ItemValue", "CnvPerOneTouchFeature_A19662")]
      [ReferSet("ASTROConvPersonality")]
      [ReferSet("ConventionalSystem")]
      [ProductCPVersion(Version = "-12.01.00")]
      public static Boolean ConIsCnvOneTouchFeatValid_Pre_R120000(INode self, string value)
      {
         // Checks a candidate feature key (the value argument, not the stored field value) against
         // the rest of the personality. All personality fields are looked up before branching,
         // whichever feature is being checked. The if blocks below each match a different key and
         // return, so their order does not change the result. Inside a block, though, the order of
         // tests decides which error code is sent when several conditions fail.
         var convRec = self.GetIntraTopSetRecord("ASTROConvPersonality");
         // There are two separate references. This one points to an ASTRO system record, used by
         // CheckASTROFeatureValid. The next points to a non-ASTRO system number record, used by
         // CheckNonASTROFeatureValid. Either may be null, and both helpers return false for null.
         var ASTROSysRec = (convRec.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
         var nonASTROSysNumRec = (convRec.GetField("CnvPerSignalingSystemNumber_A9243") as IRefField).SelRecord;
         var RxTypeField = convRec.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
         var TxTypeField = convRec.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
         var receiveOnlyField = convRec.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
         var typeField = convRec.GetField("CnvPerSignalingSignalingType_A9129") as IListField;
         var repeaterField = convRec.GetField("CnvPerRACRepeaterAccess_A8939") as IBoolField;
         var accessTypeField = convRec.GetField("CnvPerRACAccessType_A7388") as IListField;
         var butnAccField = convRec.GetField("CnvPerNonASTROCallRTTButtonAccess_A8493") as IListField;

         // In this variant these four features need nothing from the rest of the record and are
         // accepted at once; the index rules further down still check their index separately.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_DISABLED.Key || value == CnvPerOneTouchFeature_A19662_Lov.ID_PHONE.Key ||
             value == CnvPerOneTouchFeature_A19662_Lov.ID_SELECTCALL.Key || value == CnvPerOneTouchFeature_A19662_Lov.ID_CALLALERT.Key)
         {
            return true;
         }

         // Status needs a system that supports status. The Rx type picks the branch, and within it
         // the Tx type must fit. Any Rx value other than ASTRO, non-ASTRO or mixed mode is
         // reported with the internal error code rather than a status-specific one.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_STATUS.Key)
         {
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
               // Rx ASTRO needs Tx ASTRO too; Rx ASTRO with Tx non-ASTRO fails here with the ASTRO
               // status code. Example: Tx ASTRO, not receive-only, system type DVRS with the
               // status flag set gives true; the same but receive-only makes the helper return
               // false and sends the ASTRO status error.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                   (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is ASTRO and the System doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
               // The non-ASTRO path needs Tx non-ASTRO, a signaling type other than NONE, and a
               // true result from CheckNonASTROFeatureValid. That helper also demands MDC
               // signaling and an MDC system with the status flag set.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is NONASTRO and the System doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // In mixed mode the Tx type decides which system record is consulted: Tx ASTRO uses
               // the ASTRO system, and Tx non-ASTRO uses the non-ASTRO system number record.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  if (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesStatus_A9186"))
                  {
                     return true;
                  }
                  else
                  {
                     //When Rxtype is mixed mode and the ASTRO system doesn't support NP status feature
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO);
                     return false;
                  }
               }
               else if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                         typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype is mixed mode and the NONASTRO system doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS);
                  return false;
               }
            }
            else
            {
               // When RxVoiceSignal type is imvalid
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INTERNAL);
               return false;
            }      
         }

         // The Message block repeats the Status block branch for branch. It checks the system's
         // message flag instead of the status flag and sends the message error codes, so a change
         // to one block usually needs the same change in the other.
         if( value == CnvPerOneTouchFeature_A19662_Lov.ID_MESSAGE.Key)
         {
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
               // Example: Rx ASTRO, Tx ASTRO, not receive-only, system type ASTRO with the message
               // flag false gives false, and the ASTRO message code is sent.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                   (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is ASTRO and the System doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
               // The same three conditions as the non-ASTRO status path, with the message flag
               // passed to the helper.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is NONASTRO and the Targeted system doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // Mixed mode again lets Tx choose between the ASTRO system and the non-ASTRO system
               // number record.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  if (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesMessage_A8497"))
                  {
                     return true;
                  }
                  else
                  {
                     //When Rxtype is mixed mode and the ASTRO system doesn't support NP Message feature
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO);
                     return false;
                  }
               }
               else if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                    typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype is mixed mode and the NONASTRO system doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE);
                  return false;
               }
            }
            else
            {
               // When RxVoiceSignal type is imvalid
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INTERNAL);
               return false;
            }
            
         }

         // RAB1 needs the repeater-access flag on and the access type set to MANUAL; if either is
         // missing, the RAB1 error is sent.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RAB1_1.Key)
         {
            //RAB1
            if (repeaterField.Value && accessTypeField.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key)
            {
               return true;
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB1);
               return false;
            }

         }

         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RAB2_1.Key)
         {
            // The second code type is read only here, inside the branch, because no other feature
            // uses it.
            var code2typeField = convRec.GetField("CnvPerRACCodeType2_A8817") as IListField;
            //RAB2
            if (repeaterField.Value && accessTypeField.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key &&
               code2typeField.Value != CnvPerRACCodeType2_A8817_Lov.ID_NONE.Key)
            {
               return true;
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB2_1);
               return false;
            }
         }

         // RTT checks run in three stages, each with its own error code. First the Rx type must be
         // non-ASTRO or mixed mode. Then Tx must be non-ASTRO, not receive-only, with MDC
         // signaling. Last, repeater access must be on with MANUAL RTT button access. Example: Rx
         // mixed, Tx non-ASTRO, MDC, not receive-only, repeater off fails at the last stage with
         // the button-access code.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RTT.Key)
         {
            //RTT
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key ||
               RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // No system record is consulted for RTT; only fields of the personality itself are
               // tested.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  (receiveOnlyField.Value == false) && typeField.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
               {
                  if (repeaterField.Value && butnAccField.Value == CnvPerNonASTROCallRTTButtonAccess_A8493_Lov.ID_MANUAL.Key)
                  {
                     return true;
                  }
                  else
                  {
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERNONASTROCALLRTTBUTTONACCESS);
                     return false;
                  }

               }
               else
               {
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT);
                  return false;
               }
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERTYPE);
               return false;
            }
         }
         // Any feature key not matched above is accepted without checks.
         return true;
      }

      /// <summary>
      /// Check if the ConvOneTouchFeat valid or not
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <param name="value">The current value</param>
      /// <returns></returns>
      [HostNode("Valid_ItemValue", "CnvPerOneTouchFeature_A19662")]
      [ReferSet("ASTROConvPersonality")]
      [ReferSet("ConventionalSystem")]
      [ReferSet("Display")]
      [ReferSet("RadioErgonomicsWide")]
      [ReferSet("VirtualRadioModel")]
      [ProductCPVersion(Version = "12.01.00-15.00.00")]
      public static Boolean ConIsCnvOneTouchFeatValid_R120000(INode self, string value)
      {
         // Runs the same checks as the _Pre_R120000 variant, with one extra guard at the start of
         // the Status block. To support it, this variant also reads the Display and
         // RadioErgonomicsWide sets and the radio identity model record. All other blocks behave
         // the same as in the earlier variant.
         var convRec = self.GetIntraTopSetRecord("ASTROConvPersonality");
         var ASTROSysRec = (convRec.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
         var nonASTROSysNumRec = (convRec.GetField("CnvPerSignalingSystemNumber_A9243") as IRefField).SelRecord;
         var RxTypeField = convRec.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
         var TxTypeField = convRec.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
         var receiveOnlyField = convRec.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
         var typeField = convRec.GetField("CnvPerSignalingSignalingType_A9129") as IListField;
         var repeaterField = convRec.GetField("CnvPerRACRepeaterAccess_A8939") as IBoolField;
         var accessTypeField = convRec.GetField("CnvPerRACAccessType_A7388") as IListField;
         var butnAccField = convRec.GetField("CnvPerNonASTROCallRTTButtonAccess_A8493") as IListField;
         // Takes the first record of the Display set; the code relies on that set having at least
         // one record.
         var displayRec = self.GetRecSetOfTopLevel("Display")[0];
         var autoExit = displayRec.GetField("RadioErgDispAdvanceStatusAutoExit_42158") as IListField;
         // Below, only the TieredOut property of this field is tested, not its boolean Value. The
         // code takes the first RadioErgonomicsWide record, the same way as for Display.
         var displayHomeModeSelection = (self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideHomeModeHomeModeSelection_A8202") as IBoolField);
         // This model record is used only as the argument to UtilityMack.IsPortable in the guard
         // below.
         var radioIdentityModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

         // As in the earlier variant, these four features are accepted without further checks.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_DISABLED.Key || value == CnvPerOneTouchFeature_A19662_Lov.ID_PHONE.Key ||
             value == CnvPerOneTouchFeature_A19662_Lov.ID_SELECTCALL.Key || value == CnvPerOneTouchFeature_A19662_Lov.ID_CALLALERT.Key)
         {
            return true;
         }
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_STATUS.Key)
         {
            // This guard runs before the Rx/Tx checks. When all three conditions hold, the
            // auto-exit error is reported even if the system would support status. An auto-exit of
            // ALWAYS, a model that is not portable, or a home-mode field that is not tiered out
            // lets the check continue.
            if (displayHomeModeSelection.TieredOut &&
                UtilityMack.IsPortable(radioIdentityModel) &&
                autoExit.Value != RadioErgDispAdvanceStatusAutoExit_42158_Lov.ID_ALWAYS.Key)
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_AUTOEXIT_RHCR);
               return false;
            }

            // From here the status logic is the same as in the earlier variant: Rx picks the
            // branch, Tx must fit, and the helpers test the system's status flag.
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                  (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is ASTRO and the System doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
               // Non-ASTRO status: Tx non-ASTRO, signaling not NONE, and an MDC system with the
               // status flag set.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is NONASTRO and the System doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // Mixed mode: Tx ASTRO consults the ASTRO system, and Tx non-ASTRO consults the
               // non-ASTRO system number record.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  if (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesStatus_A9186"))
                  {
                     return true;
                  }
                  else
                  {
                     //When Rxtype is mixed mode and the ASTRO system doesn't support NP status feature
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO);
                     return false;
                  }
               }
               else if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                         typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype is mixed mode and the NONASTRO system doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS);
                  return false;
               }
            }
            else
            {
               // When RxVoiceSignal type is imvalid
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INTERNAL);
               return false;
            }
         }

         // Message gets no display guard in this variant; only Status does. The rest repeats the
         // earlier message rules.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_MESSAGE.Key)
         {
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                   (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is ASTRO and the System doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
               // Non-ASTRO message path; the helper tests the message flag on an MDC system.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is NONASTRO and the Targeted system doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // Mixed-mode message; the Tx type picks the system, as in the Status block.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  if (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesMessage_A8497"))
                  {
                     return true;
                  }
                  else
                  {
                     //When Rxtype is mixed mode and the ASTRO system doesn't support NP Message feature
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO);
                     return false;
                  }
               }
               else if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                    typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype is mixed mode and the NONASTRO system doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE);
                  return false;
               }
            }
            else
            {
               // When RxVoiceSignal type is imvalid
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INTERNAL);
               return false;
            }
            
         }

         // RAB1 rule is the same as before: repeater access on and access type MANUAL.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RAB1_1.Key)
         {
            //RAB1
            if (repeaterField.Value && accessTypeField.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key)
            {
               return true;
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB1);
               return false;
            }

         }

         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RAB2_1.Key)
         {
            // Second code type, read only for RAB2.
            var code2typeField = convRec.GetField("CnvPerRACCodeType2_A8817") as IListField;
            //RAB2
            if (repeaterField.Value && accessTypeField.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key &&
               code2typeField.Value != CnvPerRACCodeType2_A8817_Lov.ID_NONE.Key)
            {
               return true;
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB2_1);
               return false;
            }
         }

         // The three-stage RTT cascade is the same as before, with one error code per stage.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RTT.Key)
         {
            //RTT
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key ||
               RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  (receiveOnlyField.Value == false) && typeField.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
               {
                  if (repeaterField.Value && butnAccField.Value == CnvPerNonASTROCallRTTButtonAccess_A8493_Lov.ID_MANUAL.Key)
                  {
                     return true;
                  }
                  else
                  {
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERNONASTROCALLRTTBUTTONACCESS);
                     return false;
                  }

               }
               else
               {
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT);
                  return false;
               }
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERTYPE);
               return false;
            }
         }
         // Unmatched feature keys are accepted.
         return true;
      }

      /// <summary>
      /// Check if the ConvOneTouchFeat valid or not
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <param name="value">The current value</param>
      /// <returns></returns>
      [HostNode("Valid_ItemValue", "CnvPerOneTouchFeature_A19662")]
      [ReferSet("ASTROConvPersonality")]
      [ReferSet("ConventionalSystem")]
      [ReferSet("Display")]
      [ReferSet("RadioErgonomicsWide")]
      [ReferSet("VirtualRadioModel")]
      [ProductCPVersion(Version = "16.00.00")]
      public static Boolean ConIsCnvOneTouchFeatValid_R160000(INode self, string value)
      {
         // Keeps all the R120000 checks and adds a guard for Select Call and Call Alert, which are
         // no longer accepted at once. That guard uses the display menu field read from the same
         // Display record.
         var convRec = self.GetIntraTopSetRecord("ASTROConvPersonality");
         var ASTROSysRec = (convRec.GetField("CnvPerSignalingASTROSystem_A7498") as IRefField).SelRecord;
         var nonASTROSysNumRec = (convRec.GetField("CnvPerSignalingSystemNumber_A9243") as IRefField).SelRecord;
         var RxTypeField = convRec.GetField("CnvPerRxOptionsRxVoiceSignalType_A9044") as IListField;
         var TxTypeField = convRec.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
         var receiveOnlyField = convRec.GetField("CnvPerRxOptionsReceiveOnlyPersonality_A8916") as IBoolField;
         var typeField = convRec.GetField("CnvPerSignalingSignalingType_A9129") as IListField;
         var repeaterField = convRec.GetField("CnvPerRACRepeaterAccess_A8939") as IBoolField;
         var accessTypeField = convRec.GetField("CnvPerRACAccessType_A7388") as IListField;
         var butnAccField = convRec.GetField("CnvPerNonASTROCallRTTButtonAccess_A8493") as IListField;
         var displayRec = self.GetRecSetOfTopLevel("Display")[0];
         var autoExit = displayRec.GetField("RadioErgDispAdvanceStatusAutoExit_42158") as IListField;
         // dispMenu is read only for the Select Call / Call Alert guard below.
         var dispMenu = displayRec.GetField("RadErgoWideDispMenu_A21430") as IListField;
         var displayHomeModeSelection = (self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0].GetField("RadErgoWideHomeModeHomeModeSelection_A8202") as IBoolField);
         var radioIdentityModel = self.GetRadioIdentityModelOptionRecord("VirtualRadioModel");

         // In this variant only Disabled and Phone are accepted without checks.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_DISABLED.Key || value == CnvPerOneTouchFeature_A19662_Lov.ID_PHONE.Key)
         {
            return true;
         }

         // Select Call and Call Alert fail only when the home-mode field is tiered out, the model
         // is portable and the display menu is DISABLED; otherwise they are accepted with no Rx/Tx
         // check. Example: portable, tiered out, menu DISABLED gives false with the not-enabled
         // code.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_SELECTCALL.Key || value == CnvPerOneTouchFeature_A19662_Lov.ID_CALLALERT.Key)
         {
            if (displayHomeModeSelection.TieredOut &&
                UtilityMack.IsPortable(radioIdentityModel) &&
                dispMenu.Value == RadErgoWideDispMenu_A21430_Lov.ID_DISABLED.Key)
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_SELECTCALL_CALLALERT_NOTENABLED);
               return false;
            }
            return true;
         }

         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_STATUS.Key)
         {
            // Same auto-exit guard as in R120000, again run before any Rx/Tx checks so its error
            // takes precedence.
            if (displayHomeModeSelection.TieredOut &&
                UtilityMack.IsPortable(radioIdentityModel) &&
                autoExit.Value != RadioErgDispAdvanceStatusAutoExit_42158_Lov.ID_ALWAYS.Key)
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_AUTOEXIT_RHCR);
               return false;
            }

            // The remaining status checks repeat the earlier variants.
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                  (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is ASTRO and the System doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
               // Non-ASTRO status path, unchanged.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is NONASTRO and the System doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // Mixed-mode status, unchanged; the Tx type picks the system record.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  if (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesStatus_A9186"))
                  {
                     return true;
                  }
                  else
                  {
                     //When Rxtype is mixed mode and the ASTRO system doesn't support NP status feature
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS_ASTRO);
                     return false;
                  }
               }
               else if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                         typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesStatus_A9186")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype is mixed mode and the NONASTRO system doesn't support NP status feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_STATUS);
                  return false;
               }
            }
            else
            {
               // When RxVoiceSignal type is imvalid
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INTERNAL);
               return false;
            }
         }

         // The Message block is unchanged from the earlier variants and has no display guard.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_MESSAGE.Key)
         {
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_ASTRO.Key)
            {
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key &&
                   (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is ASTRO and the System doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key)
            {
               // Non-ASTRO message path, unchanged.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype or Tx type is NONASTRO and the Targeted system doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE);
                  return false;
               }
            }
            else if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               // Mixed-mode message, unchanged.
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  if (CheckASTROFeatureValid(receiveOnlyField, ASTROSysRec, "CnvSysFeaturesMessage_A8497"))
                  {
                     return true;
                  }
                  else
                  {
                     //When Rxtype is mixed mode and the ASTRO system doesn't support NP Message feature
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE_ASTRO);
                     return false;
                  }
               }
               else if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                    typeField.Value != CnvPerSignalingSignalingType_A9129_Lov.ID_NONE.Key && (CheckNonASTROFeatureValid(receiveOnlyField, typeField, nonASTROSysNumRec, "CnvSysFeaturesMessage_A8497")))
               {
                  return true;
               }
               else
               {
                  //When Rxtype is mixed mode and the NONASTRO system doesn't support NP Message feature
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_MESSAGE);
                  return false;
               }
            }
            else
            {
               // When RxVoiceSignal type is imvalid
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INTERNAL);
               return false;
            }
         }

         // RAB1 is unchanged: repeater access on and access type MANUAL.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RAB1_1.Key)
         {
            //RAB1
            if (repeaterField.Value && accessTypeField.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key)
            {
               return true;
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB1);
               return false;
            }
         }

         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RAB2_1.Key)
         {
            // Second code type, read only for RAB2.
            var code2typeField = convRec.GetField("CnvPerRACCodeType2_A8817") as IListField;
            //RAB2
            if (repeaterField.Value && accessTypeField.Value == CnvPerRACAccessType_A7388_Lov.ID_MANUAL.Key &&
               code2typeField.Value != CnvPerRACCodeType2_A8817_Lov.ID_NONE.Key)
            {
               return true;
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RAB2_1);
               return false;
            }
         }

         // The three-stage RTT cascade is unchanged.
         if (value == CnvPerOneTouchFeature_A19662_Lov.ID_RTT.Key)
         {
            //RTT
            if (RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_NONASTRO.Key ||
               RxTypeField.Value == CnvPerRxOptionsRxVoiceSignalType_A9044_Lov.ID_MIXEDMODE.Key)
            {
               if (TxTypeField.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key &&
                  (receiveOnlyField.Value == false) && typeField.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key)
               {
                  if (repeaterField.Value && butnAccField.Value == CnvPerNonASTROCallRTTButtonAccess_A8493_Lov.ID_MANUAL.Key)
                  {
                     return true;
                  }
                  else
                  {
                     self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERNONASTROCALLRTTBUTTONACCESS);
                     return false;
                  }
               }
               else
               {
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT);
                  return false;
               }
            }
            else
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_RTT_CNVPERTYPE);
               return false;
            }
         }
         // Unmatched feature keys are accepted.
         return true;
      }

      /// <summary>
      /// Check if the current record valid for tyoe is Astro
      /// </summary>
      /// <param name="receiveOnlyPer">The receive only configuration value</param>
      /// <param name="cnvSys">The current targeted ASTRO system object</param>
      /// <param name="fieldName">The feature field of the targeted system</param>
      /// <returns></returns>
      private static Boolean CheckASTROFeatureValid(IBoolField receiveOnlyPer, IRecord cnvSys,string fieldName)
      {
         // Returns the named feature flag of an ASTRO system record, but only when the personality
         // is not receive-only and the system type is ASTRO or DVRS; every other case returns
         // false. fieldName names a boolean field on the system record, such as the status or
         // message flag. The null test must stay first because GetField is called on cnvSys right
         // after it.
         if (null == cnvSys)
         {
            return false;
         }

         var sysTypeField = cnvSys.GetField("CnvSysGeneralSystemType_A13262") as IListField;
         var freatureField = cnvSys.GetField(fieldName) as IBoolField;
         // A receive-only personality never qualifies, whatever the system supports.
         if (!receiveOnlyPer.Value)
         {
            // Example: type DVRS with flag true gives true; type MDC with flag true gives false,
            // because only ASTRO and DVRS system types can pass here.
            if (sysTypeField.Value == CnvSysGeneralSystemType_A13262_Lov.ID_ASTRO.Key || sysTypeField.Value == CnvSysGeneralSystemType_A13262_Lov.ID_DVRS.Key)
            {
               return freatureField.Value;
            }
         }
         return false;
      }


      /// <summary>
      /// Check if the current record valid for type is non-Astro
      /// </summary>
      /// <param name="receiveOnlyPer">The receive only configyration</param>
      /// <param name="signalingType">The current signaling type</param>
      /// <param name="cnvSys">The current targeted non-ASTRO system object</param>
      /// <param name="fieldName">The feature field of the targeted system</param>
      /// <returns></returns>
      private static Boolean CheckNonASTROFeatureValid(IBoolField receiveOnlyPer, IListField signalingType, IRecord cnvSys, string fieldName)
      {
         // The non-ASTRO counterpart. A null system gives false; otherwise all four conditions
         // must hold: not receive-only, MDC signaling on the personality, MDC system type, and the
         // named flag set. Unlike the ASTRO helper, it also takes the personality's signaling type
         // field.
         if (null == cnvSys)
         {
            return false;
         }

         var sysTypeField = cnvSys.GetField("CnvSysGeneralSystemType_A13262") as IListField;
         var freatureField = cnvSys.GetField(fieldName) as IBoolField;
         // The && chain short-circuits, so the feature flag is read only when the earlier tests
         // pass. Example: MDC signaling but system type ASTRO gives false whatever the flag is.
         return !receiveOnlyPer.Value && signalingType.Value == CnvPerSignalingSignalingType_A9129_Lov.ID_MDC.Key &&
            sysTypeField.Value == CnvSysGeneralSystemType_A13262_Lov.ID_MDC.Key && freatureField.Value;
      }
      #endregion

      #region "ConIsCnvOneTouchIndexValid"

      /// <summary>
      /// Check conIsCnvOneTouchIndexValid_PhoneHot
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <returns></returns>
      [HostNode("Valid", "CnvPerOneTouchIndex_A19663")]
      [ReferSet("PhoneHotList")]
      [ReferSet("PhoneHotItem")]
      public static Boolean conIsCnvOneTouchIndexValid_PhoneHot(INode self)
      {
         // self is the index node itself, cast to IIntegerField, and the feature is read from its
         // sibling field. Only the Phone feature with an index from 1 to 100 is checked; an index
         // of 0 or less, or over 100, passes this rule.
         var indexField = self as IIntegerField;
         var parentField = self.GetSibling("CnvPerOneTouchFeature_A19662") as IListField;
         if (parentField.Value == CnvPerOneTouchFeature_A19662_Lov.ID_PHONE.Key && indexField.Value > 0
             && indexField.Value <= 100)
         {
            // The upper bound is the count of PhoneHotItem children under the first PhoneHotList
            // record. Example: with 8 items, index 8 is accepted and index 9 is rejected with the
            // phone-hot code.
            var phoneHotList = self.GetRecSetOfTopLevel("PhoneHotList");
            //phone index is out of bound
            if (indexField.Value > (phoneHotList[0].GetChild("PhoneHotItem") as IRecSet).Count())
            {
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_PHONEHOT_NUMBER);
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Check conIsCnvOneTouchIndexValid_ASTROConventionalHot
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <returns></returns>
      [HostNode("Valid", "CnvPerOneTouchIndex_A19663")]
      [ReferSet("ASTROConvPersonality")]
      [ReferSet("ASTROConventionalHotList",Optional = true)]
      [ReferSet("ASTROConventionalHotItem", Optional = true)]
      [ReferSet("MDCConventionalHotList", Optional = true)]
      [ReferSet("MDCConventionalHotItem", Optional = true)]
      public static Boolean conIsCnvOneTouchIndexValid_ASTROConventionalHot(INode self)
      {
         // For Select Call and Call Alert with an index from 1 to 100, the index is bounded by a
         // hot list chosen by the Tx type. The hot-list sets are marked Optional in the ReferSet
         // attributes, and the null-conditional lookups below cope with a reference that selects
         // nothing.
         var oneTouchIndexField = self as IIntegerField;

         var onetouchFeatField = self.GetSibling("CnvPerOneTouchFeature_A19662") as IListField;

         if (onetouchFeatField.Value == CnvPerOneTouchFeature_A19662_Lov.ID_SELECTCALL.Key || onetouchFeatField.Value == CnvPerOneTouchFeature_A19662_Lov.ID_CALLALERT.Key)
         {
            if (oneTouchIndexField.Value > 0 && oneTouchIndexField.Value <= 100)
            {
               var convStatus = self.GetIntraTopSetRecord("ASTROConvPersonality");
               var txType = convStatus.GetField("CnvPerTxOptionsTxVoiceSignalType_A9574") as IListField;
               // Tx ASTRO bounds the index by the ASTRO hot list that the personality references.
               if (txType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_ASTRO.Key)
               {
                  var targtHotList = convStatus.GetField("CnvPerASTROCallASTROCallHotList_A7488") as IRefField;

                  // If no hot list is selected, SelRecord is null, the ?. yields null, and the
                  // is-pattern fails. That case sends the same error as an index that is too
                  // large. Example: 3 items, index 3 is accepted and index 4 is rejected.
                  if (targtHotList.SelRecord?.GetChild("ASTROConventionalHotItem") is IRecSet astroItems && astroItems.Count() >= oneTouchIndexField.Value)
                  {
                     return true;
                  }

                  //onetouch call indexis out of bound from Selectcall or Callalert 
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_ASTRO_HOT_NUMBER);
                  return false;
               }

               // Tx non-ASTRO bounds the index by the MDC hot list reached through this reference
               // field.
               if (txType.Value == CnvPerTxOptionsTxVoiceSignalType_A9574_Lov.ID_NONASTRO.Key)
               {
                  var mdcRef = convStatus.GetField("CnvPerLabtoolAnalogHotListItemID_A21918") as IRefField;

                  // The same null-tolerant pattern as the ASTRO branch, with the MDC code on
                  // failure.
                  if (mdcRef.SelRecord?.GetChild("MDCConventionalHotItem") is IRecSet mdcItems && mdcItems.Count() >= oneTouchIndexField.Value)
                  {
                     return true;
                  }

                  //onetouch call indexis out of bound from Selectcall or Callalert  For Mdc index
                  self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_MDC_HOT_NUMBER);
                  return false;
               }
            }
         }
         // Any other Tx type, any other feature, and an index outside 1 to 100 are all accepted by
         // this rule.
         return true;
      }

      /// <summary>
      /// Check conIsCnvOneTouchIndexValid_ConventionalStatusAlias
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <returns></returns>
      [HostNode("Valid", "CnvPerOneTouchIndex_A19663")]
      [ReferSet("ConventionalStatusAliasList")]
      [ReferSet("ConventionalStatusAliasItem")]
      public static Boolean conIsCnvOneTouchIndexValid_ConventionalStatusAlias(INode self)
      {
         // Applies only when the sibling feature is Status and the index is positive. There is no
         // 100 cap here, unlike the phone and hot-list rules.
         var indexField = self as IIntegerField;
         var parentField = self.GetSibling("CnvPerOneTouchFeature_A19662") as IListField;


         if (parentField.Value == CnvPerOneTouchFeature_A19662_Lov.ID_STATUS.Key && indexField.Value > 0)
         {
            var statusAliasList = self.GetRecSetOfTopLevel("ConventionalStatusAliasList");
            // A null list set skips the bound check. Otherwise the item count of the first list
            // record is the limit, so an index equal to the count is accepted and one above it is
            // rejected.
            if (null != statusAliasList && indexField.Value > (statusAliasList[0].GetChild("ConventionalStatusAliasItem") as IRecSet).Count())
            {   //index of conventional status alias is out of bound
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_STATUS_ALIAS_NUMBER);
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Check conIsCnvOneTouchIndexValid_ConventionalMessageAlias
      /// </summary>
      /// <param name="self">The current NodePath object</param>
      /// <returns></returns>
      [HostNode("Valid", "CnvPerOneTouchIndex_A19663")]
      [ReferSet("ConventionalMessageAliasList")]
      [ReferSet("ConventionalMessageAliasItem")]
      public static Boolean conIsCnvOneTouchIndexValid_ConventionalMessageAlias(INode self)
      {
         // The message-alias counterpart of the status rule: it applies only to the Message
         // feature with a positive index, with no upper cap of its own.
         var indexField = self as IIntegerField;
         var parentField = self.GetSibling("CnvPerOneTouchFeature_A19662") as IListField;

         if (parentField.Value == CnvPerOneTouchFeature_A19662_Lov.ID_MESSAGE.Key && indexField.Value > 0)
         {
            var messageAliasList = self.GetRecSetOfTopLevel("ConventionalMessageAliasList");
            // A null list set skips the check. Example: 4 message aliases, index 5 is rejected
            // with the message-alias code and index 4 passes.
            if (null != messageAliasList && indexField.Value > (messageAliasList[0].GetChild("ConventionalMessageAliasItem") as IRecSet).Count())
            {   //the index of conventional message alias is out of bound
               self.SendInvalidError(BLConStatus.CommonErrorCodes.CPS_RADIOFEATURES_E_INVALID_ONETOUCH_INDEX_EXCEED_MESSAGE_ALIAS_NUMBER);
               return false;
            }
         }
         return true;
      }
      #endregion
   }
}

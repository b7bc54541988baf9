/*
 * Shared predicates used by radio ergonomics constraints, plus the names of two display fields.
 * Three of them compare RadWideDualRadioSelection_A42236 on the first RadioWide record against a
 * list value. One scans MobileControl's GCAIVIP, RadioVIP and DEKVIP tables for another TX inhibit
 * input. One combines the DVRS hardware flag, the advanced consolette flag and the dual radio
 * selection. None of them write to any field.
 */
using System;
using BL.Core.Interface;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.RadioErgonomicsConfiguration
{
    public static class RadioErgoBase
        {
            /// <summary>
            /// Names of the display fields that the ID display table reads on its owning record.
            /// </summary>
            public const string DispMenuIDDisplayPTTIDDisplay_A8221_Name = "DispMenuIDDisplayPTTIDDisplay_A8221";
            public const string PrefixIDTextSize_A22465_Name = "PrefixIDTextSize_A22465";

            /// <summary>
            /// Check if StandAloneRadio is enabled
            /// </summary>
            /// <param name="self">An instance of INode</param>
            /// <returns>True/False</returns>
            public static Boolean ConStandaloneRadioSystemEnable(INode self)
            {
                // Only record 0 of the RadioWide set is read, so that record holds the radio-wide
                // selection.
                return (self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField).Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
            }

            public static Boolean ConDualRadioSystemIsNOTSecondaryApp(INode self)
            {
                // Returns true for every selection except ID_SECONDARYRADIO.
                return (self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField).Value != RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key;
            }

            public static Boolean ConStandaloneRadioSystemEnableApp(INode self)
            {
                // This is the same comparison as ConStandaloneRadioSystemEnable.
                return (self.GetRecSetOfTopLevel("RadioWide")[0].GetField("RadWideDualRadioSelection_A42236") as IListField).Value == RadWideDualRadioSelection_A42236_Lov.ID_STANDALONERADIO.Key;
            }
			
			
            /// <summary>
            /// Reports whether a record other than self's own across the three VIP tables has its
            /// input feature set to TX inhibit. Self.Parent is excluded, so when self's record is
            /// the only TX inhibit input the result is false. The order of the three scans does not
            /// change the result.
            /// </summary>
            public static Boolean IsMoreThanOneTxInhibitForInput(INode self)
            {
                IRecord mobileCtrl = self.GetIntraTopSetRecord("MobileControl");
                INode radioVIPRPTNode = self.Parent;
                IRecSet radioVIPRIPT = mobileCtrl.GetChild("RadioVIP") as IRecSet;
                IRecSet dekVIPRIPT = mobileCtrl.GetChild("DEKVIP") as IRecSet;
                IRecSet gcaiVIPRIPT = mobileCtrl.GetChild("GCAIVIP") as IRecSet;
                foreach (IRecord gcaiVipRec in gcaiVIPRIPT)
                {
                    if (gcaiVipRec != radioVIPRPTNode && (gcaiVipRec.GetField("GCAIVipInputFeature_42623") as IListField).Value == GCAIVipInputFeature_42623_Lov.ID_TXINHIBIT.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord radioVIPRec in radioVIPRIPT)
                {
                    if (radioVIPRec != radioVIPRPTNode && (radioVIPRec.GetField("RadVipInputFeature_A21329") as IListField).Value == RadVipInputFeature_A21329_Lov.ID_TXINHIBIT.Key)
                    {
                        return true;
                    }
                }
                foreach (IRecord dekVipRec in dekVIPRIPT)
                {
                    if (dekVipRec != radioVIPRPTNode && (dekVipRec.GetField("DEKVIPInputFeature_A21338") as IListField).Value == DEKVIPInputFeature_A21338_Lov.ID_TXINHIBIT.Key)
                    {
                        return true;
                    }
                }
                return false;
            }

          
             public static Boolean IsDualRadioOrConsoletteEnableOrDVRSHardwareEnable(INode self)
            {
                IListField dualRadioFieldFlag =((INode)self.GetRecSetOfTopLevel("RadioWide")[0]).GetChild("RadWideDualRadioSelection_A42236") as IListField;
				IBoolField DVRSFlag=((INode)self.GetRecSetOfTopLevel("DVRSWide")[0]).GetChild("RadErgoWideDigitalVehicularRepeaterSystemDVRSHardwareEnable_A7911") as IBoolField;
                IBoolField advConsoletteFlag=((INode)self.GetRecSetOfTopLevel("RadioErgonomicsWide")[0]).GetChild("RadErgoWideAdvancedConsoletteEnable_A37231") as IBoolField;
				
                    // Any one of the four conditions is enough. A standalone selection with both
                    // the DVRS and advanced consolette flags false is the only way to get false.
                    if(DVRSFlag.Value || advConsoletteFlag.Value || dualRadioFieldFlag.Value== RadWideDualRadioSelection_A42236_Lov.ID_PRIMARYRADIO.Key || dualRadioFieldFlag.Value== RadWideDualRadioSelection_A42236_Lov.ID_SECONDARYRADIO.Key)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }
        }
}

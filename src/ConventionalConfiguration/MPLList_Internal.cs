/*
 * Sets the applicability and editability of MPL list fields for the Tx, Rx and direct (TA) paths
 * from each path's sibling squelch type. DPL code and invert fields depend on the type being DPL,
 * and PL code and frequency fields depend on it being PL. Passive value setters pair each PL code
 * field with its PL frequency field through ConstraintUtility.SyncValue. Each setter passes its
 * sibling first and itself second, and the partner setter swaps them.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;
using ASTRO.RadioFeatures.Constraints.Utility;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("MPLList", ConstraintLevel.Internal)]
    public static class MPLList_Internal
    {
        /// <summary>
        /// The Tx DPL code and invert fields apply only while the Tx squelch type equals the DPL
        /// key. Any other type, PL included, hides them.
        /// </summary>
        [HostNode("Applicable", new string[]{"MplCfgMPLListTxDPLCode_A9527", "MplCfgMPLListTxDPLInvert_A9528"})]
        public static bool ConMplTxSqTypeIsDpl(INode self)
        {
            return (self.GetSibling("MplCfgMPLListTxSquelchType_A9567") as IListField).Value == MplCfgMPLListTxSquelchType_A9567_Lov.ID_DPL.Key ? true : false;
        }
        /// <summary>
        /// MplCfgMPLListRxDPLCode_A9008, MplCfgMPLListRxDPLInvert_A9009 applicable
        /// </summary>
        
        [HostNode("Applicable", new string[]{"MplCfgMPLListRxDPLCode_A9008", "MplCfgMPLListRxDPLInvert_A9009"})]
        public static bool ConMplRxSqTypeIsDpl(INode self)
        {
            // The Rx DPL fields follow the Rx squelch type the same way. PL and DPL can never both
            // be applicable on one path, since each test matches a single key.
            return (self.GetSibling("MplCfgMPLListRxSquelchType_A9028") as IListField).Value == MplCfgMPLListRxSquelchType_A9028_Lov.ID_DPL.Key ? true : false;
        }

        /// <summary>
        /// MplCfgMPLListRxPLCode_A9026 ,MplCfgMPLListRxPLFreq_A9027 applicable
        /// </summary>
        
        [HostNode("Applicable", new string[]{"MplCfgMPLListRxPLCode_A9026", "MplCfgMPLListRxPLFreq_A9027"})]
        [HostNode("Editable", new string[] { "MplCfgMPLListRxPLCode_A9026", "MplCfgMPLListRxPLFreq_A9027" })]
        public static bool ConMplRxTASqTypeIsPl(INode self)
        {
            // The same PL test drives both applicability and editability, so the Rx PL fields are
            // editable exactly when they apply.
            return (self.GetSibling("MplCfgMPLListRxSquelchType_A9028") as IListField).Value == MplCfgMPLListRxSquelchType_A9028_Lov.ID_PL.Key ? true : false;
        }
        [HostNode("Editable", new string[] { "MplCfgMPLListTxPLCode_A9555", "MplCfgMPLListTxPLFreq_A9556" })]
        [HostNode("Applicable", new string[] {"MplCfgMPLListTxPLCode_A9555", "MplCfgMPLListTxPLFreq_A9556"})]
        public static bool ConMPLTxSquelchTypeIsPL(INode self)
        {
            // Mirrors the Rx PL rule for the Tx path, keyed on the Tx squelch type.
            return (self.GetSibling("MplCfgMPLListTxSquelchType_A9567") as IListField).Value == MplCfgMPLListTxSquelchType_A9567_Lov.ID_PL.Key ? true : false;
        }

        /// <summary>
        /// MplCfgMPLListTAPLCode_A9262,MplCfgMPLListTAPLFreq_A9263 applicable/editable
        /// </summary>
        [HostNode("Applicable", new string[] { "MplCfgMPLListTAPLCode_A9262", "MplCfgMPLListTAPLFreq_A9263" })]
        [HostNode("Editable", new string[] { "MplCfgMPLListTAPLCode_A9262", "MplCfgMPLListTAPLFreq_A9263" })]
        public static bool ConMplDirectSqTypeIsPl_Internal(INode self)
        {
            // This internal rule uses the TA squelch type. The external MPLList rule also attaches
            // to these fields, keyed on the radio-wide direct-frequency flag.
            return (self.GetSibling("MplCfgMPLListTASquelchType_A9266") as IListField).Value == MplCfgMPLListTASquelchType_A9266_Lov.ID_PL.Key ? true : false;
        }

        /// <summary>
        /// MplCfgMPLListTADPLCode_A9257,MplCfgMPLListTADPLInvert_A9258 applicable
        /// </summary>

        [HostNode("Applicable", new string[] { "MplCfgMPLListTADPLCode_A9257", "MplCfgMPLListTADPLInvert_A9258" })]
        public static bool ConMPLDirectFreqEnAndDirectSqlchIsDPL_Internal(INode self)
        {
            // The TA DPL fields apply only when the TA squelch type is DPL.
            return (self.GetSibling("MplCfgMPLListTASquelchType_A9266") as IListField).Value == MplCfgMPLListTASquelchType_A9266_Lov.ID_DPL.Key ? true : false;
        }

        /// <summary>
        /// MplCfgMPLListTAPLCode_A9262 constraint
        /// </summary>
        [HostNode("PassiveValueSetter", "MplCfgMPLListTAPLCode_A9262")]
        public static void ConSetTaPlCodeBasedOnTAPlFreqValue(INode self)
        {
            // The TA PL code is passed as the second argument, after the TA PL frequency. The TA
            // PL frequency setter below passes the two fields in the opposite order.
            IListField thisNode = self as IListField;
            IListField taPlFreq = self.GetSibling("MplCfgMPLListTAPLFreq_A9263") as IListField;
            ConstraintUtility.SyncValue(taPlFreq, thisNode);
        }

        /// <summary>
        /// MplCfgMPLListTAPLFreq_A9263
        /// </summary>

        [HostNode("PassiveValueSetter", "MplCfgMPLListTAPLFreq_A9263")]
        public static void ConSetTaPlFreqBasedOnTAPlCode(INode self)
        {
            // The TA PL code is passed first and this frequency node second, mirroring the code
            // setter above.
            IListField thisNode = self as IListField;
            IListField taPlCode = self.GetSibling("MplCfgMPLListTAPLCode_A9262") as IListField;
            ConstraintUtility.SyncValue(taPlCode, thisNode);
        }

        /// <summary>
        /// MplCfgMPLListRxPLCode_A9026
        /// </summary>

        [HostNode("PassiveValueSetter", "MplCfgMPLListRxPLCode_A9026")]
        public static void ConSetRxPlCodeBasedOnRxTAPlFreqValue(INode self)
        {
            // The Rx PL code setter passes the Rx frequency sibling first and itself second.
            IListField rxPlFreq = self.GetSibling("MplCfgMPLListRxPLFreq_A9027") as IListField;
            IListField rxPlCode = self as IListField;
            ConstraintUtility.SyncValue(rxPlFreq, rxPlCode);
        }

        /// <summary>
        /// MplCfgMPLListRxPLFreq_A9027
        /// </summary>
        [HostNode("PassiveValueSetter", "MplCfgMPLListRxPLFreq_A9027")]
        public static void ConSetRxPlFreqBasedOnRxTAPlCode(INode self)
        {
            // The Rx PL frequency setter uses the reverse order of the Rx code setter.
            IListField rxPlCode = self.GetSibling("MplCfgMPLListRxPLCode_A9026") as IListField;
            IListField rxPlFreq = self as IListField;
            ConstraintUtility.SyncValue(rxPlCode, rxPlFreq);
        }

        [HostNode("PassiveValueSetter", "MplCfgMPLListTxPLFreq_A9556")]
        public static void ConSetTxPlFreqBasedOnTxPlCode(INode self)
        {
            // For Tx, the PL code sibling goes first and this frequency node second.
            IListField txPlCode = self.GetSibling("MplCfgMPLListTxPLCode_A9555") as IListField;
            IListField TxPlFreq = self as IListField;
            ConstraintUtility.SyncValue(txPlCode, TxPlFreq);
        }

        [HostNode("PassiveValueSetter", "MplCfgMPLListTxPLCode_A9555")]
        public static void ConSetTxPlCodeBasedOnTxPlFreqValue(INode self)
        {
            // For the Tx code node, the argument order is reversed from the Tx frequency setter.
            IListField TxPlFreq = self.GetSibling("MplCfgMPLListTxPLFreq_A9556") as IListField;
            IListField txPlCode = self as IListField;
            ConstraintUtility.SyncValue(TxPlFreq, txPlCode);
        }


    }
}

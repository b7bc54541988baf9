/*
 * Constraint rules for the ASTROTalkgroupList record set at external level, each attached to a
 * host node through its attributes. Every method reads the first record of a top-level set
 * (RadioWide, Zones or SecureWide) and turns it into an answer: whether a talkgroup may be
 * deleted, the minimum record count, or whether the KMF profile index field applies. The two
 * Applicable methods for that field have different ProductCPVersion attributes and differ only in
 * whether software secure operation with AES enabled also counts.
 */
using BL.Core.Interface;
using Pritatro.CommonCPS.Server.EntityModel;
using ASTRO.RadioFeatures.Consts;

namespace ASTRO.RadioFeatures.Constraints.ConventionalConfiguration
{
    [ConstraintSettingClass("ASTROTalkgroupList", ConstraintLevel.External)]
    public static class ASTROTalkgroupList_External
    {
        /// <summary>
        /// BUG-46177: Prevent deleting the first Talkgroup if the radio wide zone clone enable checkbox is checked.
        /// </summary>
        /// <param name="node">Node in the constraint.</param>
        /// <param name="delRecord">Record to be deleted.</param>
        /// <returns>True if applicable, false otherwise.</returns>
        [HostNodeAttribute("DelPrecheck", "RecSet"),
        ReferSet("RadioWide"),
        ProductCPVersion(Version = "16.00.00")]
        public static bool ASTROTalkgroupList_Del_Precheck(INode node, IRecord delRecord)
        {
            // Only the first RadioWide record is consulted; if it is null there are no radio-wide
            // settings to enforce, so the delete goes ahead.
            var radioWideRecord = ((INodePath)node).GetRecSetOfTopLevel("RadioWide")[0];

            if (radioWideRecord == null)
            {
                return true;
            }

            // The host node is the talkgroup record set itself, so index 0 of it is the first
            // talkgroup.
            IRecSet recSetNode = node as IRecSet;
            var isCloningEna = ((INodePath)radioWideRecord).GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;

            // The delete is refused only when all three hold: the zone clone enable field exists,
            // it is checked, and the record being deleted is the first one. Deleting any later
            // record, or a missing field, allows it.
            if (isCloningEna != null && isCloningEna.Value && recSetNode[0] == delRecord)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set mininum number of talkgroups to 2 for CloneZone/ZoneClone
        /// </summary>
        /// <param name="self">Node</param>
        /// <returns>Mininum number of talkgroups</returns>
        [HostNodeAttribute("MinNum", "RecSet"),
        ReferSet("Zones"),
        ReferSet("RadioWide"),
        ProductCPVersion(Version = "16.00.00")]
        public static int ASTROTalkgroupListOuter_MINNUM(INode self)
        {
            // The result is 2 when cloning is enabled radio-wide or in any zone; otherwise it is
            // the set's own MinNumOriginal. A missing radio-wide clone field skips the zone scan
            // entirely.
            IRecSet node = self as IRecSet;
            var RadioWide = ((INodePath)node).GetRecSetOfTopLevel("RadioWide")[0];
            var isCloningEna = ((INodePath)RadioWide).GetField("RadWideFeaturesZoneCloneEnable_43130") as IBoolField;
            if (isCloningEna == null)
                return node.MinNumOriginal;

            if(isCloningEna.Value == true)
                return 2;

            // The zones are scanned in order, and the first zone with cloning enabled decides the
            // result.
            foreach (var rec in ((INodePath)node).GetRecSetOfTopLevel("Zones"))
            {
                var isZoneCloningEna = ((INodePath)rec).GetField("ZnChanCfgZoneZoneCloningEnable_43119") as IBoolField;

                // A zone without the cloning field ends the scan, so zones after it are never
                // examined and the default minimum is returned.
                if (isZoneCloningEna == null)
                    break;

                if (isZoneCloningEna.Value == true)
                    return 2;
            }

            return node.MinNumOriginal;

        }

        ///<summary>
        /// Check if ASTRO OTAR and general OTAR are enabled and the secure operation is hardware.
        /// </summary>
        /// <param name="self">Current node</param>
        /// <returns>true if applicable, otherwise false</returns>
        [HostNodeAttribute("Applicable", "AstTlkgrpLstGeneralKMFProfileIndex_A8380"),
            ReferSet("SecureWide"),
            ProductCPVersion(Version = "-16.00.00")]
        public static bool ConSecKmfProfileEnAstroOtarOtarEmcEqpdExtIsEnableAndCfgSecTypeIsHW(INode self)
        {
            // The field applies only when ASTRO OTAR and general OTAR are both enabled and secure
            // operation equals the hardware choice key.
            IRecord secwideRecord = ((INodePath)self).GetRecSetOfTopLevel("SecureWide")[0];
            var secWideASTROOTARASTROOTAREnable = ((INodePath)secwideRecord).GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            var generalOTAREnable = ((INodePath)secwideRecord).GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            var generalSecureOperation = ((INodePath)secwideRecord).GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            return (secWideASTROOTARASTROOTAREnable.Value && generalOTAREnable.Value
              && generalSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key);
        }

        [HostNodeAttribute("Applicable", "AstTlkgrpLstGeneralKMFProfileIndex_A8380"),
            ReferSet("SecureWide"),
            ProductCPVersion(Version = "16.00.00")]
        public static bool ConSecKmfProfileEnAstroOtarOtarEmcEqpdExtIsEnableAndCfgSecTypeIsHW_7175(INode self)
        {
            // Same test as the method above, but it also passes for software secure operation when
            // the AES algorithm is enabled.
            IRecord secwideRecord = ((INodePath)self).GetRecSetOfTopLevel("SecureWide")[0];
            var secWideASTROOTARASTROOTAREnable = ((INodePath)secwideRecord).GetField("SecWideASTROOTARASTROOTAREnable_A7496") as IBoolField;
            var generalOTAREnable = ((INodePath)secwideRecord).GetField("SecWideGeneralOTAREnable_A7966") as IBoolField;
            var secureWideAESAlgorithmEnable = ((INodePath)secwideRecord).GetField("SecureWideAESAlgorithmEnable_43201") as IBoolField;
            var generalSecureOperation = ((INodePath)secwideRecord).GetField("SecWideGeneralSecureOperation_A9067") as IListField;
            // For example, with both OTAR flags on, software operation and AES off, the result is
            // false; turning AES on makes it true, and hardware operation is true either way.
            return (secWideASTROOTARASTROOTAREnable.Value && generalOTAREnable.Value
              && (generalSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_HARDWARE.Key
              || (generalSecureOperation.Value == SecWideGeneralSecureOperation_A9067_Lov.ID_SOFTWARE.Key && secureWideAESAlgorithmEnable.Value)));
        }
    }
}

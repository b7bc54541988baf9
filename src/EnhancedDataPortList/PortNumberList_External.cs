using BL.Core.Interface;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.Server.EntityModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ASTRO.RadioFeatures.Constraints.EnhancedDataPortList
{
    /// <summary>
    /// Static holder of external-level checks on the enhanced data port list's port number; each
    /// check compares the host port against settings in another top-level record set and reports
    /// its own error code on a clash.
    /// </summary>
    [ConstraintSettingClass("PortNumberList", ConstraintLevel.External)]
    public static class PortNumberList_External
    {
        #region ExternalLevel Constraint
        /// <summary>
        /// HostNode DataWideEnhDataPortListPortNum_A42008(IntegerField) of EnhancedDataPortList's NodePath
        /// RefNode IntegerField
        /// Applicable To Both Single/List Value
        /// Wide Port Number is differnt from Secure KMF Profile port number of Enhanced Data Port List (/EnhancedDataPortList/PortNumberList)
        /// </summary>
        [HostNode("Valid", "DataWideEnhDataPortListPortNum_A42008")]
        [ReferSet("SecureKMFProfile")]
        public static Boolean ConPortNumberIsValid_ExternalSecureKMFProfile(INode self)
        {
            IIntegerField host = self as IIntegerField;
            IRecSet secKmfProfRecSet = (self as INodePath).GetRecSetOfTopLevel("SecureKMFProfile");
            // An empty profile set leaves the loop unrun and the port is accepted.
            foreach (IRecord secKmfRec in secKmfProfRecSet)
            {
                IIntegerField SecKmfProfDataTransportKMFUDPPort_A8384_Field = (secKmfRec as INodePath).GetField("SecKmfProfDataTransportKMFUDPPort_A8384") as IIntegerField;
                IIntegerField SecKmfProfDataTransportSubscriberOTARPort_A9226_Field = (secKmfRec as INodePath).GetField("SecKmfProfDataTransportSubscriberOTARPort_A9226") as IIntegerField;
                // A clash with either the KMF UDP port or the subscriber OTAR port of any profile
                // fails the check, so the host port must differ from both ports of every profile.
                if (host.Value == SecKmfProfDataTransportKMFUDPPort_A8384_Field.Value || host.Value == SecKmfProfDataTransportSubscriberOTARPort_A9226_Field.Value)
                {
                    // The error is raised before returning false, and the first clashing profile
                    // ends the search.
                    self.SendInvalidError(CPSErrorCodes.DATAPORTLIST_SECKMFPROF);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ExternalLevel Constraint
        /// <summary>
        /// HostNode DataWideEnhDataPortListPortNum_A42008(IntegerField) of EnhancedDataPortList's NodePath
        /// RefNode IntegerField
        /// Applicable To Both Single/List Value
        /// Wide Port Number is differnt from DataWide's port number of Enhanced Data Port List (/EnhancedDataPortList/PortNumberList)
        /// </summary>
        [HostNode("Valid", "DataWideEnhDataPortListPortNum_A42008")]
        [ReferSet("DataWide")]
        public static Boolean ConPortNumberIsValid_ExternalDataWide(INode self)
        {
            IIntegerField host = self as IIntegerField;
            IRecSet DataWideRec = (self as INodePath).GetRecSetOfTopLevel("DataWide");
            // Only the first DataWide record is read; the code expects that set to hold at least
            // one record and indexes it without a check.
            IRecord DataWideRecord = DataWideRec[0];
            IIntegerField authenticationPortField = (DataWideRecord as INodePath).GetField("DataConfDataWidePortConAuthenticationUDPPort_A37608") as IIntegerField;
            // Five fixed port numbers are always rejected, and so is whatever port the DataWide
            // authentication setting currently holds.
            if (host.Value == 4005 || host.Value == 4007 || host.Value == 162 || host.Value == 49223 || host.Value == 4000 || host.Value == authenticationPortField.Value)
            {
                self.SendInvalidError(CPSErrorCodes.DATAPORTLIST_DATAWIDE);
                return false;
            }
            return true;
        }
        #endregion

        #region ExternalLevel Constraint
        /// <summary>
        /// Version >= 20.00.00
        /// HostNode DataWideEnhDataPortListPortNum_A42008(IntegerField) of EnhancedDataPortList's NodePath
        /// RefNode IntegerField
        /// Applicable To Both Single/List Value
        /// Data Profile Wide Port Number is differnt from DataWide's port number of Enhanced Data Port List (/EnhancedDataPortList/PortNumberList)
        /// </summary>
        [HostNode("Valid", "DataWideEnhDataPortListPortNum_A42008")]
        [ReferSet("DataProfiles")]
        [ProductCPVersion(Version = "20.00.00")]
        public static Boolean ConPortNumberIsValid_ExternalDataProfile(INode self)
        {
            IIntegerField host = self as IIntegerField;
            IRecSet dataProfilesRecSet = (self as INodePath).GetRecSetOfTopLevel("DataProfiles");
            // Unlike the other checks, a missing DataProfiles set is treated as no conflict, so
            // the port passes.
            if (dataProfilesRecSet == null)
            {
                return true;
            }

            foreach (IRecord dataProfilesRecord in dataProfilesRecSet)
            {
                IIntegerField dataProfPort = (dataProfilesRecord as INodePath).GetField("DataProfLTEBackupPTTGatewayPort_A43618") as IIntegerField;
                // Each data profile's backup gateway port must differ from the host; the first
                // match fails the check.
                if (dataProfPort.Value == host.Value)
                {
                    self.SendInvalidError(CPSErrorCodes.DATAPORTLIST_DATAPROFILES);
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}

// Stand-in for the generated scan list node keys (ASTRO.RadioFeatures.Consts): the ScanList
// fields and the member set under the names the scan list constraints use.
namespace ASTRO.RadioFeatures.Consts
{
    public static partial class ScanListNodeKey
    {
        public const string GENERAL_SCANLSTTYPE = "ScanLstGeneralScanType_A9058";
        public const string GENERAL_SCANTYPE = "ScanLstGeneralType_A9578";
        public const string GENERAL_RECORD = "ScanLstGeneralRecord_A8921";
        public const string GENERAL_SCANPRTY1TYPE = "ScanLstGeneralPriority1Type_A8745";
        public const string GENERAL_SCANPRTY2TYPE = "ScanLstGeneralPriority2Type_A8748";
        public const string GENERAL_SCANDESIGNATEDDATATXRXTYPE = "ScanLstGeneralDesignatedDataTxRxType_A21525";
        public const string GENERAL_SCANDESIGNATEDDATAMEMBER = "ScanLstGeneralDesignatedDataMember_A7829";
        public const string GENERAL_SCANDESIGNATEDVOICEMEMBERTYPE = "ScanLstGeneralDesignatedVoiceTxMemberType_A21524";
        public const string GENERAL_SCANDESIGNATEDVOICEMEMBER = "ScanLstGeneralDesignatedVoiceTxMember_A7830";
        public const string ADVANCED_VOTINGSCANCHSTEER = "ScanLstAdvancedTxSteering_A9572";
        public const string ZONE_SCANLIST_ZONE = "ScanLstScanListZone_A9718";
        public const string ZONE_SCANLIST_CHANNEL = "ScanLstScanListChannel_A7620";

        // No other caller names these nodes, so each key holds its own name.
        public const string GENERAL_SCANDYNAMICPRTY = nameof(GENERAL_SCANDYNAMICPRTY);
        public const string GENERAL_NONPRTYMEMBERS = nameof(GENERAL_NONPRTYMEMBERS);
        public const string GENERAL_SCANPRTYMBR1 = nameof(GENERAL_SCANPRTYMBR1);
        public const string GENERAL_SCANPRTYMBR2 = nameof(GENERAL_SCANPRTYMBR2);
        public const string ADVANCED_VOTINGSCANDLYTM = nameof(ADVANCED_VOTINGSCANDLYTM);
        public const string ADVANCED_DISPLAYSTRONGESTVOTEDCHANNEL = nameof(ADVANCED_DISPLAYSTRONGESTVOTEDCHANNEL);
        public const string ADVANCED_MIXEDCONVVOTESCANINACTIVITYTM = nameof(ADVANCED_MIXEDCONVVOTESCANINACTIVITYTM);
        public const string ADVANCED_DATATXLIMITEDPATIENCETM = nameof(ADVANCED_DATATXLIMITEDPATIENCETM);

        /// <summary>The member set under each ScanList record.</summary>
        public const string REFERSET_MEMLIST = "ScanMemberList";
    }
}

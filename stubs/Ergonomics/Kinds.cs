// Stand-in for the host program's constraint kinds and attribute targets (BL.Core.Interface) as the
// ergonomics rules write them: each kind constant holds the literal kind the host looks for, each
// target the node name; AssetGUIValidate names the GUI validators of the six-argument HostNode form.
namespace BL.Core.Interface
{
    public static partial class ConstraintTypes
    {
        public const string Applicable = "Applicable";
        public const string Valid = "Valid";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_Record = "Valid_Record";
    }

    public static partial class EntRefSetConstraintSettingConsts
    {
        public const string Applicable = "Applicable";
        public const string Editable = "Editable";
        public const string PassiveValueSetter = "PassiveValueSetter";
        public const string Valid = "Valid";
        public const string ValidItemValue = "Valid_ItemValue";
        public const string ValidRecord = "Valid_Record";
    }

    public static partial class AssetGUIValidate
    {
        /// <summary>The GUI validator a rule stands for; the host stand-in goes by kind and node.</summary>
        public enum eAssetGUIValidator
        {
            RadioErgonomicsConfiguration_ConNumOfDekBoxesIs0 = 1,
            RadioErgonomicsConfiguration_ConRadioVIPOutputFeaturesSelect_Intl,
            RadioErgonomicsConfiguration_ConValueSetOfDEKBoxNum_InputFeature,
            RadioErgonomicsConfiguration_ConValueSetOfDEKBoxNum_OutputFeature,
            RadioErgonomicsConfiguration_conRadioVIPInputSelectionIsValid_Intl
        }

        public static partial class EventTypes
        {
            public const string Applicable = "Applicable";
            public const string Editable = "Editable";
            public const string PassiveValueSetter = "PassiveValueSetter";
            public const string Valid_ItemValue = "Valid_ItemValue";
        }
    }

    /// <summary>The fields the geofence, GCAI VIP, ID display, language and noise-reduction rules are hosted on.</summary>
    public static partial class AttributeTarget
    {
        public const string DINCBFEQVECTOR_A21557 = nameof(DINCBFEQVECTOR_A21557);
        public const string DINCELKOVECTOR_A21561 = nameof(DINCELKOVECTOR_A21561);
        public const string DINCOUTPUTEQVECTOR_A21558 = nameof(DINCOUTPUTEQVECTOR_A21558);
        public const string DINCSPATIALEQ1VECTORCONT_A37716 = nameof(DINCSPATIALEQ1VECTORCONT_A37716);
        public const string DINCSPATIALEQ1VECTOR_A21553 = nameof(DINCSPATIALEQ1VECTOR_A21553);
        public const string DINCSPATIALEQ2VECTORCONT_A37717 = nameof(DINCSPATIALEQ2VECTORCONT_A37717);
        public const string DINCSPATIALEQ2VECTOR_A21556 = nameof(DINCSPATIALEQ2VECTOR_A21556);
        public const string DispMenuAdvancedLanguageSelection_A8386 = nameof(DispMenuAdvancedLanguageSelection_A8386);
        public const string DispMenuIDDisplayID_A8738 = nameof(DispMenuIDDisplayID_A8738);
        public const string GCAIVipInputFeature_42623 = nameof(GCAIVipInputFeature_42623);
        public const string GeofenceAliasName_42867 = nameof(GeofenceAliasName_42867);
        public const string McGeofenceEntryAction_42887 = nameof(McGeofenceEntryAction_42887);
        public const string McGeofenceExitAction_42888 = nameof(McGeofenceExitAction_42888);
        public const string McGeofencePriority_42879 = nameof(McGeofencePriority_42879);
        public const string McGeofenceRadiusInMeters_42890 = nameof(McGeofenceRadiusInMeters_42890);
    }
}

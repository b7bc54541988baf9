// Stand-in for the host's constraint kinds and attribute targets (BL.Core.Interface) as the mobile
// control-head rules write them: each constant holds the literal kind or node name the host looks for.
namespace BL.Core.Interface
{
    /// <summary>The constraint kinds under the name Event.</summary>
    public static partial class Event
    {
        public const string Applicable = "Applicable";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_Record = "Valid_Record";

        /// <summary>Run on a top-level set with the record just added to it.</summary>
        public const string NewTopSetExtesion = "NewTopSetExtesion";
    }

    /// <summary>The constraint kinds under the name NodeInteractionProperty.</summary>
    public static partial class NodeInteractionProperty
    {
        public const string Applicable = "Applicable";
        public const string Editable = "Editable";
        public const string Valid_ItemValue = "Valid_ItemValue";
        public const string Valid_Record = "Valid_Record";
    }

    /// <summary>The nodes a rule is hosted on; RecSet names the record-set target.</summary>
    public static partial class AttributeTarget
    {
        public const string DEKDirectModeChannel_A8535 = "DEKDirectModeChannel_A8535";
        public const string DEKDirectModeZone_A8538 = "DEKDirectModeZone_A8538";
        public const string DEKDirectStatusBCO_A9196 = "DEKDirectStatusBCO_A9196";
        public const string RecSet = "RecSet";
    }
}

// Stand-in for the host's level and node-target names (BL.Core.Interface) that the data profile and data-wide classes write in their attributes.
namespace BL.Core.Interface
{
    /// <summary>The levels of the data profile screens, under the names the classes write.</summary>
    public static partial class CL
    {
        public const ConstraintLevel CONFIG_INT_EXT_DataProfiles_UI_TYPE = ConstraintLevel.External;
        public const ConstraintLevel CONFIG_INT_INT_DataProfiles_UI_TYPE = ConstraintLevel.Internal;
    }

    /// <summary>The node a rule is hosted on when it is not a field.</summary>
    public static partial class NodeRenderer
    {
        public const string Record = "Record";
    }
}

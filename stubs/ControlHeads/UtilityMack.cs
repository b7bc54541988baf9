// Stand-in for the maker's radio helper (ASTRO.RadioFeatures.Utility), the mobile control-head parts:
// the sync of the conventional and trunking data-button indexes of a MobileControl record.
using System.Runtime.CompilerServices;
using BL.Core.Host;
using BL.Core.Interface;

namespace ASTRO.RadioFeatures.Utility
{
    public static partial class UtilityMack
    {
        public const string ConventionalDataButtonIndex = "CHO3DataButtonConvIndex_A41419";
        public const string TrunkingDataButtonIndex = "CHO3DataButtonTrkIndex_A41420";

        /// <summary>What each data-button index held (as the file writes it) when a sync last looked at it.</summary>
        private static readonly ConditionalWeakTable<IRefField, string> seenIndexes = new ConditionalWeakTable<IRefField, string>();

        /// <summary>The conventional data-button index takes the trunking one when that has changed.</summary>
        public static void ConValueSetIfDataTrkIndexChanged_ConventionalIndex_Common(IRefField conventionalIndex)
        {
            FollowIfChanged(conventionalIndex, TrunkingDataButtonIndex);
        }

        /// <summary>The trunking data-button index takes the conventional one when that has changed.</summary>
        public static void ConValueSetIfDataCnvIndexChanged_TrunkingIndex_Common(IRefField trunkingIndex)
        {
            FollowIfChanged(trunkingIndex, ConventionalDataButtonIndex);
        }

        /// <summary>
        /// The index takes the record or key of its sibling <paramref name="otherName"/> when that one
        /// changed since a sync last saw it (at first: since the codeplug was loaded), so the two
        /// indexes end on the one changed last.
        /// </summary>
        private static void FollowIfChanged(IRefField index, string otherName)
        {
            if (!(index?.GetSibling(otherName) is IRefField other))
            {
                return;
            }
            string seen = seenIndexes.TryGetValue(other, out string text) ? text : ((other as Field)?.Element?.Value ?? "").Trim();
            if (Text(other) != seen && index.Value != other.Value)
            {
                index.Value = other.Value;
                seenIndexes.AddOrUpdate(index, Text(index));
            }
            seenIndexes.AddOrUpdate(other, Text(other));
        }

        private static string Text(IRefField field) => (field as Field)?.Text ?? field.Value;
    }
}

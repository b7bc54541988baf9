// Stand-in for the host program's list-choice map (BL.Core.Interface.HostConfig): the keys of a list
// field by the numbers the radio stores, and the lookups the library runs on it.
using System.Collections.Generic;
using System.Linq;
using BL.Core.Interface;
using BL.Core.Interface.HostConfig;

namespace BL.Core.Interface.HostConfig
{
    /// <summary>One choice of a list field.</summary>
    public partial class ValueChoiceInfo
    {
        public ValueChoiceInfo(string stringValue)
        {
            StringValue = stringValue;
        }

        /// <summary>The key the codeplug stores, e.g. "ID_PL".</summary>
        public string StringValue { get; }
    }
}

namespace BL.Core.Interface
{
    public static partial class ValueChoiceMapExtensions
    {
        /// <summary>The stored number of the key; -1 when the list has no such key.</summary>
        public static int FindCPValueByStringValue(this IList<KeyValuePair<int, ValueChoiceInfo>> map, string value)
        {
            return map.Where(c => c.Value.StringValue == value).Select(c => c.Key).DefaultIfEmpty(-1).First();
        }

        /// <summary>The key of the stored number; null when the list has no such number.</summary>
        public static string FindStringValueByCPValue(this IList<KeyValuePair<int, ValueChoiceInfo>> map, int value)
        {
            return map.Where(c => c.Key == value).Select(c => c.Value.StringValue).FirstOrDefault();
        }
    }
}

namespace BL.Core.Host
{
    /// <summary>A list field's keys, each stored as its position in the list.</summary>
    public partial class ValueChoiceMap : List<KeyValuePair<int, ValueChoiceInfo>>, IValueChoiceMap
    {
        public ValueChoiceMap(IEnumerable<string> keys)
        {
            AddRange(keys.Select((key, i) => new KeyValuePair<int, ValueChoiceInfo>(i, new ValueChoiceInfo(key))));
        }
    }
}

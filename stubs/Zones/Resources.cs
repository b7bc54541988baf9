// Stand-in for the maker's resource strings (RFResourceRepository, Pritatro.CommonCPS.ResourceRepository): a plain table of texts by ID.
using System.Collections.Generic;

namespace RFResourceRepository
{
    public class ASTROResourceHelper
    {
        private static readonly ASTROResourceHelper instance = new ASTROResourceHelper();

        private readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "ID_HOME", "Home" },
            { "Zone_Reserved", "Zone Reserved" },
        };

        public static ASTROResourceHelper Instance() => instance;

        /// <summary>The text of that ID; null when the table has none.</summary>
        public string GetRFResourceByID(string id) => texts.TryGetValue(id, out string text) ? text : null;
    }
}

namespace Pritatro.CommonCPS.ResourceRepository
{
    using RFResourceRepository;

    public static partial class Resources
    {
        /// <summary>The name of the home channel, which no voice command may take.</summary>
        public static string ID_HOME => ASTROResourceHelper.Instance().GetRFResourceByID(nameof(ID_HOME));
    }
}

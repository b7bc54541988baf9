// Stand-in for the maker's speech confusability engine (ConfusabilityBridge): scores how alike two phrases sound from their letters alone.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ConfusabilityBridge
{
    /// <summary>
    /// Compares a phrase with a list of phrases. Two phrases score 100 when they are the same words
    /// once case, spacing and punctuation are set aside, and less the more letters must change to
    /// turn one into the other.
    /// </summary>
    public class Clarity : IDisposable
    {
        private List<string> phrases = new List<string>();

        public Clarity compare(string[] phrases)
        {
            this.phrases = phrases.ToList();
            return this;
        }

        /// <summary>
        /// The compared phrases that score at least <paramref name="threshold"/> against the phrase;
        /// the phrase's own entry in the list (one, as written) is not counted.
        /// </summary>
        public List<string> getConfusedWith(string phrase, ulong threshold)
        {
            var others = new List<string>(phrases);
            others.Remove(phrase.Trim());
            return others.Where(other => Score(Letters(phrase), Letters(other)) >= threshold).ToList();
        }

        public void Dispose()
        {
            phrases.Clear();
        }

        private static string Letters(string phrase) => new string(phrase.Where(char.IsLetterOrDigit).Select(char.ToLowerInvariant).ToArray());

        /// <summary>100 less the share of letters to change (edit distance over the longer length).</summary>
        private static ulong Score(string a, string b)
        {
            int[] row = Enumerable.Range(0, b.Length + 1).ToArray();
            for (int i = 1; i <= a.Length; i++)
            {
                int diagonal = row[0];
                row[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int above = row[j];
                    row[j] = Math.Min(Math.Min(row[j] + 1, row[j - 1] + 1), diagonal + (a[i - 1] == b[j - 1] ? 0 : 1));
                    diagonal = above;
                }
            }
            int longer = Math.Max(a.Length, b.Length);
            return longer == 0 ? 100 : (ulong)(100 - 100 * row[b.Length] / longer);
        }
    }
}

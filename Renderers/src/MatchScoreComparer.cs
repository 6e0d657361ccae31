using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Renderers
{
    /// <summary>
    /// Orders matched texts such as "(12 tasks)" by their task count, not by their text; texts
    /// without a number come first.
    /// </summary>
    public class MatchScoreComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            return GetCount(x).CompareTo(GetCount(y));
        }

        private static long GetCount(object value)
        {
            Match match = Regex.Match(value as string ?? "", @"\d+");
            long count;
            if (match.Success && long.TryParse(match.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out count))
            {
                return count;
            }
            return -1;
        }
    }
}

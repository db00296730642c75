/*
 * Strips HTML-like tags from strings with a lazy regular expression.
 */
using System.Text.RegularExpressions;

namespace Solrelix.AccuracyTracker.Extensions
{
    internal static class StringExts
    {
        public static string RemoveHtmlTags(this string htmlString)
        {
            // The lazy match stops at the first '>', so "<b>x</b>" becomes "x".
            const string pattern = @"<.*?>";
            return Regex.Replace(htmlString, pattern, string.Empty);
        }
    }
}

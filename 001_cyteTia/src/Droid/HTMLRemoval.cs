using System.Text.RegularExpressions;

namespace cyteTia.Droid
{
    /// <summary>
    /// Turns the HTML of the downloaded texts into plain text.
    /// </summary>
    public static class HTMLRemoval
    {
        /// <summary>
        /// Removes every tag, e.g. "&lt;p&gt;Open &lt;b&gt;daily&lt;/b&gt;&lt;/p&gt;" becomes "Open daily".
        /// </summary>
        public static string StripTagsRegex(string source)
        {
            return Regex.Replace(source, "<.*?>", string.Empty);
        }
    }
}

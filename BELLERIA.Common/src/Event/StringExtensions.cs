namespace BELLERIA.Common.Event
{
    /// <summary>
    /// String helpers used when building log file names.
    /// </summary>
    internal static class StringExtensions
    {
        /// <summary>
        /// Characters dropped from a file name: spaces, punctuation, slashes, braces, operators and
        /// line breaks (the same set as LocalizeHelper.FileNameNormalize of the GUI layer).
        /// </summary>
        private static readonly string[] removed_ = { " ", ".", ",", ";", ":", "!", "\\", "/", "|", "\t", "\r", "\n", "{", "}", "+", "-", "=", "(", ")" };

        /// <summary>
        /// Removes the characters above, e.g. "a b.c(1)" gives "abc1". A null source throws.
        /// </summary>
        public static string FileNameNormalize(this string source)
        {
            string res_ = source;
            foreach (string s in removed_)
            {
                res_ = res_.Replace(s, string.Empty);
            }
            return res_;
        }
    }
}

using System;
using System.Text.RegularExpressions;

namespace Utils
{
    /// <summary>
    /// String checks and conversions shared by the controls and tools.
    /// </summary>
    public class StringUtil
    {
        #region Constructor
        private StringUtil() { }
        #endregion

        /// <summary>
        /// True for null, empty or white-space-only text.
        /// </summary>
        public static bool IsStrNull(string inStr)
        {
            return inStr == null || inStr.Trim().Length == 0;
        }

        /// <summary>
        /// The number in the text, or defaultValue when the text is no Int32.
        /// </summary>
        public static int ParseInt32(string inStr, int defaultValue)
        {
            int value;
            if (!Int32.TryParse(inStr, out value))
            {
                value = defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Takes out the hot-key marks of WinForms texts: a "(&amp;X)" group and a lone '&amp;', so
        /// "Name(&amp;N)" reads "Name".
        /// </summary>
        public static string RemoveHosKey(string inStr)
        {
            if (inStr == null)
            {
                return null;
            }
            return Regex.Replace(inStr, @"\(&.\)", "").Replace("&", "");
        }
    }
}

using System;
using System.Globalization;
using System.Resources;

namespace Utils
{
    /// <summary>
    /// Language strings of the current UI culture, from the resources I18nUtil.resx (English) and
    /// its satellite files (I18nUtil.&lt;culture&gt;.resx).
    /// </summary>
    public class I18nUtil
    {
        private static I18nUtil mInstance = new I18nUtil();
        private ResourceManager mResourceManager = new ResourceManager(typeof(I18nUtil));

        private I18nUtil() { }

        /// <summary>
        /// The one instance shared by every caller.
        /// </summary>
        public static I18nUtil GetInstance()
        {
            return mInstance;
        }

        /// <summary>
        /// The text for the key in the current UI culture, or the key itself when there is none.
        /// </summary>
        public string GetString(string key)
        {
            string text = null;
            if (!StringUtil.IsStrNull(key))
            {
                text = mResourceManager.GetString(key, CultureInfo.CurrentUICulture);
            }
            return text ?? key;
        }

        /// <summary>
        /// The text for the key formatted with args ({0}, {1}, ...).
        /// </summary>
        public string GetString(string key, params string[] args)
        {
            return String.Format(GetString(key), args);
        }
    }
}

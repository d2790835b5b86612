namespace Utils.I18nControl
{
    /// <summary>
    /// Controls that display text looked up by a language key and refreshed when the language
    /// changes.
    /// </summary>
    public interface II18nControl
    {        
        /// <summary>
        /// attribute, which managementing i18n key
        /// </summary>
        string I18nKey
        {
            get;
            set;
        }

        /// <summary>
        /// update language text, when language is changed.
        /// Each derived class should implement this interface
        /// </summary>
        void UpdateI18nText();

        /// <summary>
        /// get string with language environment
        /// it could implement using class I18nString
        /// </summary>
        /// <returns></returns>
        string GetI18nString();
    }

}

/*
 * Check box whose Text can be set from the shared I18nUtil string for its I18nKey when
 * UpdateI18nText is called.
 */
namespace Utils.I18nControl
{
    using System.Windows.Forms;

    public class I18nCheckBox : CheckBox ,II18nControl
    {
        /// <summary>
        /// One shared I18nUtil instance, fetched once for the class.
        /// </summary>
        protected static I18nUtil i18nUtil = I18nUtil.GetInstance();
        private string myKey = "";

        public I18nCheckBox()
        {

        }

        #region II18nControl Members
        public string I18nKey
        {
            get
            {
                return this.myKey;
            }
            set
            {
                this.myKey = value;
            }
        }

        public void UpdateI18nText()
        {
            this.Text = i18nUtil.GetString(this.myKey);
        }

        public string GetI18nString()
        {
            return i18nUtil.GetString(this.myKey);
        }

        #endregion

    }
}

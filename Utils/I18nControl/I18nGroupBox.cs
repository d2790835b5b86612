/*
 * A GroupBox with a localized caption: it stores a key and, when asked, sets its Text to the
 * string the shared I18nUtil instance returns for that key.
 */
using System.Text;
using System.Windows.Forms;

namespace Utils.I18nControl
{
    public class I18nGroupBox : GroupBox, II18nControl
    {
        /// <summary>
        /// 多语言key
        /// 如果为空则不修改
        /// </summary>
        private string myKey = "";
        /// <summary>
        /// 多语言key
        /// 如果为空则不修改
        /// </summary>
        public string I18nKey
        {
            get { return myKey; }
            set { myKey = value; }
        }

        /// <summary>
        /// Static, so every I18nGroupBox shares the one instance fetched when the type is
        /// initialized.
        /// </summary>
        protected static I18nUtil i18nUtil = I18nUtil.GetInstance();

        public I18nGroupBox() : base()
        {
        }

        #region II18nControl 成员

        public void UpdateI18nText()
        {
            this.Text = i18nUtil.GetString(myKey);
        }

        public string GetI18nString()
        {
            return i18nUtil.GetString(myKey);
        }

        #endregion
    }
}

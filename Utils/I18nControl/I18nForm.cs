/*
 * Form that asks I18nControlManager to refresh its localized text each time its visibility
 * changes, and can close itself when Esc is pressed. Its own title comes from I18nUtil for
 * I18nKey. UpdateI18nText is virtual, so derived forms can extend it.
 */
namespace Utils.I18nControl
{
    using System;
    using System.Windows.Forms;

    public class I18nForm : Form, II18nControl
    {
        private string myKey = "";
        protected static I18nUtil i18nUtil = I18nUtil.GetInstance();

        private Boolean mIsEscEnable=false;/**<ESC是否起作用*/
        /**<ESC是否起作用，things need to pay attention:
         *1. should be init after this.InitializeComponent in subclass to be effective (you can still use the old way to escape out dialog) 
         *2. the position should be set to manual*/
        public Boolean IsEscEnable
        {
            get { return mIsEscEnable; }
            set
            {
                mIsEscEnable = value;
                if (value)
                {
                    // KeyPreview lets the form see key presses before the focused child control
                    // does, so Esc closes it wherever focus is.
                    KeyDown += new KeyEventHandler(this.I18nForm_KeyDown);
                    KeyPreview = true;
                }
                else
                {
                    // A new delegate for the same method and instance compares equal, so this
                    // removes the handler added above.
                    KeyDown -= new KeyEventHandler(this.I18nForm_KeyDown);
                    KeyPreview = false;
                }
                
            }
        }

        private void I18nForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        public I18nForm()
        {
            // VisibleChanged fires when the form is shown and when it is hidden, so the refresh
            // runs on both.
            this.VisibleChanged += new EventHandler(this.I18nForm_VisibleChanged);  
        }

        private void I18nForm_VisibleChanged(object sender, EventArgs e)
        {
            I18nControlManager.UpdateI18nText(this);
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

        public virtual void UpdateI18nText()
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

/*
 * Tree node that sets its Text from I18nUtil and passes the update on to its child nodes, and that
 * can remove itself from its parent.
 */
namespace Utils.I18nControl
{
    using System.Windows.Forms;

    public class I18nTreeNode : TreeNode, II18nControl
    {
        private string myKey = "";
        /// <summary>
        /// When a derived class sets this, UpdateI18nText skips both this node and its children.
        /// </summary>
        protected bool mIsDisableI18nFunction;
        protected static I18nUtil i18nUtil = I18nUtil.GetInstance();

        public I18nTreeNode()
        {
        }

        /// <summary>
        /// Returns the index the node had under its parent, or -1 if it has no parent.
        /// </summary>
        public int RemoveMe()
        {
            int index = -1;
            if (Parent !=null)
            {
                index = Parent.Nodes.IndexOf(this);
                if (index >= 0)
                {
                    Parent.Nodes.RemoveAt(index);
                }
            }
            return index;
        }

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

        #region II18nControl Members

        public void UpdateI18nText()
        {
            /* if form is disable locale update, just return */
            if (this.mIsDisableI18nFunction)
            {
                return;
            }

            // The Text is left as it is when StringUtil.IsStrNull reports the key as unset.
            if (!StringUtil.IsStrNull(this.myKey))
            {
                this.Text = i18nUtil.GetString(this.myKey);
            }

            // Children are updated even when this node has no key.
            if (this.Nodes.Count > 0)
            {
                foreach (TreeNode node in this.Nodes)
                {
                    I18nControlManager.UpdateOneI18nText(node);
                }
            }

        }

        public string GetI18nString()
        {
            return i18nUtil.GetString(this.myKey);
        }


        #endregion

    }
}

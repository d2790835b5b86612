namespace Utils.I18nControl
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Updates the language texts of localized controls.
    /// </summary>
    public class I18nControlManager
    {
        private I18nControlManager() { }

        /// <summary>
        /// Updates the control and every II18nControl inside it, and the root nodes of each
        /// TreeView among them; an I18nTreeNode updates its own children.
        /// </summary>
        public static void UpdateI18nText(Control control)
        {
            IList<Control> controls = new List<Control>();
            ControlUtil.SearchAllControls(control, controls);
            foreach (Control ctrl in controls)
            {
                UpdateOneI18nText(ctrl);
                TreeView treeView = ctrl as TreeView;
                if (treeView != null)
                {
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        UpdateOneI18nText(node);
                    }
                }
            }
        }

        /// <summary>
        /// Updates the object when it is an II18nControl; anything else is left as it is.
        /// </summary>
        public static void UpdateOneI18nText(object obj)
        {
            II18nControl i18nControl = obj as II18nControl;
            if (i18nControl != null)
            {
                i18nControl.UpdateI18nText();
            }
        }
    }
}

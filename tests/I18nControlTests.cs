/*
 * Checks three WinForms helpers. Showing an I18nForm swaps I18nKey values for language strings
 * throughout its controls and tree nodes, and keeps the key when no string exists. Escape closes a
 * form only once IsEscEnable is set. ControlUtil.CheckTextLength reports a length error through an
 * ErrorProvider without the label's hot-key marker.
 */
using System.Windows.Forms;
using Utils;
using Utils.I18nControl;
using Xunit;

namespace Tests
{
    public class I18nControlTests
    {
        [Fact]
        public void ShowingAnI18nFormPutsTheLanguageStringsIntoItsControls()
        {
            using (I18nForm form = new I18nForm { I18nKey = "CS_INFO" })
            {
                I18nButton button = new I18nButton { I18nKey = "CS_ERROR" };
                // No language string exists for this key, so its text is expected to stay as the
                // key itself.
                I18nCheckBox checkBox = new I18nCheckBox { I18nKey = "NO_SUCH_KEY" };
                I18nGroupBox groupBox = new I18nGroupBox { I18nKey = "CS_WARN" };
                // Nesting the check box in the group box requires translation to reach controls
                // below the form's direct children.
                groupBox.Controls.Add(checkBox);
                TreeView tree = new TreeView();
                // Tree nodes are not controls, so translating root and child means the walk must
                // also enter TreeView node collections.
                I18nTreeNode root = new I18nTreeNode { I18nKey = "CS_WARN" };
                I18nTreeNode child = new I18nTreeNode { I18nKey = "CS_ERROR" };
                root.Nodes.Add(child);
                tree.Nodes.Add(root);
                form.Controls.AddRange(new Control[] { button, groupBox, tree });

                form.Show();

                Assert.Equal("Information", form.Text);
                Assert.Equal("Error", button.Text);
                Assert.Equal("NO_SUCH_KEY", checkBox.Text);
                Assert.Equal("Warning", groupBox.Text);
                Assert.Equal("Warning", root.Text);
                Assert.Equal("Error", child.Text);
            }
        }

        class KeyForm : I18nForm
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        [Fact]
        public void EscClosesTheFormWhenEnabled()
        {
            using (KeyForm form = new KeyForm())
            {
                form.Show();
                form.Press(Keys.Escape);
                Assert.True(form.Visible);

                form.IsEscEnable = true;
                // Enter leaves the form open. Escape with IsEscEnable set is expected to dispose
                // the form, not merely hide it.
                form.Press(Keys.Enter);
                Assert.True(form.Visible);
                form.Press(Keys.Escape);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void CheckTextLengthShowsTheLengthMessageWithoutTheHotKey()
        {
            using (Form form = new Form())
            using (ErrorProvider errors = new ErrorProvider())
            {
                TextBox box = new TextBox { Text = "a" };
                form.Controls.Add(box);

                // Length 1 is below the minimum of 2, so the call fails and the message shows
                // "Name" without "(&N)". "ab" then meets the inclusive minimum.
                Assert.False(ControlUtil.CheckTextLength(box, 2, 10, "Name(&N)", null, errors, null));
                Assert.Equal("Name must be 2 to 10 characters long.", errors.GetError(box));

                box.Text = "ab";
                Assert.True(ControlUtil.CheckTextLength(box, 2, 10, "Name(&N)", null, errors, null));
            }
        }
    }
}

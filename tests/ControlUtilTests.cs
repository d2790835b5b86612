/*
 * Exercises the ControlUtil helpers on real Windows Forms controls. It covers lookup and listing
 * of nested controls, font setting, scaling, tree-node image keys, splitter bounds, key-press
 * filters, and the checks that write English messages into an ErrorProvider.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utils;
using Xunit;

namespace Tests
{
    public class ControlUtilTests
    {
        [Fact]
        public void FindsListsScalesAndSetsFontsOfNestedControls()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel { Name = "panel", Left = 10, Top = 20, Width = 100, Height = 50 };
                TextBox box = new TextBox { Name = "box" };
                panel.Controls.Add(box);
                form.Controls.Add(panel);

                Assert.Same(box, ControlUtil.FindControlByName(form, "box"));
                // A white-space name returns null.
                Assert.Null(ControlUtil.FindControlByName(form, " "));

                List<Control> all = new List<Control>();
                ControlUtil.SearchAllControls(form, all);
                // Children come before their parents: the box, then the panel, then the form
                // passed in.
                Assert.Equal(new Control[] { box, panel, form }, all);

                Font font = new Font(FontFamily.GenericSansSerif, 13);
                ControlUtil.SetAllControlsFont(form, font);
                // The nested box gets the very same Font object.
                Assert.Same(font, box.Font);

                ControlUtil.ControlScale(panel, new Size(100, 100), new Size(200, 50));
                // Scaling from 100x100 to 200x50 gives factors 2 and 0.5: left goes from 10 to 20,
                // top from 20 to 10, width from 100 to 200 and height from 50 to 25.
                Assert.Equal(new Rectangle(20, 10, 200, 25), panel.Bounds);

                TreeNode node = new TreeNode();
                ControlUtil.SetTreeNodeNoChangeImageKey(node, "cam");
                // One key is written to all three image-key properties.
                Assert.Equal(new[] { "cam", "cam", "cam" }, new[] { node.ImageKey, node.SelectedImageKey, node.StateImageKey });
            }
        }

        [Fact]
        public void SplitDistanceOutOfRangeKeepsTheOldDistance()
        {
            using (SplitContainer split = new SplitContainer { Width = 200 })
            {
                ControlUtil.SetSplitDistance(split, 80);
                ControlUtil.SetSplitDistance(split, -5);
                // -5 is refused, and the earlier 80 stays.
                Assert.Equal(80, split.SplitterDistance);
            }
        }

        [Fact]
        public void KeyPressFiltersRefuseOtherCharsButNotBackspace()
        {
            // Handled true means the key is refused; both filters let backspace through.
            Assert.True(Press(ControlUtil.KeyPressOnlyDigit, 'a'));
            Assert.False(Press(ControlUtil.KeyPressOnlyDigit, '7'));
            Assert.False(Press(ControlUtil.KeyPressOnlyDigit, '\b'));
            Assert.True(Press(ControlUtil.KeyPressOnlyLetterAndDigit, '-'));
            Assert.False(Press(ControlUtil.KeyPressOnlyLetterAndDigit, 'a'));
            Assert.False(Press(ControlUtil.KeyPressOnlyLetterAndDigit, '\b'));
        }

        /// <summary>
        /// Runs a filter with a null sender and reports whether it marked the key as handled.
        /// </summary>
        static bool Press(KeyPressEventHandler filter, char c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            filter(null, e);
            return e.Handled;
        }

        [Fact]
        public void ValidationsSetTheLocalizedErrorOfTheField()
        {
            using (Form form = new Form())
            using (ErrorProvider errors = new ErrorProvider())
            {
                TextBox box = new TextBox { Text = "  " };
                form.Controls.Add(box);

                Assert.False(ControlUtil.CheckTextNotBlank(box, "Port", null, errors, null));
                // White space alone counts as blank, and the message is built from the field name.
                Assert.Equal("Port must not be blank.", errors.GetError(box));

                box.Text = "";
                Assert.False(ControlUtil.CheckTextNumberRange(box, "Port", null, 1, 12, errors, null));
                // Empty text gives the blank message, not the range message.
                Assert.Equal("Port must not be blank.", errors.GetError(box));

                foreach (string text in new[] { "x", "13" })
                {
                    box.Text = text;
                    // Clearing the error first shows that each message comes from this call.
                    errors.SetError(box, "");
                    Assert.False(ControlUtil.CheckTextNumberRange(box, "Port", null, 1, 12, errors, null));
                    Assert.Equal("Port must be a number from 1 to 12.", errors.GetError(box));
                }

                box.Text = "12";
                // The upper bound 12 is inclusive.
                Assert.True(ControlUtil.CheckTextNumberRange(box, "Port", null, 1, 12, errors, null));

                box.Text = "secret";
                Assert.False(ControlUtil.CheckPasswordConfirm(box, "Secret", "&Confirm", null, errors, null));
                // The hot-key mark of "&Confirm" is gone from the message.
                Assert.Equal("Confirm does not match the password.", errors.GetError(box));
            }
        }
    }
}

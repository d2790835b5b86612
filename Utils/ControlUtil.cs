/*
 * Static helpers for Windows Forms screens: recursive search and collection over the Controls
 * tree, key handlers to attach to KeyDown or KeyPress events, message boxes that can also log, and
 * input validators. Each message-box family has short overloads that pass null for the missing
 * caption, logger and exception and funnel into a five-argument version, where a null caption is
 * replaced by a localized string from the shared I18nUtil instance. The Check methods return true
 * on pass and send every failure through ShowErrorProvider, which builds the localized message,
 * logs it, shows it and focuses the control. CheckTextNumberRange runs CheckTextNotBlank first, so
 * an empty field gets the blank message rather than a range one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Logging;

namespace Utils {
    /// <summary>
    /// GUI控件相关的工具类.
    /// <para>建立日期：2010-01-22</para> 
    /// </summary>
    public class ControlUtil {

        /// <summary>
        /// i18n utility instance.
        /// </summary>
        private static I18nUtil mI18nUtil = I18nUtil.GetInstance();

        /// <summary>
        /// 使用遍历容器内控件的方式查找Name属性等于指定名称的控件。
        /// </summary>
        /// <param name="control">待查找的控件容器</param>
        /// <param name="name">要查找控件的Name属性</param>
        /// <returns>如果能找到控件，返回控件对象，否则返回null</returns>
        public static Control FindControlByName(Control control, String name) {
            // Stays null when the name is blank or nothing matches, so callers must null-check the
            // result.
            Control ret = null;
            if (!StringUtil.IsStrNull(name)) {
                // The search is depth-first: a child's own name is tested before its descendants,
                // and before any later sibling is looked at.
                IEnumerator iter = GetComponents(control);
                while (iter.MoveNext()) {
                    // Items that are not Control instances are skipped rather than cast-failing.
                    Control component = iter.Current as Control;
                    if (component != null) {
                        if (name.Equals(component.Name)) {
                            ret = component;
                            break;
                        }
                        // Recursing into the child lets a match nested several containers deep be
                        // found; the first non-null result stops the whole search, so with
                        // duplicate names the earliest one in this order wins.
                        if ((ret = FindControlByName(component, name)) != null) {
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取当前组件包含的控件列表.
        /// </summary>
        /// <param name="ctrl">指定的控件</param>
        /// <returns>控件列表枚举器</returns>
        public static IEnumerator GetComponents(Control ctrl) {
            // Only the direct children are enumerated; FindControlByName and SearchAllControls add
            // the recursion themselves.
            return ctrl.Controls.GetEnumerator();
        }

        /// <summary>
        /// 使当前控件发送特定TAB键的按键事件，通过控件的KeyDown事件触发.
        /// <para>建立日期：2011-4-9</para> 
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">KeyDown事件对应的空间参数</param>
        public static void AutoSendTab(Object sender, KeyEventArgs e) {
            // Down and Return move focus forward and Up moves it back; any other key falls through
            // with no effect.
            switch (e.KeyCode) {
                case Keys.Down:
                    // SendKeys queues the keystroke to the active window, so focus moves according
                    // to the form's tab order, not the sender.
                    SendKeys.Send("{tab}");
                    break;
                case Keys.Return:
                    SendKeys.Send("{tab}");
                    break;
                case Keys.Up:
                    // In SendKeys syntax the leading plus sign means Shift, so this sends
                    // Shift+Tab to go to the previous control.
                    SendKeys.Send("+{tab}");
                    break;
            }
        }

        /// <summary>
        /// 只允许输入数字，通过KeyPress事件触发.
        /// <para>建立日期：2011-4-30</para> 
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">KeyPress事件对应的空间参数</param>
        public static void KeyPressOnlyDigit(Object sender, KeyPressEventArgs e) {
            // Control characters such as Backspace are let through so the user can still edit; any
            // other non-digit is swallowed.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) {
                // Setting Handled stops the character from reaching the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// 只允许输入字母和数字，通过KeyPress事件触发.
        /// <para>建立日期：2011-4-30</para> 
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">KeyPress事件对应的空间参数</param>
        public static void KeyPressOnlyLetterAndDigit(Object sender, KeyPressEventArgs e) {
            // Same rule as KeyPressOnlyDigit but letters are also accepted; char.IsLetterOrDigit
            // covers Unicode letters, not only ASCII.
            if (!char.IsLetterOrDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 显示错误提示的对话框.
        /// <para>建立日期：2011-4-9</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        public static void ShowErrorMsgBox(IWin32Window owner, String msg) {
            // Passes null caption, logger and exception, so the localized default caption is used
            // and nothing is logged.
            ShowErrorMsgBox(owner, msg, null, null, null);
        }

        /// <summary>
        /// 显示错误提示的对话框.
        /// <para>建立日期：2011-4-17</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <param name="caption">标题</param>
        public static void ShowErrorMsgBox(IWin32Window owner, String msg, String caption) {
            ShowErrorMsgBox(owner, msg, caption, null, null);
        }

        /// <summary>
        /// 显示错误提示的对话框.
        /// <para>建立日期：2011-5-27</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <param name="caption">标题</param>
        /// <param name="mLogger">日志记录器</param>
        /// <param name="e">异常信息</param>
        public static void ShowErrorMsgBox(IWin32Window owner, String msg, String caption, ILog mLogger, Exception e) {
            // Only null triggers the localized default; an empty caption is shown as given.
            if (caption == null) {
                caption = mI18nUtil.GetString("CS_ERROR");
            }
            DialogResult result;
            try {
                // If showing with the given owner throws, the second attempt uses no owner so the
                // message still appears.
                result = MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } catch (Exception) {
                result = MessageBox.Show(null, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            // Logging happens after the user closes the dialog, and only when a logger is supplied
            // and its error level is enabled; the exception may be null.
            if (mLogger != null && mLogger.IsErrorEnabled) {
                mLogger.Error(msg, e);
            }
        }

        /// <summary>
        /// 显示一般信息的对话框.
        /// <para>建立日期：2011-4-9</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        public static void ShowInfoMsgBox(IWin32Window owner, String msg) {
            // Passes null caption, logger and exception, so the localized info caption is used and
            // nothing is logged.
            ShowInfoMsgBox(owner, msg, null, null, null);
        }

        /// <summary>
        /// 显示一般信息的对话框.
        /// <para>建立日期：2011-5-12</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <param name="caption">标题</param>
        public static void ShowInfoMsgBox(IWin32Window owner, String msg, String caption) {
            ShowInfoMsgBox(owner, msg, caption, null, null);
        }

        /// <summary>
        /// 显示一般信息的对话框.
        /// <para>建立日期：2012-10-10</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <param name="caption">标题</param>
        /// <param name="mLogger">日志记录器</param>
        /// <param name="e">异常信息</param>
        public static void ShowInfoMsgBox(IWin32Window owner, String msg, String caption, ILog mLogger, Exception e) {
            // Same flow as the error box but with the info caption key and the Information icon.
            if (caption == null) {
                caption = mI18nUtil.GetString("CS_INFO");
            }
            DialogResult result;
            try {
                result = MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            } catch (Exception) {
                result = MessageBox.Show(null, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            // Informational messages are written at warn level, not error level.
            if (mLogger != null && mLogger.IsWarnEnabled) {
                mLogger.Warn(msg, e);
            }
        }

        /// <summary>
        /// 显示警告信息的对话框.
        /// <para>建立日期：2011-4-9</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <returns>True表示选择了是，False表示选择了否</returns>
        public static bool ShowWarnMsgBox(IWin32Window owner, String msg) {
            // Returns true only if the user chooses Yes; the localized warning caption is used and
            // nothing is logged.
            return ShowWarnMsgBox(owner, msg, null, null, null);
        }

        /// <summary>
        /// 显示警告信息的对话框.
        /// <para>建立日期：2011-5-12</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <param name="caption">标题</param>
        /// <returns>True表示选择了是，False表示选择了否</returns>
        public static bool ShowWarnMsgBox(IWin32Window owner, String msg, String caption) {
            return ShowWarnMsgBox(owner, msg, caption, null, null);
        }

        /// <summary>
        /// 显示警告信息的对话框.
        /// <para>建立日期：2011-5-12</para> 
        /// </summary>
        /// <param name="owner">拥有者</param>
        /// <param name="msg">待显示文字</param>
        /// <param name="caption">标题</param>
        /// <param name="mLogger">日志记录器</param>
        /// <param name="e">异常信息</param>
        /// <returns>True表示选择了是，False表示选择了否</returns>
        public static bool ShowWarnMsgBox(IWin32Window owner, String msg, String caption, ILog mLogger, Exception e) {
            if (caption == null) {
                caption = mI18nUtil.GetString("CS_WARN");
            }
            // Starts as None so that if the dialog itself throws, the method returns false as if
            // No were chosen.
            DialogResult ret = DialogResult.None;
            try {
                // Yes is Button1 and therefore the default, so pressing Enter confirms.
                ret = MessageBox.Show(owner, msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // The message is logged only when the user confirms with Yes; choosing No leaves
                // no log entry.
                if (ret == DialogResult.Yes && mLogger != null && mLogger.IsWarnEnabled) {
                    mLogger.Warn(msg, e);
                }
            } catch (Exception) {
                //已经不重要了，如果发生错误，那么忽略即可
            }
            // If the logger throws after a Yes, ret already holds Yes, so the method still returns
            // true.
            return ret == DialogResult.Yes;
        }

        /// <summary>
        /// 设置控件的错误提示信息，同时控件重新获取焦点.
        /// <para>建立日期：2011-4-9</para> 
        /// </summary>
        /// <param name="errPorvider">错误提示控件</param>
        /// <param name="errCtrl">控件，将显示错误</param>
        /// <param name="errMsg">错误提示信息</param>
        public static void SetErrorAndFocus(ErrorProvider errPorvider, Control errCtrl, String errMsg) {
            // The error icon is set before focus moves so the user lands on the control that
            // carries the message.
            errPorvider.SetError(errCtrl, errMsg);
            errCtrl.Focus();
        }

        /// <summary>
        /// 窗体随着界面尺寸的改变，界面控件进行缩放.
        /// <para>建立日期：2011-6-2</para>
        /// <para>修改日期：2012-6-19 修复缩放错误</para>
        /// </summary>
        /// <param name="ctrl">待缩放控件</param>
        /// <param name="origFormSize">原始窗体大小</param>
        /// <param name="newFormSize">新窗体大小</param>
        public static void ControlScale(Control ctrl, Size origFormSize, Size newFormSize) {
            //Width 取得或设置控件的宽度（单位为像素）。  
            ctrl.Width = ctrl.Width * newFormSize.Width / origFormSize.Width;
            //Height 取得或设置控件的高度（单位为像素）。
            ctrl.Height = ctrl.Height * newFormSize.Height / origFormSize.Height;
            //Left 获取或设置控件的左边缘与其容器的工作区的左边缘之间的距离（单位为像素）。
            ctrl.Left = ctrl.Left * newFormSize.Width / origFormSize.Width;
            //Top 获取或设置控件的上边缘与其容器的工作区的上边缘之间的距离（单位为像素）。
            ctrl.Top = ctrl.Top * newFormSize.Height / origFormSize.Height;
        }

        /// <summary>
        /// 更改窗体显示的图标.
        /// <para>建立日期：2011-6-16</para>
        /// </summary>
        /// <param name="form">窗体对象</param>
        /// <param name="img">新图标对象</param>
        public static void DrawFormIcon(Form form, Image img) {
            // A null image leaves the current icon unchanged.
            if (img != null) {
                // The bitmap is disposed at the end of the block, once the icon has been built
                // from its handle.
                using (Bitmap bitmap = new Bitmap(img)) {
                    form.Icon = Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }

        /// <summary>
        /// 设置树节点的图标键，使节点在选中与否时图标保持不变.
        /// <para>建立日期：2011-6-21</para>
        /// </summary>
        /// <param name="treeNode">树节点对象</param>
        /// <param name="imageKey">新图标键</param>
        public static void SetTreeNodeNoChangeImageKey(TreeNode treeNode, String imageKey) {
            // The same key is put in all three slots so the node looks identical whether or not it
            // is selected.
            treeNode.ImageKey = imageKey;
            treeNode.SelectedImageKey = imageKey;
            treeNode.StateImageKey = imageKey;
        }

        /// <summary>
        /// 在界面中，搜索一级及其所有子级控件.
        /// <para>建立日期：2012-1-6</para>
        /// </summary>
        /// <param name="srcCtrl">指定的一级控件</param>
        /// <param name="result">存储控件搜索结果</param>
        public static void SearchAllControls(Control srcCtrl, IList<Control> result) {
            // A null control adds nothing, which also ends the recursion.
            if (srcCtrl != null) {
                IEnumerator iter = GetComponents(srcCtrl);

                // Children are visited before the parent is added, so the list is in post-order:
                // for a form holding a panel that holds a button the result is button, panel,
                // form.
                while (iter.MoveNext()) {
                    Control ctrl = iter.Current as Control;
                    SearchAllControls(ctrl, result);
                }

                // The starting control itself is included in the result, not only its descendants.
                result.Add(srcCtrl);
            }
        }

        /// <summary>
        /// 设置指定控件内包含所有控件的字体.
        /// <para>建立日期：2012-1-6</para>
        /// </summary>
        /// <param name="baseCtrl">指定的一级控件</param>
        /// <param name="font">字体信息</param>
        public static void SetAllControlsFont(Control baseCtrl, Font font) {
            // Collecting first and then assigning keeps the tree walk separate from the font
            // changes.
            IList<Control> ctrls = new List<Control>();

            SearchAllControls(baseCtrl, ctrls);

            // Every control in the tree gets the same Font object, including baseCtrl itself.
            foreach (Control ctrl in ctrls) {
                ctrl.Font = font;
            }
        }

        /// <summary>
        /// 对控件内的字符长度进行判断.
        /// <para>建立日期：2012-1-6</para>
        /// </summary>
        /// <param name="ctrl">指定控件</param>
        /// <param name="minLen">最小字符数</param>
        /// <param name="maxLen">最大字符数</param>
        /// <param name="ctrlName">控件名称</param>
        /// <param name="errorMsgKey">错误信息</param>
        /// <param name="errProvider">错误效果</param>
        /// <param name="logger">日志记录器</param>
        /// <returns>True表示判断通过，False表示未通过</returns>
        public static bool CheckTextLength(Control ctrl, int minLen, int maxLen, String ctrlName, String errorMsgKey, ErrorProvider errProvider, ILog logger) {
            // A null control returns false without showing any error.
            bool result = false;

            if (ctrl != null) {
                String value = ctrl.Text;

                // Both bounds are inclusive: with minLen 2 and maxLen 10, lengths 2 through 10
                // pass, while 1 or 11 report an error.
                if (value.Length < minLen || value.Length > maxLen) {
                    // The control name and both bounds are passed as message parameters, in that
                    // order, for the localized text.
                    ShowErrorProvider(ctrl, "CS_VERR_TEXT_LEN", errorMsgKey, errProvider, logger, ctrlName, minLen.ToString(), maxLen.ToString());
                } else {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 对控件内的值是否为空进行检查.
        /// <para>建立日期：2011-7-5</para>
        /// </summary>
        /// <param name="ctrl">指定控件</param>
        /// <param name="ctrlName">控件名称</param>
        /// <param name="errorMsgKey">错误信息</param>
        /// <param name="errProvider">错误效果</param>
        /// <param name="logger">日志记录器</param>
        /// <returns>True表示判断通过，False表示未通过</returns>
        public static bool CheckTextNotBlank(Control ctrl, String ctrlName, String errorMsgKey, ErrorProvider errProvider, ILog logger) {
            // Returns false with no message when the control is null.
            bool result = false;

            if (ctrl != null) {
                // Blank detection is delegated to StringUtil.IsStrNull, the same check
                // FindControlByName uses for its name argument.
                if (StringUtil.IsStrNull(ctrl.Text)) {
                    ShowErrorProvider(ctrl, "CS_VERR_TEXT_BLANK", errorMsgKey, errProvider, logger, ctrlName);
                } else {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 对控件内的数值是否在指定范围内进行检查.
        /// <para>建立日期：2012-1-6</para>
        /// </summary>
        /// <param name="ctrl">指定控件</param>
        /// <param name="ctrlName">控件名称</param>
        /// <param name="errorMsgKey">错误信息</param>
        /// <param name="minNum">允许的最小数</param>
        /// <param name="maxNum">允许的最大数</param>
        /// <param name="errProvider">错误效果</param>
        /// <param name="logger">日志记录器</param>
        /// <returns>True表示判断通过，False表示未通过</returns>
        public static bool CheckTextNumberRange(Control ctrl, String ctrlName, String errorMsgKey, 
                int minNum, int maxNum, ErrorProvider errProvider, ILog logger) {
            // A blank field fails here and already shows its own error, so the range check below
            // is skipped.
            bool result = CheckTextNotBlank(ctrl, ctrlName, errorMsgKey, errProvider, logger);

            if (result && ctrl != null) {
                // Passing -1 as the second argument means that if -1 comes back, a range whose
                // minimum is -1 or lower accepts it.
                int num = StringUtil.ParseInt32(ctrl.Text, -1);

                // Bounds are inclusive: with minNum 1 and maxNum 100, text "150" gives 150 and
                // fails, while "100" passes.
                if (num < minNum || num > maxNum) {
                    result = false;
                    ShowErrorProvider(ctrl, "CS_VERR_TEXT_NUM_RANGE", errorMsgKey, errProvider, logger, ctrlName, minNum.ToString(), maxNum.ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// 对控件内的值与指定的密码确认字符串是否相等.
        /// <para>建立日期：2012-1-6</para>
        /// </summary>
        /// <param name="ctrl">指定控件</param>
        /// <param name="strConfirm">密码确认字符</param>
        /// <param name="ctrlName">控件名称</param>
        /// <param name="errorMsgKey">错误信息</param>
        /// <param name="errProvider">错误效果</param>
        /// <param name="logger">日志记录器</param>
        /// <returns>True表示判断通过，False表示未通过</returns>
        public static bool CheckPasswordConfirm(Control ctrl, String strConfirm, String ctrlName, String errorMsgKey, ErrorProvider errProvider, ILog logger) {
            bool result = false;

            if (ctrl != null) {
                // The comparison is ordinal and case-sensitive via String.Equals; a null
                // strConfirm never matches and reports an error.
                if (!ctrl.Text.Equals(strConfirm)) {
                    ShowErrorProvider(ctrl, "CS_VERR_TEXT_PASSWORD_CONFIRM", errorMsgKey, errProvider, logger, ctrlName);
                } else {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 显示Form验证器的错误提示.
        /// <para>建立日期：2012-1-6</para>
        /// </summary>
        /// <param name="ctrl">指定的控件</param>
        /// <param name="defaultMsgKey">默认消息</param>
        /// <param name="errorMsgKey">错误信息</param>
        /// <param name="errProvider">错误效果</param>
        /// <param name="logger">日志</param>
        /// <param name="keyParams">消息参数</param>
        private static void ShowErrorProvider(Control ctrl, String defaultMsgKey, String errorMsgKey,
                ErrorProvider errProvider, ILog logger, params String[] keyParams) {
            //获得国际化的错误信息或者将英文键直接显示
            String strMessage;
            // A caller-supplied key takes precedence; otherwise the method's built-in default key
            // is used, and the same parameters go to either one.
            if (errorMsgKey == null) {
                strMessage = mI18nUtil.GetString(defaultMsgKey, keyParams);
            } else {
                strMessage = mI18nUtil.GetString(errorMsgKey, keyParams);
            }

            //去除无用串
            strMessage = StringUtil.RemoveHosKey(strMessage);

            // The message is logged before it is shown, so it is recorded even while a modal box
            // is open.
            if (logger != null && logger.IsErrorEnabled) {
                logger.Error(strMessage);
            }

            // Without an ErrorProvider the error falls back to an ownerless modal error box.
            if (errProvider == null) {
                ShowErrorMsgBox(null, strMessage);
            } else {
                // With an ErrorProvider the message is attached to the control as an icon and
                // tooltip, and no dialog appears.
                errProvider.SetError(ctrl, strMessage);
            }

            // Focus always moves to the failing control; ctrl must be non-null here, which every
            // caller checks first.
            ctrl.Focus();
        }

        /// <summary>
        /// Sets a SplitContainer's splitter position while hiding any failure from the caller; a
        /// null container is ignored.
        /// </summary>
        public static void SetSplitDistance(SplitContainer split, int distance) {
            if (split != null) {
                try {
                    // SplitContainer throws when the distance is outside the range its current
                    // size and panel minimums allow, and the empty catch swallows that, so the
                    // call simply has no effect then.
                    split.SplitterDistance = distance;
                } catch (Exception) {
                }
            }
        }

    }
}

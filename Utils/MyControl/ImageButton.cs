/*
 * Turns an image switch into a clickable button with hover, disabled and auto-release images. The
 * constructor hooks mouse handlers to the control itself. Pressing toggles Status, and releasing
 * raises StatusChange. With IsAutoOff set and the state on, releasing also switches it back off
 * and shows the off or hover image. IsDisableButtonOp detaches or reattaches those handlers, and
 * EnabledChanged keeps the disabled image in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Utils.MyControl
{
    public class ImageButton : ImageSwitch
    {
        protected Image mImageOver = null;
        protected Image mImageDisable = null;

        public Image ImageOver
        {
            get { return mImageOver; }
            set { mImageOver = value; }
        }

        public Image ImageDisable
        {
            get { return mImageDisable; }
            set { mImageDisable = value; }
        }

        public event StatusChangeHandler StatusChange;

        /// <summary>
        /// Saved on mouse enter and restored on leave; starts as Arrow for a leave that comes
        /// before any enter.
        /// </summary>
        private Cursor mLastCursor = Cursors.Arrow;
        /// <summary>
        /// 控制是否自动弹起按钮。
        /// 按下后，
        /// 如果设为true，按钮会弹出；
        /// 如果设为false，按钮会按住
        /// </summary>
        private bool mIsAutoOff = false;
        /// <summary>
        /// 自动弹起后的按钮的形状。
        /// 如果设为true，按钮会宣布为Off的形状
        /// 如果设为false，按钮会宣布为Over的形状
        /// </summary>
        private bool mIsRecover = false;
        /// <summary>
        /// 设置是否不接受点击事件
        /// </summary>
        private bool mIsDisableButtonOp = false;
        public bool IsAutoOff
        {
            get { return mIsAutoOff; }
            set { mIsAutoOff = value; }
        }

        public bool IsRecover
        {
            get { return mIsRecover; }
            set { mIsRecover = value; }
        }

        public bool IsDisableButtonOp
        {
            get { return mIsDisableButtonOp; }
            set
            {
                // The early return on an unchanged value stops handlers from being attached twice,
                // since each Add call stacks another subscription.
                if (mIsDisableButtonOp == value)
                {
                    return;
                }
                mIsDisableButtonOp = value;
                if (mIsDisableButtonOp)
                {
                    RemoveEventHandlerToInsideControl(this);
                }
                else
                {
                    AddEventHandlerToInsideControl(this);
                }
            }
        }

        public ImageButton()
        {
            AddEventHandlerToInsideControl(this);
            this.EnabledChanged += new EventHandler(ImageButton_EnabledChanged);
        }

        void ImageButton_EnabledChanged(object sender, EventArgs e)
        {
            EnabledImage = this.Enabled;
        }

        protected virtual void AddEventHandlerToInsideControl(Control subCtrl)
        {
            if (subCtrl == null)
            {
                return;
            }
            subCtrl.MouseEnter += new EventHandler(ImageButton_MouseEnter);
            subCtrl.MouseLeave += new EventHandler(ImageButton_MouseLeave);
            subCtrl.MouseDown += new MouseEventHandler(ImageButton_MouseDown);
            subCtrl.MouseUp += new MouseEventHandler(ImageButton_MouseUp);
        }

        protected virtual void RemoveEventHandlerToInsideControl(Control subCtrl)
        {
            if (subCtrl == null)
            {
                return;
            }
            // Removal with new delegate objects works because delegates compare equal when their
            // target and method match.
            subCtrl.MouseEnter -= new EventHandler(ImageButton_MouseEnter);
            subCtrl.MouseLeave -= new EventHandler(ImageButton_MouseLeave);
            subCtrl.MouseDown -= new MouseEventHandler(ImageButton_MouseDown);
            subCtrl.MouseUp -= new MouseEventHandler(ImageButton_MouseUp);
        }

        private void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            mLastCursor = this.Cursor;
            this.Cursor = Cursors.Hand;

            // Only an off button switches to the hover image; an on button is left as it is here.
            if (!Status
                && mImageOver != null)
            {
                ChangeImage(mImageOver);
            }
        }

        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            ResetImageToNormal();
        }

        public void ResetImageToNormal()
        {
            this.Cursor = mLastCursor;

            // Assigning Status to itself runs the inherited setter again with the unchanged state;
            // this method makes no other image change.
            Status = Status;
        }

        public bool EnabledImage
        {
            get { return this.Enabled; }
            set
            {
                if (value)
                {
                    Status = Status;
                }
                else
                {
                    ChangeImage(mImageDisable);
                }
                // The image is set before Enabled changes, and changing Enabled raises
                // EnabledChanged, which re-enters this setter once with the same value.
                this.Enabled = value;
            }
        }

        private void ImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Each press flips the state, so a button without auto-off alternates between on and
            // off on successive clicks.
            Status = !Status;
        }

        public void FireStatusChange()
        {
            if (StatusChange != null)
            {
                StatusChange(this, this.Status);
            }
        }

        private void ImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Listeners hear the toggled state before any auto release, so an auto-off button
            // reports true and then returns to false without a second StatusChange event.
            FireStatusChange();

            if (!mIsAutoOff)
            {
                //不是自动弹起的则直接返回
                return;
            }
            if (!Status)
            {
                //用户已经松开鼠标,但却没有打开状态,直接返回
                return;
            }

            //设置自动弹起
            Status = false;
            if (Status)
            {
                return;
            }

            Image iconShow;
            // IsRecover picks the off image; otherwise the hover image is shown.
            if (IsRecover)
            {
                iconShow = mImageOff;
            }
            else
            {
                iconShow = mImageOver;
            }
            if (iconShow != null)
            {
                ChangeImage(iconShow);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ImageButton
            // 
            this.Name = "ImageButton";
            this.ResumeLayout(false);

        }
    }
}

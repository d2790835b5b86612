/*
 * Picture box that shows ImageOn or ImageOff depending on Status, and can blink between them. A
 * thread-pool timer ticks every BLANK_TIME ms, and each tick is posted to the UI thread, where it
 * flips only the shown image and leaves Status alone. The blinking ends after a set time, or only
 * through StopBlank when it is unlimited. When it ends, the timer is disposed and Status is set to
 * the chosen stop state.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;


namespace Utils.MyControl
{
    public class ImageSwitch : PictureBox
    {
        // This constant is the time, in ms, between two blinks of the image.
        const int BLANK_TIME = 500;
        private System.ComponentModel.IContainer components;

        /**<闪烁时间*/
        int mBlankTime;
        /**<停止闪烁时状态*/
        Boolean mStopBlankStatus;
        /**<闪烁状态*/
        Boolean mBlankStatus;
        /**<定时器委托*/
        TimerCallback timerDelegate;
        /**<定时器*/
        System.Threading.Timer mBlankTimer;
        /**<当前使用的图片*/
        protected Image mCurrentImg;
        /**<不间断闪烁*/
        Boolean mIsUnlimitedBlank;

        DrawImageModes mDrawImageMode;
        protected Image mImageOn;
        protected Image mImageOff;

        Boolean mStatus;


        /// <summary>
        /// release using resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is disposed here so it stops calling back into a disposed control.
            if (disposing && mBlankTimer != null)
            {
                mBlankTimer.Dispose();
                mBlankTimer = null;
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            // ImageSwitch
            this.SuspendLayout();
            this.Name = "ImageSwitch";
            this.ResumeLayout(false);

        }

        /**<画图方式，当是按钮时需要专门修改除了背景图片外的其它图片*/
        public DrawImageModes DrawImageMode
        {
            get { return mDrawImageMode; }
            set
            {
                mDrawImageMode = value;
            }
        }
        public Image ImageOn
        {
            get { return mImageOn; }
            set 
            {
                mImageOn = value;
                // Assigning Status to itself shows the new image at once, if the current state
                // uses it.
                Status = Status;
            }
        }
        public Image ImageOff
        {
            get { return mImageOff; }
            set 
            {
                mImageOff = value;
                Status = Status;
            }
        }
        public Boolean Status
        {
            get { return mStatus; }
            set { SetStatus(value, false); }
        }
        /**<设置状态*/
        private void SetStatus(Boolean status, Boolean isOnlyImage)
        {
            // When isOnlyImage is true, as during blinking, only the shown image flips and Status
            // keeps its value.
            if (!isOnlyImage)
            {
                mStatus = status;
            }

            if (status) /** 开 */
            {
                if (mImageOn != null)
                {
                    ChangeImage(mImageOn);
                }
            }
            else
            {
                if (mImageOff != null)
                {
                    ChangeImage(mImageOff);
                }
            }
        }
        /**<根据具体需要次序改变*/
        protected Image ResizeSourceImage(Image origImg)
        {
            Image destImg = origImg;
            if (origImg != null)
            {
                // Scales to the control's height and keeps the aspect ratio, with integer
                // division. For example, a 200x100 image in a control 50 high becomes 100x50. A
                // null image is returned as it is. Otherwise a new bitmap is returned.
                Int32 destWidth = this.Height * origImg.Width / origImg.Height;
                Int32 destHeigth = this.Height;
                Image destImg2 = new Bitmap(destWidth, destHeigth);
                Graphics g = Graphics.FromImage(destImg2);
                g.DrawImage(origImg, new Rectangle(0, 0, destWidth, destHeigth), new Rectangle(0, 0, origImg.Width, origImg.Height), GraphicsUnit.Pixel);
                g.Dispose();
                destImg = destImg2;
            }
            return destImg;
        }

        public ImageSwitch()
        {
            InitializeComponent();
            /*定时器*/
            timerDelegate= new TimerCallback(CheckStatus);
        }
        /**<开始闪烁
         * 输入：闪烁时间（ms）
         * stopStatus:停止闪烁时的状态*/
        public void StartBlank(Int32 blankTime,Boolean stopStatus)
        {  
            mStopBlankStatus = stopStatus;
            // A negative time means the blinking runs until StopBlank is called.
            mIsUnlimitedBlank=blankTime<0?true:false;
            mBlankTime = blankTime;
            // Blinking starts from the current Status.
            mBlankStatus = mStatus;
            // When a timer already runs, only the settings change and the tick rate stays the
            // same.
            if (mBlankTimer == null)
            {
                mBlankTimer = new System.Threading.Timer(timerDelegate);
                // The callback runs on a thread-pool thread; once the control has a handle it
                // passes the tick on to the UI thread.
                mBlankTimer.Change(BLANK_TIME, BLANK_TIME);
            }
        }
        public void StopBlank()
        {
            mIsUnlimitedBlank = false;
            mBlankTime = -1;
            // The exchange lets only one caller get and dispose the timer, whether that is a tick
            // or an outside call.
            System.Threading.Timer blankTimer = Interlocked.Exchange(ref mBlankTimer, null);
            if (blankTimer != null)
            {
                blankTimer.Dispose();
            }
            
            // Sets the stop state as both Status and image, which undoes the image-only flips.
            Status = mStopBlankStatus;
        }
        /**<检查状态*/
        private void CheckStatus(Object stateInfo)
        {
            if (InvokeRequired)
            {
                // Posts this same method to the UI thread, where InvokeRequired is false.
                BeginInvoke(timerDelegate, new Object[] { stateInfo });
                return;
            }
            if (mIsUnlimitedBlank)
            {
                mBlankStatus = mBlankStatus ? false : true;
                SetStatus(mBlankStatus, true);
            }
            else
            {
                // Example: with 2000 ms, ticks leave 1500, 1000 and 500 and flip the image three
                // times, and the fourth tick reaches 0 and stops.
                mBlankTime -= BLANK_TIME;
                if (mBlankTime <= 0)
                {
                    StopBlank();
                }
                else
                {
                    mBlankStatus = mBlankStatus ? false : true;
                    SetStatus(mBlankStatus, true);
                }
            }
        }
        /**<改变图片*/
        protected void ChangeImage(Image newImage)
        {
            // Background mode changes BackgroundImage. Any other mode changes Image.
            if (mDrawImageMode ==DrawImageModes.Background)
            {
                BackgroundImage = newImage;
            }
            else
            {
                Image = newImage;
            }
        }
    }

}

/*
 * Tests the image switch controls. Status picks the on or off image, and DrawImageMode decides
 * whether it goes to Image or BackgroundImage. A simulated click on an ImageButton toggles Status
 * and raises StatusChange, and IsAutoOff, IsDisableButtonOp and EnabledImage each change that.
 * StartBlank alternates the images from another thread, has the changes run on the thread that
 * owns the handle, and stops on Dispose. Images are compared by identity, and the blanking tests
 * poll with time limits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Utils.MyControl;
using Xunit;

namespace Tests
{
    public class ImageButtonTests
    {
        /// <summary>
        /// Four separate 1×1 bitmaps; only identity matters, since the tests use Assert.Same to
        /// check which instance is shown.
        /// </summary>
        readonly Image on = new Bitmap(1, 1), off = new Bitmap(1, 1), over = new Bitmap(1, 1), disable = new Bitmap(1, 1);

        class PressButton : ImageButton
        {
            public void Press()
            {
                // Left button, one click at 0,0; a mouse-down followed by a mouse-up is what the
                // control handles as a press.
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                OnMouseDown(e);
                OnMouseUp(e);
            }
        }

        PressButton NewButton()
        {
            return new PressButton { ImageOn = on, ImageOff = off, ImageOver = over, ImageDisable = disable };
        }

        /// <summary>
        /// Polls every 10 ms for up to 5 s, then asserts once more, so a timeout fails the test
        /// instead of hanging it.
        /// </summary>
        static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        [Fact]
        public void StatusShowsTheImageOfItsState()
        {
            using (ImageSwitch image = new ImageSwitch { ImageOn = on, ImageOff = off })
            {
                image.Status = true;
                Assert.Same(on, image.Image);
                image.Status = false;
                Assert.Same(off, image.Image);

                // Image keeps the off image from the step before, so Background mode is expected
                // to write only BackgroundImage.
                image.DrawImageMode = DrawImageModes.Background;
                image.Status = true;
                Assert.Same(on, image.BackgroundImage);
                Assert.Same(off, image.Image);
            }
        }

        [Fact]
        public void PressingTheButtonTogglesAndReportsTheNewStatus()
        {
            using (PressButton button = NewButton())
            {
                bool? reported = null;
                button.StatusChange += (sender, status) => reported = status;

                button.Press();
                Assert.True(button.Status);
                Assert.Equal(true, reported);
                Assert.Same(on, button.Image);

                // With IsAutoOff the press still reports true, but Status falls back to false and
                // the over image shows.
                button.IsAutoOff = true;
                button.Status = false;
                reported = null;
                button.Press();
                Assert.Equal(true, reported);
                Assert.False(button.Status);
                Assert.Same(over, button.Image);

                // IsDisableButtonOp makes a press do nothing: no StatusChange is raised and Status
                // does not change.
                button.IsDisableButtonOp = true;
                reported = null;
                button.Press();
                Assert.Null(reported);
                Assert.False(button.Status);

                button.EnabledImage = false;
                Assert.Same(disable, button.Image);
                Assert.False(button.Enabled);
            }
        }

        [Fact]
        public void BlankingTogglesTheImageThenStopsAtTheGivenStatus()
        {
            using (ImageSwitch image = new ImageSwitch { ImageOn = on, ImageOff = off })
            {
                // The waits expect the on image while Status is still false, then the off image,
                // and finally Status true with the on image shown.
                image.StartBlank(1200, true);

                WaitUntil(() => image.Image == on && !image.Status);
                WaitUntil(() => image.Image == off);
                WaitUntil(() => image.Status);
                Assert.Same(on, image.Image);
            }
        }

        [Fact]
        public void BlankingChangesTheImageOnTheThreadThatOwnsTheHandle()
        {
            using (Form form = new Form())
            using (ImageSwitch image = new ImageSwitch { DrawImageMode = DrawImageModes.Background, ImageOn = on, ImageOff = off })
            {
                form.Controls.Add(image);
                // Reading Handle creates the window handle, which gives the control an owning
                // thread for the blanking changes to be moved onto.
                Assert.NotEqual(IntPtr.Zero, image.Handle);
                List<int> threads = new List<int>();
                image.BackgroundImageChanged += (sender, e) => { lock (threads) threads.Add(Thread.CurrentThread.ManagedThreadId); };

                image.StartBlank(-1, false);
                Stopwatch watch = Stopwatch.StartNew();
                while (threads.Count < 2 && watch.ElapsedMilliseconds < 5000)
                {
                    // Pumps queued messages, so updates the blanking posts to this thread can run
                    // while the loop waits.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                image.StopBlank();

                Assert.True(threads.Count >= 2);
                Assert.All(threads, id => Assert.Equal(Thread.CurrentThread.ManagedThreadId, id));
            }
        }

        [Fact]
        public void DisposingTheControlStopsItsBlanking()
        {
            ImageSwitch image = new ImageSwitch { DrawImageMode = DrawImageModes.Background, ImageOn = on, ImageOff = off };
            int changes = 0;
            image.BackgroundImageChanged += (sender, e) => Interlocked.Increment(ref changes);
            image.StartBlank(-1, false);
            WaitUntil(() => changes > 0);

            image.Dispose();
            // Counted right after Dispose; 1200 ms later the count must not have moved.
            int changesAtDispose = changes;
            Thread.Sleep(1200);
            Assert.Equal(changesAtDispose, changes);
        }
    }
}

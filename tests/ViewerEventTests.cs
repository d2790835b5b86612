/*
 * Checks that AxViewerCtrlActiveXEventMulticaster, called through the event interface, raises the
 * wrapper's .NET events with the wrapper as sender and the call's arguments in the event object.
 */
using AxVIEWERCTRLAXLib;
using VIEWERCTRLAXLib;
using Xunit;

// WinForms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ViewerEventTests
    {
        [Fact]
        public void ViewerEventsReachTheHandlersWithTheControlAsSender()
        {
            using (AxViewerCtrlActiveX viewer = new AxViewerCtrlActiveX())
            {
                object moveSender = null;
                _IViewerCtrlActiveXEvents_OnMouseMoveEvent move = null;
                _IViewerCtrlActiveXEvents_OnPlayFileFinishEvent finish = null;
                viewer.OnMouseMove += (sender, e) => { moveSender = sender; move = e; };
                viewer.OnPlayFileFinish += (sender, e) => finish = e;

                // The native viewer calls the sink through the event interface.
                _IViewerCtrlActiveXEvents sink = new AxViewerCtrlActiveXEventMulticaster(viewer);
                sink.OnMouseMove(10, 20, 1, 8);
                sink.OnPlayFileFinish(1);
                // No handler is attached for this event; the call is still expected to complete
                // without throwing.
                sink.OnStatusChange(3);

                Assert.Same(viewer, moveSender);
                // The arguments arrive in order as x, y, button and ctrlKey.
                Assert.Equal(new[] { 10, 20, 1, 8 }, new[] { move.x, move.y, move.button, move.ctrlKey });
                Assert.Equal(1, finish.isEnd);
            }
        }
    }
}

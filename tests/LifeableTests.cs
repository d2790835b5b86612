/*
 * Checks Lifeable's checker timer. A subclass makes the timer fire every 20 ms and counts
 * CheckLifeTime calls, so the tests can see ReleaseTimer stop one instance while another keeps
 * running and ReleaseAllTimer stop the rest. It also checks that an unreferenced Lifeable can be
 * collected.
 */
using System;
using System.Threading;
using Utils.Collection;
using Xunit;

namespace Tests
{
    public class LifeableTests
    {
        class Counter : Lifeable
        {
            public int Calls;

            public Counter()
            {
                mCheckerLifeTimer.Change(20, 20);
            }

            protected override void CheckLifeTime(object state)
            {
                Interlocked.Increment(ref Calls);
            }
        }

        static void AssertStopped(Counter counter)
        {
            // The first sleep lets a callback already under way finish before the count is taken.
            Thread.Sleep(100);
            int calls = counter.Calls;
            Thread.Sleep(200);
            Assert.Equal(calls, counter.Calls);
        }

        [Fact]
        public void TheTimerChecksTheLifeTimeUntilItIsReleased()
        {
            Counter one = new Counter(), two = new Counter();
            Assert.True(SpinWait.SpinUntil(() => one.Calls > 1 && two.Calls > 1, 5000));

            one.ReleaseTimer();
            AssertStopped(one);
            int twoCalls = two.Calls;
            Assert.True(SpinWait.SpinUntil(() => two.Calls > twoCalls, 5000));

            Lifeable.ReleaseAllTimer();
            AssertStopped(two);
        }

        [Fact]
        public void AnObjectNoLongerReferencedIsCollected()
        {
            WeakReference dropped = null;
            // Created on another thread so that no local of this method keeps the object
            // reachable.
            Thread thread = new Thread(() => dropped = new WeakReference(new Lifeable()));
            thread.Start();
            thread.Join();

            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(dropped.IsAlive);
        }
    }
}

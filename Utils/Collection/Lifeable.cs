/*
 * Base class that arms a one-shot check, firing after DEFAULT_CHECK_INTERVAL ms, for each instance
 * and calls the overridable CheckLifeTime when it fires. Every timer is also kept in a shared
 * static list, so ReleaseTimer, the finalizer or ReleaseAllTimer can stop and dispose it under one
 * lock.
 */
namespace Utils.Collection
{
using System;
using System.Threading;
using System.Collections.Generic;

public class Lifeable
{
    public const int DEFAULT_CHECK_INTERVAL = 20000;
    
    protected System.Threading.Timer mCheckerLifeTimer;
    protected int mCheckInterval;
    private static IList<System.Threading.Timer> gTimerList = new List<System.Threading.Timer>();    

    public Lifeable()
    {
        // The timer holds this object only weakly, so that the list of timers does not keep it
        // alive and the finalizer can release the timer.
        WeakReference self = new WeakReference(this);
        mCheckerLifeTimer = new System.Threading.Timer(state =>
        {
            Lifeable lifeable = (Lifeable)self.Target;
            if (lifeable != null)
            {
                lifeable.CheckLifeTime(state);
            }
        });
        mCheckInterval = DEFAULT_CHECK_INTERVAL;
        // A period of 0 makes the timer fire only once, after mCheckInterval ms.
        mCheckerLifeTimer.Change(mCheckInterval, 0);
        lock (gTimerList)
        {
            gTimerList.Add(mCheckerLifeTimer);
        }
    }
    
    ~Lifeable()
    {
        ReleaseTimer();
    }

    protected virtual void CheckLifeTime(object state)
    {

    }
    
    public void ReleaseTimer()
    {
        lock (gTimerList)
        {
            // A timer missing from the list was already released, so a second call, such as the
            // finalizer after an explicit release, does nothing.
            int reqIndex = gTimerList.IndexOf(mCheckerLifeTimer);
            if (reqIndex >= 0)
            {
                mCheckerLifeTimer.Change(Timeout.Infinite, 0);
                mCheckerLifeTimer.Dispose();
                gTimerList.RemoveAt(reqIndex);
            }
        }
    }

    public static void ReleaseAllTimer()
    {
        lock (gTimerList)
        {
            foreach (System.Threading.Timer timer in gTimerList) 
            {
               timer.Change(Timeout.Infinite, 0);
               timer.Dispose();
            }
            // After this, each instance's ReleaseTimer finds no entry and does nothing.
            gTimerList.Clear();
        }
    }
}
}

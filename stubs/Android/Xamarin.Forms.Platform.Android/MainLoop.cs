// Stands in for Android's main looper: one queue of work, run by whichever thread pumps it (see Forms.Pump/RunLoop).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    internal sealed class MainLoop : SynchronizationContext
    {
        internal static readonly MainLoop Instance = new MainLoop();

        private readonly List<(DateTime Due, long Seq, Action Work)> _queue = new List<(DateTime, long, Action)>();
        private readonly AutoResetEvent _posted = new AutoResetEvent(false);
        private static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(50);
        private long _seq;

        /// <summary>
        /// The main thread: the one that last initialised Forms or pumped the loop.
        /// </summary>
        internal Thread Thread { get; set; }

        internal bool IsMainThread => Thread.CurrentThread == Thread;

        /// <summary>
        /// When the loop last ran some work.
        /// </summary>
        internal DateTime LastWork { get; private set; } = DateTime.UtcNow;

        public override void Post(SendOrPostCallback d, object state)
        {
            Post(() => d(state), TimeSpan.Zero);
        }

        internal void Post(Action work, TimeSpan delay)
        {
            lock (_queue)
                _queue.Add((DateTime.UtcNow + delay, _seq++, work));
            _posted.Set();
        }

        internal void Remove(Action work)
        {
            lock (_queue)
                _queue.RemoveAll(item => item.Work == work);
        }

        /// <summary>
        /// Makes the work due within the given time due now, as if that time had passed.
        /// </summary>
        internal void Elapse(TimeSpan time)
        {
            lock (_queue)
            {
                var now = DateTime.UtcNow;
                for (var i = 0; i < _queue.Count; i++)
                {
                    if (_queue[i].Due <= now + time)
                        _queue[i] = (now, _queue[i].Seq, _queue[i].Work);
                }
            }
            _posted.Set();
        }

        /// <summary>
        /// Runs the work that is due, including work it posts without delay, until none is due.
        /// An exception from the work ends the pump, as it would crash the app.
        /// </summary>
        internal int Pump()
        {
            Thread = Thread.CurrentThread;
            var previous = Current;
            SetSynchronizationContext(this);
            var count = 0;
            try
            {
                Action work;
                while ((work = TakeDue()) != null)
                {
                    work();
                    count++;
                    LastWork = DateTime.UtcNow;
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
            return count;
        }

        /// <summary>
        /// Pumps, and waits for posted or timed work between pumps, until the condition holds or the timeout
        /// (Timeout.InfiniteTimeSpan: none) passes. The condition is checked at least every 50 ms.
        /// </summary>
        internal bool Run(Func<bool> until, TimeSpan timeout)
        {
            var end = timeout == Timeout.InfiniteTimeSpan ? DateTime.MaxValue : DateTime.UtcNow + timeout;
            while (true)
            {
                Pump();
                if (until())
                    return true;
                var left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                    return false;
                _posted.WaitOne(Min(left, NextDue() - DateTime.UtcNow));
            }
        }

        private Action TakeDue()
        {
            lock (_queue)
            {
                var index = -1;
                for (var i = 0; i < _queue.Count; i++)
                {
                    if (_queue[i].Due <= DateTime.UtcNow && (index < 0 || _queue[i].Due < _queue[index].Due
                        || (_queue[i].Due == _queue[index].Due && _queue[i].Seq < _queue[index].Seq)))
                        index = i;
                }
                if (index < 0)
                    return null;
                var work = _queue[index].Work;
                _queue.RemoveAt(index);
                return work;
            }
        }

        private DateTime NextDue()
        {
            lock (_queue)
            {
                var next = DateTime.MaxValue;
                foreach (var item in _queue)
                {
                    if (item.Due < next)
                        next = item.Due;
                }
                return next;
            }
        }

        private static TimeSpan Min(TimeSpan a, TimeSpan b)
        {
            var min = a < b ? a : b;
            return min < TimeSpan.Zero ? TimeSpan.Zero : min > PollInterval ? PollInterval : min;
        }
    }
}

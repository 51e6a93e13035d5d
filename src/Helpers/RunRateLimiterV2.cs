/*
 * Throttles calls so that at most one runs per Delay milliseconds. Calls that arrive sooner are
 * dropped, not queued. Both overloads share one lock and one timestamp, so a call through either
 * one throttles the other.
 */
using System;

namespace LayoutIndicator.Helpers
{
    public class RunRateLimiterV2
    {
        private readonly object _locker = new object();
        private DateTime _lastRun = DateTime.MinValue;
        public uint Delay { get; set; } = 150;

        public void Run(Action action)
        {
            lock (_locker)
            {
                var now = DateTime.Now;

                if ((now - _lastRun).TotalMilliseconds < Delay)
                    return;

                // The timestamp is taken before the action runs. The action also runs inside the
                // lock, so concurrent callers wait until it finishes and are then usually dropped.
                _lastRun = now;
                action();
            }
        }

        public int Run(Func<int> func)
        {
            lock (_locker)
            {
                var now = DateTime.Now;

                // A dropped call returns -1 without invoking func.
                if ((now - _lastRun).TotalMilliseconds < Delay)
                    return -1;

                _lastRun = now;
                return func();
            }
        }
    }
}

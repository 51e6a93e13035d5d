/*
 * Runs an action once after a delay, or repeatedly until it returns true. The mode is chosen by
 * UseMultithreaded. In the default multithreaded mode, each scheduled action gets its own
 * thread-pool task and the internal list stays empty. Otherwise, actions are stored as
 * ScheduledTask objects and advanced by Tick. startMainLoop drives Tick from a Windows Forms timer
 * using the real elapsed time measured by a Stopwatch, so the actions run on that timer's thread.
 * Tasks already in the list run only while UseMultithreaded is false, because Tick returns at once
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LayoutIndicator.Helpers
{
    public class TaskScheduler
    {
        public bool UseMultithreaded { get; set; } = true;
        private readonly List<ScheduledTask> _tasks = new List<ScheduledTask>();
        private readonly object _lock = new object();

        /// <summary>
        /// Counts only tasks queued in single-threaded mode; pooled tasks are never listed.
        /// </summary>
        public int TaskSize
        {
            get
            {
                lock (_lock)
                {
                    return _tasks.Count;
                }
            }
        }

        public void Schedule(Action action)
        {
            Schedule(action, 0);
        }

        public void Schedule(Action action, int delayMilliseconds)
        {
            if (UseMultithreaded)
            {
                if (delayMilliseconds == 0)
                {
                    Task.Run(action);
                } 
                else
                {
                // Neither branch blocks the caller. An exception thrown by the action stays in a
                // task that nothing observes.
                Task.Delay(delayMilliseconds).ContinueWith(_ => action());
                }
                return;
            }
            lock (_lock)
            {
                // Even a delay of 0 waits for the next Tick.
                _tasks.Add(new OneShotTask(action, TimeSpan.FromMilliseconds(delayMilliseconds)));
            }
        }

        public void ScheduleRepeating(Func<bool> action, int intervalMilliseconds)
        {
            if (UseMultithreaded)
            {
                Task.Run(async () =>
                {
                    // The wait comes before the first call, so the action first runs one interval
                    // after scheduling and stops as soon as it returns true.
                    do
                    {
                        await Task.Delay(intervalMilliseconds);

                    } while (!action());
                });
                return;
            }

            lock (_lock)
            {
                _tasks.Add(new RepeatingTask(action, intervalMilliseconds));
            }
        }

        public void ScheduleRepeating(Func<bool> action, Func<int> intervalProvider)
        {
            if (UseMultithreaded)
            {
                Task.Run(async () =>
                {
                    do
                    {
                        // The provider is asked before each wait, so a changed interval applies
                        // from the next round.
                        await Task.Delay(intervalProvider());

                    } while (!action());
                });
                return;
            }

            lock (_lock)
            {
                _tasks.Add(new RepeatingDynamicIntervalTask(action, intervalProvider));
            }
        }

        public void Tick(TimeSpan elapsed)
        {
            if (UseMultithreaded)
            {
                return;
            }

            lock (_lock)
            {
                // Walks backwards so that RemoveAt does not shift tasks still to be visited.
                // Actions run with the lock held. An action that schedules another task re-enters
                // the lock on the same thread, which Monitor allows, and the new task is appended
                // past the current index, so it first ticks on the next call.
                for (int i = _tasks.Count - 1; i >= 0; i--)
                {
                    if (_tasks[i].Tick(elapsed))
                    {
                        _tasks.RemoveAt(i);
                    }
                }
            }
        }

        public void startMainLoop()
        {
            if (UseMultithreaded)
            {
                return;
            }

            // Interval 1 asks for ticks as fast as the timer allows. The measured delta, not the
            // interval, advances the tasks, so late ticks still move delays forward by the true
            // time.
            var timer = new Timer { Interval = 1 };
            var sw = Stopwatch.StartNew();
            var last = sw.Elapsed;

            timer.Tick += (s, e) =>
            {
                var now = sw.Elapsed;
                var delta = now - last;
                last = now;
                Tick(delta);
            };

            timer.Start();
        }

        private abstract class ScheduledTask
        {
            public abstract bool Tick(TimeSpan elapsed); // returns true if done
        }

        private class OneShotTask : ScheduledTask
        {
            private readonly Action _action;
            private readonly TimeSpan _delay;
            private bool _executed = false;
            private TimeSpan _elapsed = TimeSpan.Zero;

            public OneShotTask(Action action, TimeSpan delay)
            {
                _action = action;
                _delay = delay;
            }

            public override bool Tick(TimeSpan delta)
            {
                // A task that has already run reports itself done again.
                if (_executed) return true;

                _elapsed += delta;
                // For example, a 100 ms delay with 16 ms ticks fires on the seventh tick, at 112
                // ms.
                if (_elapsed >= _delay)
                {
                    _executed = true;
                    _action();
                    return true;
                }

                return false;
            }
        }

        private class RepeatingTask : ScheduledTask
        {
            private readonly Func<bool> _actionShouldStop;
            private readonly int _interval;
            private TimeSpan _accumulated = TimeSpan.Zero;

            public RepeatingTask(Func<bool> action, int interval)
            {
                _actionShouldStop = action;
                _interval = interval;
            }

            public override bool Tick(TimeSpan elapsed)
            {
                _accumulated += elapsed;
                if (_accumulated >= TimeSpan.FromMilliseconds(_interval))
                {
                    // Subtracting keeps the overshoot, and each Tick runs the action at most once.
                    // With a 50 ms interval, a 120 ms tick runs the action and leaves 70 ms, so
                    // the next 1 ms tick runs it again and leaves 21 ms.
                    _accumulated -= TimeSpan.FromMilliseconds(_interval);
                    return _actionShouldStop();
                }

                return false;
            }
        }

        private class RepeatingDynamicIntervalTask : ScheduledTask
        {
            private readonly Func<bool> _actionShouldStop;
            private readonly Func<int> _intervalProvider;
            private TimeSpan _accumulated = TimeSpan.Zero;

            public RepeatingDynamicIntervalTask(Func<bool> action, Func<int> intervalProvider)
            {
                _actionShouldStop = action;
                _intervalProvider = intervalProvider;
            }

            public override bool Tick(TimeSpan elapsed)
            {
                _accumulated += elapsed;
                // The provider is called on every Tick, not only when the action runs.
                var interval = TimeSpan.FromMilliseconds(_intervalProvider());

                if (_accumulated >= interval)
                {
                    _accumulated -= interval;
                    return _actionShouldStop();
                }

                return false;
            }
        }
    }
}

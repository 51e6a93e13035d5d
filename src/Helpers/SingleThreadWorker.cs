/*
 * Runs string-returning tasks on one dedicated background STA thread and blocks the caller until
 * the result is ready. The static constructor starts the thread once. Run then hands over a task
 * through the shared _task field and signals taskReady. The thread runs the task, stores _result
 * and signals taskDone, which releases Run to read the result. Because the hand-off uses these
 * shared static fields, each Run must wait for its own taskDone before the next task is stored.
 */
using LayoutIndicator.App_Code.Forms;
using System;
using System.Threading;

namespace LayoutIndicator.Helpers
{
    public class SingleThreadWorker
    {
        private static readonly Thread staThread;
        private static readonly AutoResetEvent taskReady = new AutoResetEvent(false);
        private static readonly AutoResetEvent taskDone = new AutoResetEvent(false);
        private static Func<string> _task;
        private static string _result;

        static SingleThreadWorker()
        {
            staThread = new Thread(() =>
            {
                    while (true)
                    {
                        taskReady.WaitOne();
                        if (_task != null)
                        {
                            try
                            {
                                _result = _task();
                            }
                            catch
                            {
                                // An exception thrown by the task is swallowed and becomes null,
                                // which Run reports as an empty string.
                                _result = null;
                            }
                            _task = null;
                        }
                        // Signalled even when _task is null, so a waiting Run never blocks for
                        // ever.
                        taskDone.Set();
                    }
            });

            // The apartment state can only be set before Start. IsBackground lets the process exit
            // while this thread is still waiting.
            staThread.SetApartmentState(ApartmentState.STA);
            staThread.IsBackground = true;
            staThread.Start();
        }

        public static string Run(Func<string> task)
        {
            _task = task;
            taskReady.Set();
            taskDone.WaitOne();
            return _result ?? "";
        }

    }
}

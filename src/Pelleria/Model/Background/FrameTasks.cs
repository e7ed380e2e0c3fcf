/*
 * Runs actions on the caller's frame loop instead of on threads. Each task holds a due time
 * measured on one shared stopwatch, Update runs those whose time has come, and finished tasks are
 * then dropped. One-shot tasks finish at their single run, while polling tasks move their due time
 * one interval past the run and continue until cancelled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Wellelor.Pelleria.Model.Background
{
    /// <summary>
    /// Runs its tasks from Update, which the app calls once a frame. A task added while a frame
    /// runs waits for the next frame.
    /// </summary>
    public class FrameTasks : ITasks
    {
        private readonly List<FrameTask> tasks = new List<FrameTask>();
        private readonly Stopwatch clock = Stopwatch.StartNew();

        public void Run(Action task)
        {
            Add(0, false, task);
        }

        public IScheduledTask Schedule(int millisFromNow, Action task)
        {
            return Add(millisFromNow, false, task);
        }

        public IPollingTask Poll(int intervallMillis, Action task)
        {
            return Add(intervallMillis, true, task);
        }

        public void Destroy()
        {
            foreach (FrameTask task in tasks)
            {
                task.Cancel();
            }
            tasks.Clear();
        }

        public void Update()
        {
            long now = clock.ElapsedMilliseconds;
            // The copy lets actions add or cancel tasks during the loop without breaking the
            // enumeration.
            foreach (FrameTask task in tasks.ToArray())
            {
                task.RunIfDue(now);
            }
            // Removal comes after all runs, so a task cancelled by an action in this frame is
            // dropped too.
            tasks.RemoveAll(task => task.Finished);
        }

        private FrameTask Add(int millis, bool repeat, Action action)
        {
            FrameTask task = new FrameTask(clock.ElapsedMilliseconds + millis, millis, repeat, action);
            tasks.Add(task);
            return task;
        }

        private class FrameTask : IScheduledTask, IPollingTask
        {
            private readonly bool repeat;
            private readonly Action action;
            private long due;

            public FrameTask(long due, int interval, bool repeat, Action action)
            {
                this.due = due;
                Interval = interval;
                this.repeat = repeat;
                this.action = action;
            }

            /// <summary>
            /// A changed Interval affects only the due time set at the next run.
            /// </summary>
            public int Interval { get; set; }

            public bool Finished { get; private set; }

            public void Cancel()
            {
                Finished = true;
            }

            public void RunIfDue(long now)
            {
                if (Finished || now < due)
                    return;
                // The next due time counts from the run, not the old due time; for example, with
                // an interval of 100, a task due at 1000 that runs at 1030 is next due at 1130.
                if (repeat)
                    due = now + Interval;
                else
                    Finished = true;
                // A one-shot task is marked finished before its action runs, so it stays finished
                // even if the action throws.
                action();
            }
        }
    }
}

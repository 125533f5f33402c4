// Part of the device that stands in for the phone: the UI thread (Android's main looper). Work is
// posted to one thread that runs it in order; awaits on that thread come back to it through its
// SynchronizationContext. The device counts what is still under way (queued and delayed work,
// async void methods begun on the thread, intent service work) to know when the UI has settled.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Device
{
    internal sealed class Looper : SynchronizationContext
    {
        readonly object gate = new object();
        readonly List<KeyValuePair<long, Action>> queue = new List<KeyValuePair<long, Action>>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Thread thread;
        readonly Action<Exception> onCrash;
        readonly List<Exception> pendingErrors = new List<Exception>();
        int running;
        int operations;
        int work;
        bool quit;

        internal Looper(Action<Exception> onCrash)
        {
            this.onCrash = onCrash;
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        internal bool IsUiThread
        {
            get { return Thread.CurrentThread == thread; }
        }

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (gate)
            {
                // Ordered by due time, then by order of posting.
                long due = clock.ElapsedMilliseconds + Math.Max(0, delayMillis);
                int i = queue.Count;
                while (i > 0 && queue[i - 1].Key > due)
                    i--;
                queue.Insert(i, new KeyValuePair<long, Action>(due, action));
                Monitor.PulseAll(gate);
            }
        }

        internal void RunOnUiThread(Action action)
        {
            if (IsUiThread)
                action();
            else
                Post(action);
        }

        // Runs the function on the UI thread and waits for its result (at most the timeout, when
        // one is given: a UI thread held longer is an app not responding).
        internal T Invoke<T>(Func<T> func, int timeoutMillis = -1)
        {
            if (IsUiThread)
                return func();
            if (quit)
                throw new InvalidOperationException("the device is stopped");
            T result = default(T);
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            });
            long deadline = clock.ElapsedMilliseconds + timeoutMillis;
            while (!done.Wait(100))
            {
                if (quit)
                    throw new InvalidOperationException("the device is stopped");
                if (timeoutMillis >= 0 && clock.ElapsedMilliseconds > deadline)
                    throw new TimeoutException();
            }
            error?.Throw();
            return result;
        }

        // Drops the queued work; returns the exceptions of failed async methods still queued.
        internal List<Exception> Clear()
        {
            lock (gate)
            {
                queue.Clear();
                operations = 0;
                var errors = new List<Exception>(pendingErrors);
                pendingErrors.Clear();
                Monitor.PulseAll(gate);
                return errors;
            }
        }

        internal void Quit()
        {
            lock (gate)
            {
                quit = true;
                queue.Clear();
                Monitor.PulseAll(gate);
            }
        }

        internal void BeginWork()
        {
            lock (gate)
                work++;
        }

        internal void EndWork()
        {
            lock (gate)
            {
                work--;
                Monitor.PulseAll(gate);
            }
        }

        // An async void method that failed posts its exception here to be thrown on this thread.
        public override void Post(SendOrPostCallback d, object state)
        {
            var error = state as ExceptionDispatchInfo;
            if (error != null)
                lock (gate)
                    pendingErrors.Add(error.SourceException);
            Post(() =>
            {
                if (error != null)
                    lock (gate)
                        pendingErrors.Remove(error.SourceException);
                d(state);
            });
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            Invoke<object>(() =>
            {
                d(state);
                return null;
            });
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        public override void OperationStarted()
        {
            lock (gate)
                operations++;
        }

        public override void OperationCompleted()
        {
            lock (gate)
            {
                if (operations > 0)
                    operations--;
                Monitor.PulseAll(gate);
            }
        }

        // Waits until nothing is queued, running or under way, or the bound has passed.
        internal bool Settle(int boundMillis)
        {
            long deadline = clock.ElapsedMilliseconds + boundMillis;
            lock (gate)
            {
                while (true)
                {
                    if (quit || (queue.Count == 0 && running == 0 && operations == 0 && work == 0))
                        return true;
                    long left = deadline - clock.ElapsedMilliseconds;
                    if (left <= 0)
                        return false;
                    Monitor.Wait(gate, (int)Math.Min(left, 50));
                }
            }
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action next;
                lock (gate)
                {
                    while (true)
                    {
                        if (quit)
                            return;
                        if (queue.Count > 0)
                        {
                            long wait = queue[0].Key - clock.ElapsedMilliseconds;
                            if (wait <= 0)
                                break;
                            Monitor.Wait(gate, (int)Math.Min(wait, int.MaxValue));
                        }
                        else
                            Monitor.Wait(gate);
                    }
                    next = queue[0].Value;
                    queue.RemoveAt(0);
                    running++;
                }
                try
                {
                    next();
                }
                catch (Exception e)
                {
                    onCrash(e);
                }
                finally
                {
                    lock (gate)
                    {
                        running--;
                        Monitor.PulseAll(gate);
                    }
                }
            }
        }
    }
}

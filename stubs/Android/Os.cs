// Stand-in for Android.OS on the console device: one UI thread (Looper.MainLooper) with a message
// queue in real time, a SynchronizationContext so an await in a handler resumes on it, Handler,
// Bundle and SystemClock.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        class Message { public long Due; public long Seq; public Action Action; public object Key; public Handler Owner; }

        [ThreadStatic] static Looper current;
        public static Looper MainLooper { get; internal set; }
        public static Looper MyLooper() => current;

        readonly List<Message> queue = new List<Message>();
        readonly Thread thread;
        long seq;
        int outstanding;
        bool busy, quit;
        internal Action<Exception> OnError = e => Console.Error.WriteLine("FATAL EXCEPTION: " + e);

        internal Looper()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        internal bool IsCurrentThread => Thread.CurrentThread == thread;

        void Loop()
        {
            current = this;
            SynchronizationContext.SetSynchronizationContext(new LooperContext(this));
            while (true)
            {
                Message next = null;
                lock (queue)
                {
                    while (next == null)
                    {
                        if (quit) return;
                        long now = SystemClock.UptimeMillis();
                        Message first = null;
                        foreach (var m in queue)
                            if (first == null || m.Due < first.Due || (m.Due == first.Due && m.Seq < first.Seq)) first = m;
                        if (first != null && first.Due <= now) { queue.Remove(first); next = first; busy = true; }
                        else Monitor.Wait(queue, first == null ? 1000 : (int)Math.Min(1000, first.Due - now));
                    }
                }
                // An exception from a message is logged and the loop carries on. On Android, an
                // uncaught exception on the main thread ends the app.
                try { next.Action(); }
                catch (Exception e) { OnError(e); }
                finally { lock (queue) { busy = false; Monitor.PulseAll(queue); } }
            }
        }

        internal void Post(Action action, long delayMillis, object key = null, Handler owner = null)
        {
            lock (queue)
            {
                queue.Add(new Message { Due = SystemClock.UptimeMillis() + Math.Max(0, delayMillis), Seq = seq++, Action = action, Key = key ?? action, Owner = owner });
                Monitor.PulseAll(queue);
            }
        }

        internal void Remove(object key, Handler owner)
        {
            lock (queue) queue.RemoveAll(m => m.Owner == owner && Equals(m.Key, key));
        }

        /// <summary>True when nothing is due within 100 ms, nothing runs, and no async void handler is still awaiting.</summary>
        internal bool IsIdle
        {
            get
            {
                lock (queue)
                {
                    long now = SystemClock.UptimeMillis();
                    return !busy && Volatile.Read(ref outstanding) == 0 && !queue.Exists(m => m.Due <= now + 100);
                }
            }
        }

        internal void Quit()
        {
            lock (queue) { quit = true; Monitor.PulseAll(queue); }
        }

        class LooperContext : SynchronizationContext
        {
            readonly Looper looper;
            public LooperContext(Looper looper) { this.looper = looper; }
            public override void Post(SendOrPostCallback d, object state) => looper.Post(() => d(state), 0);
            public override void Send(SendOrPostCallback d, object state)
            {
                if (looper.IsCurrentThread) { d(state); return; }
                using (var done = new ManualResetEventSlim())
                {
                    looper.Post(() => { try { d(state); } finally { done.Set(); } }, 0);
                    done.Wait();
                }
            }
            public override void OperationStarted() => Interlocked.Increment(ref looper.outstanding);
            public override void OperationCompleted() => Interlocked.Decrement(ref looper.outstanding);
            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        /// <summary>
        /// Falls back to the main looper, where Android throws a RuntimeException on a thread that
        /// has no looper.
        /// </summary>
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper) { }
        public Handler(Looper looper) { this.looper = looper; }

        /// <summary>
        /// Always returns true, even after Quit. Android returns false once the looper is quitting.
        /// </summary>
        public bool Post(Action action) { looper.Post(action, 0, action, this); return true; }
        public bool Post(Java.Lang.IRunnable r) { looper.Post(r.Run, 0, r, this); return true; }
        public bool PostDelayed(Action action, long delayMillis) { looper.Post(action, delayMillis, action, this); return true; }
        public bool PostDelayed(Java.Lang.IRunnable r, long delayMillis) { looper.Post(r.Run, delayMillis, r, this); return true; }
        public void RemoveCallbacks(Action action) => looper.Remove(action, this);
        public void RemoveCallbacks(Java.Lang.IRunnable r) => looper.Remove(r, this);
    }

    public class Bundle : Java.Lang.Object
    {
    }

    public static class SystemClock
    {
        public static long UptimeMillis() => Environment.TickCount64;
    }
}

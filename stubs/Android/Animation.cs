// Stand-in for Android.Animation's ValueAnimator on the console device: it steps from its start to
// its end value over its duration on the UI thread, telling its update listeners each frame.
using System.Collections.Generic;
using Android.OS;

namespace Android.Animation
{
    public class ValueAnimator : Java.Lang.Object
    {
        readonly int from, to;
        readonly List<IAnimatorUpdateListener> listeners = new List<IAnimatorUpdateListener>();
        long duration = 300, start;

        ValueAnimator(int from, int to) { this.from = from; this.to = to; AnimatedValue = new Java.Lang.Integer(from); }

        /// <summary>
        /// This stub keeps only the first and last values, unlike Android's ofInt, which animates
        /// through every value given.
        /// </summary>
        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator(values[0], values[values.Length - 1]);
        public Java.Lang.Object AnimatedValue { get; private set; }
        public ValueAnimator SetDuration(long duration) { this.duration = duration; return this; }
        public void AddUpdateListener(IAnimatorUpdateListener listener) => listeners.Add(listener);

        public void Start()
        {
            start = SystemClock.UptimeMillis();
            Looper.MainLooper.Post(Frame, 0);
        }

        void Frame()
        {
            // Progress is linear here, whereas Android's ValueAnimator eases in and out by
            // default.
            float t = duration <= 0 ? 1 : System.Math.Min(1f, (SystemClock.UptimeMillis() - start) / (float)duration);
            AnimatedValue = new Java.Lang.Integer((int)System.Math.Round(from + (to - from) * t));
            foreach (var l in listeners) l.OnAnimationUpdate(this);
            if (t < 1) Looper.MainLooper.Post(Frame, 16);
        }

        public interface IAnimatorUpdateListener
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }
    }
}

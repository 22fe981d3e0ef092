// Stand-in for Android.Views, Android.Views.Animations, Android.Views.InputMethods, Android.Text
// and Android.Util on the console device: views that keep their state and raise their events,
// LayoutInflater building them from the app's layout XML, and Log writing to the device's logcat.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Emulator;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { NoTitle = 1 }
    [Flags] public enum GravityFlags { Center = 17, Top = 48, Bottom = 80, Left = 3, Right = 5 }
    public enum DrawingCacheQuality { Auto = 0, Low = 1, High = 2 }
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { Action = action; }
        public MotionEventActions Action { get; }
    }

    public class Display : Java.Lang.Object
    {
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
        {
            var m = Device.Current.Resources.DisplayMetrics;
            outMetrics.WidthPixels = m.WidthPixels; outMetrics.HeightPixels = m.HeightPixels; outMetrics.Density = m.Density;
        }
    }

    public class WindowManagerLayoutParams : Java.Lang.Object
    {
        public GravityFlags Gravity { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable drawable) { }
    }

    public class View : Java.Lang.Object
    {
        /// <summary>The height a view with no fixed height takes per leaf, in px.</summary>
        internal const int RowHeight = 120;

        public View(Context context) { Context = context; }

        public Context Context { get; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public float Alpha { get; set; } = 1f;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int BackgroundResource { get; private set; }
        public Android.Graphics.Color BackgroundColor { get; private set; }
        public bool DrawingCacheEnabled { get; set; }
        public DrawingCacheQuality DrawingCacheQuality { get; set; }
        public bool VerticalScrollBarEnabled { get; set; }
        public bool ScrollbarFadingEnabled { get; set; }
        /// <summary>
        /// This stub always gives null, while Android gives the window's token once the view is
        /// attached to a window.
        /// </summary>
        public Android.OS.IBinder WindowToken => null;
        public Display Display => new Display();

        public event EventHandler Click;
        public bool HasOnClickListeners => Click != null;
        public virtual bool PerformClick() { Click?.Invoke(this, EventArgs.Empty); return Click != null; }

        IOnTouchListener touchListener;
        public void SetOnTouchListener(IOnTouchListener listener) => touchListener = listener;
        internal bool DispatchTouch(MotionEventActions action) => touchListener?.OnTouch(this, new MotionEvent(action)) ?? false;

        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
        public void SetBackgroundColor(Android.Graphics.Color color) => BackgroundColor = color;
        /// <summary>
        /// This stub does nothing: Alpha and the other properties stay as they are, while Android
        /// runs the animation on the view.
        /// </summary>
        public void StartAnimation(Animations.Animation animation) { }

        /// <summary>Draws the view as the device shows it: its background colour, then the text of each shown text view, one a line.</summary>
        public void Draw(Android.Graphics.Canvas canvas)
        {
            if (BackgroundColor.A != 0) canvas.DrawColor(BackgroundColor);
            var paint = new Android.Graphics.Paint(Android.Graphics.PaintFlags.AntiAlias) { Color = Android.Graphics.Color.Black, TextSize = 28 };
            float y = 40;
            void Walk(View v)
            {
                if (v.Visibility != ViewStates.Visible) return;
                if (v is Android.Widget.TextView t && t.Text.Length > 0) { canvas.DrawText(t.Text, 20, y, paint); y += 40; }
                if (v is ViewGroup g) foreach (var c in g.Children) Walk(c);
            }
            Walk(this);
        }
        public void ClearAnimation() { }
        public bool RequestFocus() => true;

        /// <summary>A fixed layout height when one is set; otherwise the height of the content.</summary>
        public int Height => LayoutParameters != null && LayoutParameters.Height >= 0 ? LayoutParameters.Height : ContentHeight;
        internal virtual int ContentHeight => Visibility == ViewStates.Gone ? 0 : RowHeight;
        public int Width => Device.Current.Resources.DisplayMetrics.WidthPixels;

        /// <summary>
        /// Because only Id is compared, looking up -1 finds a view that has no id set, while
        /// Android returns null for that id.
        /// </summary>
        public virtual View FindViewById(int id) => Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        public ViewGroup(Context context) : base(context) { }

        public int ChildCount => Children.Count;
        public View GetChildAt(int index) => Children[index];
        /// <summary>
        /// This stub does not check for an existing parent. Android throws IllegalStateException
        /// when a child that already has a parent is added, but here the child is added again and
        /// its Parent changes to this group.
        /// </summary>
        public virtual void AddView(View child) { Children.Add(child); child.Parent = this; }
        public void RemoveAllViews() { foreach (var c in Children) c.Parent = null; Children.Clear(); }
        public void RemoveView(View child) { Children.Remove(child); child.Parent = null; }
        public void RequestDisallowInterceptTouchEvent(bool disallow) { }

        internal override int ContentHeight
        {
            get
            {
                if (Visibility == ViewStates.Gone) return 0;
                int sum = 0;
                foreach (var c in Children) sum += c.Height;
                return sum;
            }
        }

        public override View FindViewById(int id)
        {
            if (Id == id) return this;
            foreach (var c in Children)
            {
                var found = c.FindViewById(id);
                if (found != null) return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1, WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Device.Current.Inflate(context, resource);
            // With attachToRoot false this stub ignores the root, while Android still uses it to
            // give the inflated view its layout parameters.
            if (!attachToRoot || root == null) return view;
            root.AddView(view);
            return root;
        }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
    }

    public class AlphaAnimation : Animation
    {
        public AlphaAnimation(float fromAlpha, float toAlpha) { FromAlpha = fromAlpha; ToAlpha = toAlpha; }
        public float FromAlpha { get; }
        public float ToAlpha { get; }
    }

    public interface IInterpolator
    {
        float GetInterpolation(float input);
    }

    public class BounceInterpolator : Java.Lang.Object, IInterpolator
    {
        static float Bounce(float t) => t * t * 8.0f;

        public float GetInterpolation(float t)
        {
            t *= 1.1226f;
            if (t < 0.3535f) return Bounce(t);
            if (t < 0.7408f) return Bounce(t - 0.54719f) + 0.7f;
            if (t < 0.9644f) return Bounce(t - 0.8526f) + 0.9f;
            return Bounce(t - 1.0435f) + 0.95f;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}

namespace Android.OS
{
    public interface IBinder { }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// A new DisplayMetrics holds 1080 by 1920 at density 3 in this stub, while Android's
        /// constructor leaves every field at 0.
        /// </summary>
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
        public float Density { get; set; } = 3f;
    }

    public static class Log
    {
        /// <summary>
        /// This stub returns 0, while Android's Log methods return the number of bytes written.
        /// </summary>
        static int Write(string level, string tag, string msg)
        {
            Device.Current?.Logcat(level + "/" + tag + ": " + msg);
            return 0;
        }

        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }
}

// Stand-in for Android.App and the support library's FragmentActivity on the console device:
// activities started from an Intent with their lifecycle, the action bar, dialogs shown as windows
// over the activity, and Application.Context.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Emulator;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal View ContentView;
        ActionBar actionBar;
        Window window;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public ActionBar ActionBar => actionBar ?? (actionBar = new ActionBar(this));
        public Window Window => window ?? (window = new Window());
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        internal void PerformCreate() { OnCreate(null); OnStart(); OnResume(); }
        internal void PerformDestroy() { OnPause(); OnStop(); OnDestroy(); }

        public virtual void OnBackPressed() => Finish();
        public void Finish() => Device.Current.Finish(this);

        public void SetContentView(int layoutResId) => ContentView = LayoutInflater.Inflate(layoutResId, null);
        public void SetContentView(View view) => ContentView = view;

        public View FindViewById(int id) => actionBar?.CustomView?.FindViewById(id) ?? ContentView?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        internal IEnumerable<View> Roots()
        {
            if (actionBar?.CustomView != null) yield return actionBar.CustomView;
            if (ContentView != null) yield return ContentView;
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread) action(); else Looper.MainLooper.Post(action, 0);
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        internal ActionBar(Activity activity) { this.activity = activity; }
        internal View CustomView;
        public string Title { get; set; }
        public void SetCustomView(int resId) => CustomView = activity.LayoutInflater.Inflate(resId, null);
        /// <summary>
        /// These four setters do nothing here, unlike Android, where they change what the action
        /// bar displays; FindViewById searches the custom view whether or not it has been enabled.
        /// </summary>
        public void SetDisplayShowCustomEnabled(bool enabled) { }
        public void SetDisplayUseLogoEnabled(bool enabled) { }
        public void SetDisplayShowTitleEnabled(bool enabled) { }
        public void SetIcon(int resId) { }
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context) { Context = context; }
        public Context Context { get; }
        public Window Window { get; } = new Window();
        internal View View;
        public bool IsShowing { get; private set; }
        internal bool Cancelable = true;

        public bool RequestWindowFeature(int featureId) => true;
        public void SetContentView(View view) => View = view;
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void Show() { IsShowing = true; Device.Current.ShowDialog(this); }
        public void Dismiss() { IsShowing = false; Device.Current.DismissDialog(this); }
        public void Cancel() => Dismiss();
    }

    public class AlertDialog : Dialog
    {
        public const int ThemeDeviceDefaultLight = 5;
        internal string Title, Message;
        internal string[] ChoiceItems;
        internal int CheckedItem;
        internal EventHandler<DialogClickEventArgs> ChoiceHandler;

        AlertDialog(Context context) : base(context) { }
        public void SetView(View view) => View = view;
        public void SetMessage(string message) => Message = message;

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            /// <summary>
            /// The theme argument is ignored here, unlike Android, which styles the dialog with it.
            /// </summary>
            public Builder(Context context, int themeResId) : this(context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.View = view; return this; }
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.ChoiceItems = items; dialog.CheckedItem = checkedItem; dialog.ChoiceHandler = handler;
                return this;
            }
            /// <summary>
            /// Create returns the one dialog made with the builder, so repeated calls give the same
            /// object, unlike Android, which builds a new dialog on each call.
            /// </summary>
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }
}

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public int Id { get; internal set; }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        public Fragment FindFragmentById(int id) => Fragments.Find(f => f.Id == id);
    }

    public class FragmentActivity : Android.App.Activity
    {
        public FragmentManager SupportFragmentManager { get; } = new FragmentManager();
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity { }
}

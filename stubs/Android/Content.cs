// Stand-in for Android.Content, Android.Content.Res, Android.Content.PM and Android.Preferences on
// the console device: Context, Intent, and SharedPreferences kept in an XML file in the device's
// data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Emulator;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";

        public virtual Res.Resources Resources => Device.Current.Resources;
        public virtual Context ApplicationContext => Android.App.Application.Context;
        public string PackageName => Device.Current.PackageName;
        public Java.IO.File FilesDir
        {
            get { var dir = new Java.IO.File(Path.Combine(Device.Current.DataDir, "files")); dir.Mkdirs(); return dir; }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService) return new Android.Views.LayoutInflater(this);
            if (name == InputMethodService) return new Android.Views.InputMethods.InputMethodManager();
            return null;
        }

        public virtual void StartActivity(Intent intent) => Device.Current.StartActivity(this, intent);
    }

    [Flags]
    public enum ActivityFlags
    {
        NoAnimation = 0x10000,
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        ClearTask = 0x8000,
        NewDocument = 0x80000
    }

    public class Intent : Java.Lang.Object
    {
        internal readonly List<KeyValuePair<string, object>> ExtrasList = new List<KeyValuePair<string, object>>();

        public Intent() { }
        public Intent(string action) { Action = action; }
        /// <summary>
        /// The context argument is ignored and only the type is kept as the component, whereas
        /// Android builds a component name from the context's package and the class.
        /// </summary>
        public Intent(Context packageContext, Type type) { Component = type; }

        public Type Component { get; set; }
        public string Action { get; set; }
        public ActivityFlags Flags { get; private set; }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, Java.Lang.Object value) => Put(name, value);
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";
        public string Type { get; private set; }
        /// <summary>
        /// Android's setType also clears any data URI set before it; this stub keeps no data, so
        /// only the type is stored.
        /// </summary>
        public Intent SetType(string type) { Type = type; return this; }

        public static Intent CreateChooser(Intent target, string title) =>
            new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        Intent Put(string name, object value)
        {
            ExtrasList.RemoveAll(e => e.Key == name);
            ExtrasList.Add(new KeyValuePair<string, object>(name, value));
            return this;
        }

        object Get(string name) => ExtrasList.FirstOrDefault(e => e.Key == name).Value;
        public string GetStringExtra(string name) => Get(name)?.ToString();
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }

        public override string ToString() =>
            string.Join(" ", new[] { Type }.Where(t => t != null).Concat(ExtrasList.Select(e => e.Key + "=" + (e.Value is Intent i ? "[" + i.Action + " " + i + "]" : e.Value))));
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences : IDisposable
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IDisposable
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        void Apply();
        bool Commit();
    }

    /// <summary>One preferences file, shared by every caller that opens it, written on Apply/Commit.</summary>
    internal class SharedPreferencesFile : ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferencesFile> open = new Dictionary<string, SharedPreferencesFile>();
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferencesFile(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                string name = (string)e.Attribute("name"), value = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "string": values[name] = e.Value; break;
                    case "int": values[name] = int.Parse(value); break;
                    case "long": values[name] = long.Parse(value); break;
                    case "float": values[name] = float.Parse(value, System.Globalization.CultureInfo.InvariantCulture); break;
                    case "boolean": values[name] = bool.Parse(value); break;
                }
            }
        }

        internal static SharedPreferencesFile Open(string path)
        {
            lock (open)
            {
                if (!open.TryGetValue(path, out var prefs)) open[path] = prefs = new SharedPreferencesFile(path);
                return prefs;
            }
        }

        T Get<T>(string key, T defValue)
        {
            lock (values) return values.TryGetValue(key, out var v) ? (T)v : defValue;
        }

        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        public ISharedPreferencesEditor Edit() => new Editor(this);
        public void Dispose() { }

        void Save()
        {
            var root = new XElement("map");
            lock (values)
            {
                foreach (var kv in values)
                {
                    string kind = kv.Value is string ? "string" : kv.Value is int ? "int" : kv.Value is long ? "long" : kv.Value is float ? "float" : "boolean";
                    var e = new XElement(kind, new XAttribute("name", kv.Key));
                    if (kv.Value is string s) e.Value = s;
                    else e.Add(new XAttribute("value", kv.Value is bool b ? (b ? "true" : "false") : Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture)));
                    root.Add(e);
                }
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
            }
        }

        class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferencesFile prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;
            public Editor(SharedPreferencesFile prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            /// <summary>
            /// The file is written at once on the calling thread, whereas Android's apply updates
            /// memory and writes to disk in the background.
            /// </summary>
            public void Apply() => Commit();
            public bool Commit()
            {
                lock (prefs.values)
                {
                    if (clear) prefs.values.Clear();
                    foreach (var kv in changes)
                        if (kv.Value == null) prefs.values.Remove(kv.Key); else prefs.values[kv.Key] = kv.Value;
                }
                changes.Clear();
                prefs.Save();
                // Reaching this line means Save did not throw, so true is the only result here; a
                // failed write surfaces as an exception instead of the false that Android's commit
                // returns.
                return true;
            }
            public void Dispose() { }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        public string[] GetStringArray(int id) => Device.Current.StringArray(id);
    }
}

namespace Android.Preferences
{
    using Android.Content;

    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            SharedPreferencesFile.Open(Path.Combine(Device.Current.DataDir, "shared_prefs", Device.Current.PackageName + "_preferences.xml"));
    }
}

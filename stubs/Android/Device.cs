// The console device: stands in for the Android system that hosts the app. It boots with the app's
// assembly and a data folder, runs the UI thread, starts activities from Intents on a back stack,
// shows dialogs over them, inflates the app's layout XML, and lets a person (typed commands on
// standard input) or a test (this API) drive the screen, printing what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Emulator
{
    public class Device
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, Type> ViewTypes = typeof(Device).Assembly.GetTypes()
            .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericType)
            .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

        public static Device Current { get; private set; }

        readonly Assembly app;
        readonly string resourceDir;
        readonly Type resourceClass;
        readonly List<Activity> stack = new List<Activity>();
        readonly List<Dialog> dialogs = new List<Dialog>();
        readonly List<string> toasts = new List<string>();
        readonly object logLock = new object();
        int toastsPrinted;
        AutoCompleteTextView typedInto;

        public string DataDir { get; }
        public string PackageName { get; }
        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();
        public TextWriter Out { get; }
        public Looper Looper { get; }
        public IReadOnlyList<string> Toasts { get { lock (toasts) return toasts.ToList(); } }

        Device(Assembly app, string dataDir, TextWriter output)
        {
            this.app = app;
            DataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(DataDir);
            PackageName = app.GetName().Name;
            Out = output ?? (Console.Out is LogcatWriter ? new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true } : Console.Out);
            resourceDir = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
            var designer = app.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
            resourceClass = app.GetType(designer.FullName);
            Looper = new Looper();
            Looper.OnError = e => Out.WriteLine("FATAL EXCEPTION: " + e);
        }

        /// <summary>Boots the device for an app: its UI thread, Application.Context and data folder.</summary>
        public static Device Boot(Assembly app, string dataDir, TextWriter output = null)
        {
            Current?.Shutdown();
            Current = new Device(app, dataDir, output);
            // As on a device, what the app writes to the console goes to the logcat.
            Console.SetOut(new LogcatWriter());
            Looper.MainLooper = Current.Looper;
            Application.Context = new Application();
            return Current;
        }

        public void Shutdown() => Looper.Quit();

        public void Logcat(string line)
        {
            lock (logLock) File.AppendAllText(Path.Combine(DataDir, "logcat.txt"), line + Environment.NewLine);
        }

        // ---- resources ----

        string ResourceName(string kind, int id) =>
            resourceClass.GetNestedType(kind)?.GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name;

        internal int IdOf(string name) =>
            (int)(resourceClass.GetNestedType("Id")?.GetField(name)?.GetRawConstantValue() ?? throw new InvalidOperationException("no Resource.Id." + name));

        string IdName(int id) => id == -1 ? null : ResourceName("Id", id);

        string ResourceFile(string folder, string name, string extension)
        {
            var dir = new DirectoryInfo(Path.Combine(resourceDir, folder));
            return dir.Exists ? dir.GetFiles(name + extension).Concat(dir.GetFiles("*" + extension))
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f.Name), name, StringComparison.OrdinalIgnoreCase))?.FullName : null;
        }

        /// <summary>
        /// Only a .png in the plain drawable folder is found, matched case-insensitively; Android
        /// also picks from density-qualified folders such as drawable-hdpi and accepts other image
        /// formats and XML drawables.
        /// </summary>
        internal string DrawablePath(int id) =>
            ResourceFile("drawable", ResourceName("Drawable", id) ?? "", ".png") ?? throw new Android.Content.Res.Resources.NotFoundException("drawable 0x" + id.ToString("x"));

        /// <summary>Builds the views of a layout from its XML, as LayoutInflater does on a device.</summary>
        internal View Inflate(Context context, int layoutId)
        {
            string name = ResourceName("Layout", layoutId);
            string file = name == null ? null : ResourceFile("layout", name, ".xml");
            if (file == null) throw new InflateException("Resource ID #0x" + layoutId.ToString("x") + " is not a layout");
            return Build(context, XDocument.Load(file).Root);
        }

        View Build(Context context, XElement e)
        {
            string tag = e.Name.LocalName;
            string idText = (string)e.Attribute(AndroidNs + "id");
            View view;
            if (tag == "fragment")
            {
                view = new FrameLayout(context);
                // The fragment class is matched by the last segment of its name against types in
                // this assembly, and the first match wins; Android loads the fully qualified class
                // named in the layout.
                string cls = ((string)e.Attribute(AndroidNs + "name") ?? (string)e.Attribute("class")).Split('.').Last();
                var type = typeof(Device).Assembly.GetTypes().First(t => t.Name == cls);
                var fragment = (Fragment)Activator.CreateInstance(type);
                if (idText != null) fragment.Id = IdOf(idText.Split('/').Last());
                (context as FragmentActivity)?.SupportFragmentManager.Fragments.Add(fragment);
            }
            else
            {
                // Tags resolve by simple class name among the View types of this assembly, so a
                // qualified tag and its short form give the same class; Android expands short tags
                // with platform prefixes and loads qualified names as written.
                if (!ViewTypes.TryGetValue(tag.Split('.').Last(), out var type)) throw new InflateException("Binary XML file: Error inflating class " + tag);
                view = (View)Activator.CreateInstance(type, context);
            }
            if (idText != null) view.Id = IdOf(idText.Split('/').Last());
            // Only id, text and visibility are read from the XML, and any other attribute such as
            // sizes, hints or styles is dropped. A text like @string/name is set literally, where
            // Android would resolve the reference.
            string text = (string)e.Attribute(AndroidNs + "text");
            if (text != null && view is TextView tv) tv.Text = text;
            switch ((string)e.Attribute(AndroidNs + "visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
            }
            if (view is ViewGroup group)
                foreach (var child in e.Elements()) group.AddView(Build(context, child));
            return view;
        }

        // ---- activities, dialogs, toasts ----

        public Activity Top { get { lock (stack) return stack.LastOrDefault(); } }

        internal void StartActivity(Context from, Intent intent)
        {
            Out.WriteLine("START " + (intent.Component?.Name ?? intent.Action) + " " + intent);
            // An intent with no activity type, such as a send or chooser intent, is only printed;
            // Android would resolve it against installed apps and throw ActivityNotFoundException
            // when nothing matches.
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component)) return;
            // Flags such as ClearTop or NewTask are not consulted, so every start pushes a new
            // instance on the stack.
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            lock (stack) stack.Add(activity);
            // When called on the UI thread, the new activity's create runs before StartActivity
            // returns; on Android, startActivity only queues the launch and onCreate runs later.
            RunOnUi(activity.PerformCreate);
        }

        internal void Finish(Activity activity)
        {
            lock (stack)
            {
                if (activity.IsFinishing) return;
                activity.IsFinishing = true;
                stack.Remove(activity);
            }
            lock (dialogs) dialogs.RemoveAll(d => d.Context == activity);
            Looper.Post(activity.PerformDestroy, 0);
        }

        /// <summary>
        /// Arrays come from files in the plain values folder only; Android would also look in
        /// locale- or configuration-qualified values folders.
        /// </summary>
        internal string[] StringArray(int arrayId)
        {
            string name = ResourceName("Array", arrayId);
            var dir = new DirectoryInfo(Path.Combine(resourceDir, "values"));
            var array = dir.Exists ? dir.GetFiles("*.xml").SelectMany(f => XDocument.Load(f.FullName).Root.Elements("string-array"))
                .FirstOrDefault(e => (string)e.Attribute("name") == name) : null;
            return array?.Elements("item").Select(i => i.Value).ToArray() ?? throw new Android.Content.Res.Resources.NotFoundException("array 0x" + arrayId.ToString("x"));
        }

        internal XElement MenuXml(int menuId) =>
            XDocument.Load(ResourceFile("menu", ResourceName("Menu", menuId) ?? "", ".xml") ?? throw new Android.Content.Res.Resources.NotFoundException("menu 0x" + menuId.ToString("x"))).Root;

        PopupMenu openMenu;
        internal void ShowMenu(PopupMenu menu) => openMenu = menu;

        internal void ShowDialog(Dialog dialog) { lock (dialogs) { dialogs.Remove(dialog); dialogs.Add(dialog); } }
        internal void DismissDialog(Dialog dialog) { lock (dialogs) dialogs.Remove(dialog); }
        public IReadOnlyList<Dialog> Dialogs { get { lock (dialogs) return dialogs.ToList(); } }

        internal void ShowToast(string text)
        {
            lock (toasts) toasts.Add(text);
            Out.WriteLine("TOAST: " + text);
        }

        // ---- driving the device ----

        void RunOnUi(Action action)
        {
            if (Looper.IsCurrentThread) { action(); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Looper.Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } }, 0);
                done.Wait();
            }
            if (error != null) throw new InvalidOperationException(error.Message, error);
        }

        /// <summary>Runs an action on the UI thread, then waits until the app is idle again.</summary>
        public void Run(Action action) { RunOnUi(action); WaitIdle(); }

        public T Run<T>(Func<T> func) { T result = default(T); Run(() => { result = func(); }); return result; }

        /// <summary>Waits until nothing is due on the UI thread and no handler is still awaiting.</summary>
        public void WaitIdle(int timeoutMillis = 30000)
        {
            var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            int quiet = 0;
            while (quiet < 3 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(20);
                quiet = Looper.IsIdle ? quiet + 1 : 0;
            }
        }

        /// <summary>Starts an activity of the app as a launcher would, with string extras.</summary>
        public Activity Launch(Type activityType, IEnumerable<KeyValuePair<string, string>> extras = null)
        {
            var intent = new Intent(Application.Context, activityType);
            foreach (var kv in extras ?? Enumerable.Empty<KeyValuePair<string, string>>()) intent.PutExtra(kv.Key, kv.Value);
            Run(() => StartActivity(Application.Context, intent));
            return Top;
        }

        View TopWindow()
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null) return dialog.View;
            var top = Top;
            if (top == null) return null;
            var root = new FrameLayout(top);
            foreach (var r in top.Roots()) root.Children.Add(r);
            return root;
        }

        static bool Shown(View v)
        {
            for (; v != null; v = v.Parent) if (v.Visibility != ViewStates.Visible) return false;
            return true;
        }

        static IEnumerable<View> Walk(View v)
        {
            if (v == null) yield break;
            yield return v;
            if (v is ViewGroup g) foreach (var c in g.Children.ToList()) foreach (var d in Walk(c)) yield return d;
        }

        /// <summary>The n-th shown view with that id in the top window (a dialog over the activity, else the activity).</summary>
        public View Find(string id, int n = 0)
        {
            int rid = IdOf(id);
            var top = TopWindow();
            var found = Walk(top).Where(v => v.Id == rid && Shown(v)).ToList();
            if (n >= found.Count) throw new InvalidOperationException("no view '" + id + "' #" + n + " on screen");
            return found[n];
        }

        public void Tap(string id, int n = 0) => Run(() =>
        {
            var v = Find(id, n);
            if (!v.Enabled) throw new InvalidOperationException(id + " is disabled");
            v.DispatchTouch(MotionEventActions.Down);
            v.DispatchTouch(MotionEventActions.Up);
            v.PerformClick();
        });

        public void Type(string id, string text) => Run(() =>
        {
            var v = (TextView)Find(id);
            typedInto = v as AutoCompleteTextView;
            v.Text = text;
        });

        public void Pick(string id, int n) => Run(() =>
        {
            var v = Find(id);
            if (v is NumberPicker picker) picker.Scroll(n);
            else if (v is AdapterView list) list.Select(n);
            else throw new InvalidOperationException(id + " is not a picker");
        });

        /// <summary>Chooses item n of the open menu or choice list, else of the suggestions under the last field typed into.</summary>
        public void Choose(int n) => Run(() =>
        {
            var dialog = Dialogs.LastOrDefault() as AlertDialog;
            if (openMenu != null) openMenu.Click(n);
            else if (dialog?.ChoiceItems != null) dialog.ChoiceHandler?.Invoke(dialog, new DialogClickEventArgs(n));
            else if (SuggestionsShown() && typedInto.Suggestions().Count > n) { var field = typedInto; typedInto = null; field.ChooseSuggestion(n); }
            else throw new InvalidOperationException("nothing to choose from");
        });

        public void Pull(string id) => Run(() =>
        {
            if (Find(id) is Android.Support.V4.Widget.SwipeRefreshLayout layout) layout.PullToRefresh();
            else throw new InvalidOperationException(id + " does not refresh");
        });

        bool SuggestionsShown() => typedInto != null && Shown(typedInto) && Walk(TopWindow()).Contains(typedInto);

        GoogleMap Map => Top is FragmentActivity fa ? fa.SupportFragmentManager.Fragments.OfType<SupportMapFragment>().FirstOrDefault()?.Map : null;

        /// <summary>Drags the map's draggable marker to a point, raising the drag listener as a finger would.</summary>
        public void Drag(double lat, double lng) => Run(() =>
        {
            var map = Map;
            var marker = map?.Markers.LastOrDefault(m => m.Draggable) ?? throw new InvalidOperationException("no draggable marker");
            map.DragListener?.OnMarkerDragStart(marker);
            marker.Position = new Android.Gms.Maps.Model.LatLng(lat, lng);
            map.DragListener?.OnMarkerDrag(marker);
            map.DragListener?.OnMarkerDragEnd(marker);
        });

        public void Back() => Run(() =>
        {
            var dialog = Dialogs.LastOrDefault();
            if (openMenu != null) openMenu = null;
            else if (dialog != null) { if (dialog.Cancelable) dialog.Dismiss(); }
            else Top?.OnBackPressed();
        });

        // ---- the screen ----

        /// <summary>What the screen shows: the top activity's views, open dialogs, the map and new toasts.</summary>
        public string Screen()
        {
            var sb = new System.Text.StringBuilder();
            RunOnUi(() =>
            {
                var top = Top;
                sb.AppendLine("== " + (top == null ? "(home)" : top.GetType().Name) + " ==");
                if (top != null) foreach (var r in top.Roots()) Describe(r, 0, sb);
                foreach (var d in Dialogs)
                {
                    var ad = d as AlertDialog;
                    sb.AppendLine("-- dialog" + (ad?.Title != null ? " \"" + ad.Title + "\"" : "") + " --");
                    if (ad?.ChoiceItems != null)
                        for (int i = 0; i < ad.ChoiceItems.Length; i++) sb.AppendLine("  " + i + (i == ad.CheckedItem ? " (*) " : " ( ) ") + ad.ChoiceItems[i]);
                    Describe(d.View, 0, sb);
                }
                if (openMenu != null)
                {
                    sb.AppendLine("-- menu --");
                    for (int i = 0; i < openMenu.Menu.Size(); i++) sb.AppendLine("  " + i + " " + openMenu.Menu.GetItem(i).Title);
                }
                if (SuggestionsShown())
                {
                    var s = typedInto.Suggestions();
                    if (s.Count > 0) sb.AppendLine("-- suggestions --");
                    for (int i = 0; i < s.Count; i++) sb.AppendLine("  " + i + " " + s[i]);
                }
                var map = Map;
                if (map != null)
                {
                    sb.AppendLine("MAP type=" + map.MapType + " camera=" + map.Camera.Target + " zoom=" + map.Camera.Zoom.ToString(CultureInfo.InvariantCulture));
                    foreach (var m in map.Markers) sb.AppendLine("  marker \"" + m.Title + "\" at " + m.Position + (m.Draggable ? " (draggable)" : ""));
                    foreach (var c in map.Circles) sb.AppendLine("  circle at " + c.Center + " radius " + c.Radius + " m");
                }
                lock (toasts)
                {
                    foreach (var t in toasts.Skip(toastsPrinted)) sb.AppendLine("toast: " + t);
                    toastsPrinted = toasts.Count;
                }
            });
            return sb.ToString();
        }

        void Describe(View v, int depth, System.Text.StringBuilder sb)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            string id = IdName(v.Id);
            string pad = new string(' ', depth * 2);
            if (v is RecyclerView list)
            {
                sb.AppendLine(pad + "[" + id + "] list of " + list.ChildCount);
                for (int i = 0; i < list.ChildCount; i++)
                {
                    var parts = Walk(list.GetChildAt(i)).Where(Shown).Select(Line).Where(s => s != null);
                    sb.AppendLine(pad + "  row " + i + ": " + string.Join(" | ", parts));
                }
                return;
            }
            string line = v is ViewGroup && !v.HasOnClickListeners && !(v is AdapterView) ? null : Line(v);
            if (line != null) sb.AppendLine(pad + line);
            if (v is ViewGroup g) foreach (var c in g.Children) Describe(c, line != null ? depth + 1 : depth, sb);
        }

        string Line(View v)
        {
            string id = IdName(v.Id);
            string state = v switch
            {
                NumberPicker p => p.Value + (p.DisplayedValues != null && p.Value < p.DisplayedValues.Length ? " \"" + p.DisplayedValues[p.Value] + "\"" : ""),
                CompoundButton c => (c.Checked ? "on" : "off") + (c.Text.Length > 0 ? " \"" + c.Text + "\"" : ""),
                AdapterView a => a.SelectedItemPosition + " \"" + a.SelectedItem + "\" of " + (a.Adapter?.Count ?? 0),
                TextView t => t.Text.Length > 0 ? "\"" + t.Text + "\"" : null,
                Microcharts.Droid.ChartView chart => string.Join(", ", chart.Chart?.Entries.Select(e => e.Label + " " + e.ValueLabel) ?? Enumerable.Empty<string>()),
                ImageView i when i.ImageResource != 0 => "image=" + ResourceName("Drawable", i.ImageResource),
                _ => null
            };
            if (id == null && state == null) return null;
            return "[" + (id ?? "") + "] " + v.GetType().Name + (state != null ? " " + state : "") + (v.Alpha < 1 ? " alpha=" + v.Alpha.ToString(CultureInfo.InvariantCulture) : "") + (v.Enabled ? "" : " disabled");
        }

        // ---- a person at the console ----

        /// <summary>Reads commands, one a line, and prints the screen after each, until quit or end of input.</summary>
        public void RunConsole(TextReader input)
        {
            WaitIdle();
            Out.Write(Screen());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "quit") break;
                try { Execute(words); }
                catch (Exception e) { Out.WriteLine("error: " + (e.InnerException ?? e).Message); }
                Out.Write(Screen());
            }
        }

        void Execute(string[] w)
        {
            int Arg(int i) => int.Parse(w[i], CultureInfo.InvariantCulture);
            double Num(int i) => double.Parse(w[i], CultureInfo.InvariantCulture);
            switch (w[0])
            {
                case "tap": Tap(w[1], w.Length > 2 ? Arg(2) : 0); break;
                case "type": Type(w[1], w.Length > 2 ? w[2] : ""); break;
                case "pick": Pick(w[1], Arg(2)); break;
                case "choose": Choose(Arg(1)); break;
                case "pull": Pull(w[1]); break;
                case "drag": Drag(Num(1), Num(2)); break;
                case "back": Back(); break;
                case "wait": Thread.Sleep(Arg(1)); WaitIdle(); break;
                case "screen": break;
                default: Out.WriteLine("commands: tap <id> [n], type <id> <text>, pick <id> <n>, choose <n>, pull <id>, drag <lat> <lng>, back, wait <ms>, screen, quit"); break;
            }
        }
    }

    class LogcatWriter : TextWriter
    {
        public override System.Text.Encoding Encoding => System.Text.Encoding.UTF8;
        public override void WriteLine(string value) => Device.Current?.Logcat("I/stdout: " + value);
        public override void Write(char value) { }
    }

    public class InflateException : Exception
    {
        public InflateException(string message) : base(message) { }
    }
}

namespace Android.Content.Res
{
    public partial class Resources
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}

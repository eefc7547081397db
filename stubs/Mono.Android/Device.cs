// Stand-in for the Android device around the app (not an Android API): the activity stack, the app's
// resources and assets read from its own files, its data folder, toasts, the other apps that intents reach,
// and the screen as text. The runner (stubs/Host) and the tests hold the app through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    /// <summary>Another app on the device: answers the intents and service bindings sent to its package.</summary>
    public abstract class InstalledApp
    {
        public abstract string Package { get; }
        public virtual IBinder OnBind(Intent intent) => null;
        public abstract (Result, Intent) Open(Intent intent);
    }

    public static class Device
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static readonly List<Activity> stack = new();
        static readonly Dictionary<string, InstalledApp> apps = new();

        public static string AppDirectory { get; } = AppContext.BaseDirectory;
        public static string PackageName { get; } = (string)XDocument.Load(Path.Combine(AppDirectory, "Properties", "AndroidManifest.xml")).Root.Attribute("package");
        public static Assembly AppAssembly { get; } = FindApp();
        public static Type AppResourceType => AppAssembly.GetType(PackageName + ".Resource");
        public static string DataDirectory { get; private set; }
        public static Application Application { get; private set; }
        public static Android.Content.Res.Resources Resources { get; } = new();
        public static Android.Content.Res.AssetManager Assets { get; } = new();
        public static List<string> Toasts { get; } = new();
        /// <summary>Each intent handed to another app, with the app that took it.</summary>
        public static List<(string App, Intent Intent)> SentIntents { get; } = new();
        public static Activity Top => stack.LastOrDefault();

        static Assembly FindApp()
        {
            foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
            {
                try
                {
                    var asm = Assembly.LoadFrom(file);
                    if (asm.GetType(PackageName + ".Resource") != null) return asm;
                }
                catch (BadImageFormatException) { }
            }
            throw new InvalidOperationException("no app assembly for package " + PackageName);
        }

        /// <summary>Powers the device on with the app's data folder (HOME, with Documents in it) and no other app.</summary>
        public static void Boot(string dataDirectory)
        {
            stack.Clear(); apps.Clear(); Toasts.Clear(); SentIntents.Clear();
            DataDirectory = Path.GetFullPath(dataDirectory);
            Directory.CreateDirectory(Path.Combine(DataDirectory, "Documents"));
            Environment.SetEnvironmentVariable("HOME", DataDirectory);
            Application = new Application();
        }

        public static void Install(InstalledApp app) => apps[app.Package] = app;
        public static void Remove(string package) => apps.Remove(package);

        public static Type MainLauncher => AppAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

        /// <summary>Starts an activity of the app by its class name, as `am start` does.</summary>
        public static Activity Start(string activityName) =>
            Start(AppAssembly.GetTypes().FirstOrDefault(t => t.Name == activityName || t.FullName == activityName)
                  ?? throw new ActivityNotFoundException(activityName));

        public static Activity Start(Type activity)
        {
            StartActivity(Application, new Intent(Application, activity).AddFlags(ActivityFlags.NewTask));
            return Top;
        }

        static Activity Create(Intent intent)
        {
            var attr = intent.Component.GetCustomAttribute<ActivityAttribute>(false)
                       ?? throw new ActivityNotFoundException("no <activity> declared for " + intent.Component.FullName);
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            activity.Title = attr.Label ?? intent.Component.Name;
            return activity;
        }

        internal static Activity StartEmbedded(Intent intent)
        {
            var activity = Create(intent);
            activity.Create(null);
            return activity;
        }

        internal static void StartActivity(Context from, Intent intent)
        {
            // An activity start runs its Create and a layout pass before the call returns; on
            // Android, startActivity returns at once and onCreate runs later on the main thread.
            if (intent.Component != null)
            {
                var activity = Create(intent);
                stack.Add(activity);
                try { activity.Create(null); }
                catch { stack.Remove(activity); throw; }
                Layout();
                return;
            }
            if (intent.Action == Intent.ActionChooser)
                SentIntents.Add(("chooser", intent));
            else if (intent.Package != null || !IsWeb(intent))
                StartForResult(intent);
            else
                SentIntents.Add(("browser", intent));
        }

        static bool IsWeb(Intent intent) => intent.Action == Intent.ActionView && intent.Data?.Scheme is "http" or "https";

        /// <summary>Hands an intent to the installed app of its package; none there throws, as on Android.</summary>
        internal static (Result, Intent) StartForResult(Intent intent)
        {
            if (intent.Package == null || !apps.TryGetValue(intent.Package, out var app))
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            SentIntents.Add((app.Package, intent));
            return app.Open(intent);
        }

        internal static bool BindService(Intent service, IServiceConnection conn)
        {
            if (service.Package == null || !apps.TryGetValue(service.Package, out var app)) return false;
            var binder = app.OnBind(service);
            if (binder == null) return false;
            // The connection is told of the binder before BindService returns; Android's
            // bindService calls onServiceConnected later, on the main thread.
            conn.OnServiceConnected(new ComponentName(app.Package, service.Action), binder);
            return true;
        }

        internal static void Finish(Activity activity)
        {
            stack.Remove(activity);
            Layout();
        }

        /// <summary>
        /// Back finishes the top activity directly and makes no onBackPressed call, which is how
        /// Android routes a back press.
        /// </summary>
        public static void Back() => Top?.Finish();

        /// <summary>The layout pass after a change: spinners report their selection, lists ask for rows.</summary>
        public static void Layout() => Top?.ContentView?.Layout();

        // ---- resources: the app's Resources/ folder; a value's name is its field in the app's Resource class.
        static string ResourceName(string kind, int id) =>
            AppResourceType.GetNestedType(kind)?.GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name
            ?? throw new Android.Content.Res.Resources.NotFoundException($"Resource ID #0x{id:x}");

        internal static string ResourceFile(string folder, string kind, int id)
        {
            var name = ResourceName(kind, id);
            var dir = Path.Combine(AppDirectory, "Resources", folder);
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
            return file ?? throw new Android.Content.Res.Resources.NotFoundException($"{folder}/{name}");
        }

        internal static View Inflate(Context context, int layout)
        {
            if (layout == Android.Resource.Layout.SimpleListItem1 || layout == Android.Resource.Layout.SimpleSpinnerItem
                || layout == Android.Resource.Layout.SimpleSpinnerDropDownItem)
                return new TextView(context) { Id = Android.Resource.Id.Text1 };
            return Build(context, XDocument.Load(ResourceFile("layout", "Layout", layout)).Root);
        }

        static View Build(Context context, XElement e)
        {
            var type = typeof(View).Assembly.GetType("Android.Widget." + e.Name.LocalName)
                       ?? typeof(View).Assembly.GetType("Android.Views." + e.Name.LocalName)
                       ?? throw new InvalidOperationException("Binary XML: Error inflating class " + e.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            // Only android:id, android:text and android:visibility are read from each element;
            // Android's LayoutInflater also applies the view's other attributes and its layout
            // params.
            var id = (string)e.Attribute(A + "id");
            if (id != null) view.Id = IdValue(id);
            if (view is TextView text && e.Attribute(A + "text") != null) text.Text = (string)e.Attribute(A + "text");
            var visibility = (string)e.Attribute(A + "visibility");
            if (visibility != null) view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            foreach (var child in e.Elements()) ((ViewGroup)view).AddView(Build(context, child));
            return view;
        }

        static int IdValue(string id)
        {
            var framework = id.StartsWith("@android:id/");
            var name = id.Substring(id.IndexOf('/') + 1);
            var ids = framework ? typeof(Android.Resource.Id) : AppResourceType.GetNestedType("Id");
            var field = ids.GetField(name, BindingFlags.Public | BindingFlags.Static | (framework ? BindingFlags.IgnoreCase : 0))
                        ?? throw new Android.Content.Res.Resources.NotFoundException(id);
            return (int)field.GetRawConstantValue();
        }

        public static string IdName(int id) =>
            new[] { AppResourceType.GetNestedType("Id"), typeof(Android.Resource.Id) }.SelectMany(t => t.GetFields())
                .FirstOrDefault(f => (int)f.GetRawConstantValue() == id)?.Name;

        // ---- the screen as text, and taps by a view's id name (or #N, its place among the visible views).
        public static List<View> VisibleViews()
        {
            var list = new List<View>();
            void Walk(View v)
            {
                if (v == null || v.Visibility != ViewStates.Visible) return;
                list.Add(v);
                if (v is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) Walk(g.GetChildAt(i));
            }
            Walk(Top?.ContentView);
            return list;
        }

        public static IEnumerable<string> Screen()
        {
            if (Top == null) yield break;
            yield return $"== {Top.Title} ({Top.GetType().Name})";
            var views = VisibleViews();
            for (int i = 0; i < views.Count; i++)
            {
                var v = views[i];
                if (v.Parent is ListView list)
                    yield return $"  -- row {IndexIn(list, v)} of {IdName(list.Id)}";
                var name = v.Id != -1 ? IdName(v.Id) : "#" + i;
                if (v is TextView t) yield return $"  {name} [{v.GetType().Name}{(v is RadioButton { Checked: true } ? ", checked" : "")}] {t.Text.ReplaceLineEndings(" ")}";
                else if (v.Id != -1) yield return $"  {name} [{v.GetType().Name}]";
            }
        }

        static int IndexIn(ViewGroup g, View v)
        {
            for (int i = 0; i < g.ChildCount; i++) if (g.GetChildAt(i) == v) return i;
            return -1;
        }

        /// <summary>A visible view by id name or #N; with a row, the view of that id inside that list row.</summary>
        public static View Find(string name, int row = -1)
        {
            var views = VisibleViews();
            if (name.StartsWith("#")) return views[int.Parse(name.Substring(1))];
            var matches = views.Where(v => v.Id != -1 && IdName(v.Id) == name).ToList();
            if (row >= 0) matches = matches.Where(v => RowOf(v) == row).ToList();
            return matches.FirstOrDefault() ?? throw new ArgumentException("no visible view " + name + (row >= 0 ? " in row " + row : ""));
        }

        static int RowOf(View v)
        {
            for (; v?.Parent != null; v = v.Parent)
                if (v.Parent is ListView list) return IndexIn(list, v);
            return -1;
        }

        public static void Click(string name, int row = -1)
        {
            Find(name, row).PerformClick();
            Layout();
        }

        public static void Select(string name, int position)
        {
            ((Spinner)Find(name)).SetSelection(position);
            Layout();
        }
    }
}

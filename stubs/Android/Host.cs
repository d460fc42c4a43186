/*
 * Stand-in for the system side of an Android device (no Android API of its own): the one UI
 * thread and its looper, the installed app's package (its Resource ids, its res/ XML, assets and
 * manifest, read from the app's output folder), the activity stack, the dialogs on screen and
 * what the system prints. stubs/Device drives it; the members the app calls live in the Android
 * types beside this file.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;

[assembly: InternalsVisibleTo("Device")]

namespace AndroidHost
{
    public static class Host
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        public static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";

        // --------------------------------------------
        //  The UI thread
        // --------------------------------------------

        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread ui;
        static int pending, operations;

        public static bool IsUiThread => Thread.CurrentThread == ui;

        // True when nothing waits in the queue and no async void method started on the UI thread runs.
        public static bool Idle => Volatile.Read(ref pending) == 0 && Volatile.Read(ref operations) == 0;

        public static void Post(Action action)
        {
            lock (queue)
            {
                if (ui == null)
                {
                    ui = new Thread(Loop) { IsBackground = true, Name = "main" };
                    ui.Start();
                }
            }
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        // Runs the action on the UI thread and waits for it; its exception is thrown here.
        public static void Invoke(Action action)
        {
            if (IsUiThread)
            {
                action();
                return;
            }
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Post(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void WaitIdle(int timeoutMs)
        {
            var watch = Stopwatch.StartNew();
            while (!Idle && watch.ElapsedMilliseconds < timeoutMs)
                Thread.Sleep(10);
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new Looper());
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Report(e); }
                finally { Interlocked.Decrement(ref pending); }
            }
        }

        class Looper : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Host.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));
            public override void OperationStarted() => Interlocked.Increment(ref operations);
            public override void OperationCompleted() => Interlocked.Decrement(ref operations);
            public override SynchronizationContext CreateCopy() => this;
        }

        // --------------------------------------------
        //  What the system prints
        // --------------------------------------------

        static readonly List<string> notes = new List<string>();

        // An exception the app leaves uncaught on the UI thread: printed, and the UI thread goes on.
        public static void Report(Exception e)
        {
            Console.Error.WriteLine("E/AndroidRuntime: " + e);
            Note("app error: " + e.GetType().Name + ": " + e.Message);
        }

        public static void Note(string text)
        {
            lock (notes) notes.Add(text);
        }

        public static List<string> TakeNotes()
        {
            lock (notes)
            {
                var taken = notes.ToList();
                notes.Clear();
                return taken;
            }
        }

        // --------------------------------------------
        //  The installed app
        // --------------------------------------------

        public static Assembly App { get; private set; }
        public static string AppDir { get; private set; }
        static Dictionary<string, Dictionary<string, int>> ids;
        static Dictionary<int, string> names;
        static XElement manifest;

        static void Install(Assembly app)
        {
            App = app;
            AppDir = Path.GetDirectoryName(app.Location);
            ids = new Dictionary<string, Dictionary<string, int>>();
            names = new Dictionary<int, string>();
            var resource = app.GetTypes().First(t => t.Name == "Resource" && t.DeclaringType == null);
            foreach (var kind in resource.GetNestedTypes())
            {
                var map = ids[kind.Name] = new Dictionary<string, int>();
                foreach (var field in kind.GetFields().Where(f => f.IsLiteral && f.FieldType == typeof(int)))
                {
                    map[field.Name] = (int)field.GetRawConstantValue();
                    names[map[field.Name]] = field.Name;
                }
            }
            manifest = XElement.Load(Path.Combine(AppDir, "AndroidManifest.xml"));
        }

        // kind is the Resource class's nested class: Id, Layout, Menu, Drawable, String, Color, Style.
        public static int Id(string kind, string name)
        {
            if (name.StartsWith("@"))
            {
                var parts = name.Substring(1).TrimStart('+').Split('/');
                if (parts[0].Contains(':'))
                    return 0;
                kind = char.ToUpper(parts[0][0]) + parts[0].Substring(1);
                name = parts[1];
            }
            return ids.TryGetValue(kind, out var map) && map.TryGetValue(name.Replace('.', '_'), out var id) ? id : 0;
        }

        public static string Name(int id) => names != null && names.TryGetValue(id, out var name) ? name : null;

        public static XElement ResourceXml(string folder, int id)
        {
            var path = Path.Combine(AppDir, "Resources", folder, Name(id) + ".xml");
            if (!File.Exists(path))
                throw new InvalidOperationException("Resource not found: " + folder + "/" + Name(id));
            return XElement.Load(path);
        }

        // "@string/name" gives that string from Resources/values; any other text is itself.
        public static string Value(string text)
        {
            if (text == null || !text.StartsWith("@string/"))
                return text;
            var name = text.Substring(8);
            foreach (var file in Directory.GetFiles(Path.Combine(AppDir, "Resources", "values"), "*.xml"))
            {
                var found = XElement.Load(file).Elements("string").FirstOrDefault(e => (string)e.Attribute("name") == name);
                if (found != null)
                    return found.Value;
            }
            return text;
        }

        public static string PackageName => (string)manifest.Attribute("package");

        public static string Label(Type activity) =>
            Value(activity.GetCustomAttribute<ActivityAttribute>()?.Label
                  ?? (string)manifest.Element("application")?.Attribute(AndroidNs + "label"));

        // --------------------------------------------
        //  Activities and dialogs
        // --------------------------------------------

        public static readonly List<Activity> Activities = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static Activity Top => Activities.LastOrDefault();

        // Installs the app, creates its Application class and starts its MainLauncher activity.
        public static void Start(Assembly app)
        {
            Invoke(() =>
            {
                Activities.Clear();
                Dialogs.Clear();
                AndroidHUD.AndHUD.Shared.Dismiss();
                TakeNotes();
                Install(app);
                var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
                var application = (Application)(type.GetConstructor(new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }) != null
                    ? Activator.CreateInstance(type, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
                    : Activator.CreateInstance(type));
                Application.current = application;
                application.OnCreate();
                var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Launch(new Intent(application, launcher) { Action = Intent.ActionMain }, false);
            });
        }

        // Starts the activity the intent names, or the one whose intent filter takes it.
        // fromApp: started by the app's own StartActivity, where LaunchMode SingleTop applies.
        public static void Launch(Intent intent, bool fromApp)
        {
            // Implicit intents match on action, data scheme and host only, and the first matching
            // type wins: Categories is never checked, unlike Android, which requires the filter to
            // list each category of the intent, including the default one StartActivity adds, and
            // shows a chooser when several activities match.
            var type = intent.Component ?? App.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f =>
                f.Actions.Contains(intent.Action) && intent.Data != null
                && string.Equals(f.DataScheme, intent.Data.Scheme, StringComparison.OrdinalIgnoreCase)
                && (f.DataHost == null || string.Equals(f.DataHost, intent.Data.Host, StringComparison.OrdinalIgnoreCase))));
            if (type == null)
            {
                Note("no activity takes " + intent.Action + " " + intent.Data);
                return;
            }
            var top = Top;
            // Only SingleTop is honoured, and only for the app's own launches; SingleTask and
            // SingleInstance start a new instance the way Multiple does, unlike Android, which
            // brings the existing instance forward.
            if (fromApp && top != null && top.GetType() == type
                && type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == Android.Content.PM.LaunchMode.SingleTop)
            {
                top.NewIntent(intent);
                return;
            }
            if (top != null)
            {
                top.PerformPause();
                if (top.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                    Activities.Remove(top);
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Activities.Add(activity);
            activity.PerformCreate();
        }

        public static void Finish(Activity activity)
        {
            if (!Activities.Contains(activity))
                return;
            bool top = activity == Top;
            // Finishing runs only the pause step before the activity leaves the stack, whereas
            // Android would also call OnStop and OnDestroy on it.
            activity.PerformPause();
            Activities.Remove(activity);
            Dialogs.RemoveAll(d => d.Context == activity);
            if (top)
                Top?.PerformResume();
        }
    }
}

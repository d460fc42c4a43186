/*
 * Stand-in for Mono.Android's app-level types (Android.App, Android.Content, Android.Content.PM,
 * Android.Content.Res, Android.OS, Android.Net, Android.Util, Android.Text,
 * Android.Graphics.Drawables): activity life cycle, intents, the Application, assets, resources,
 * bundles and dialogs, doing for the app's calls what a device does. AndroidHost.Host holds the
 * device side.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AndroidHost;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
    }

    public partial class Application : ContextWrapper
    {
        internal static Application current;

        public Application()
        {
        }

        protected Application(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public static Android.Content.Context Context => current;

        public virtual void OnCreate()
        {
        }
    }

    public partial class Activity
    {
        string title;
        internal View content;
        internal bool resumed;
        internal Menu optionsMenu;

        public Intent Intent { get; set; }

        public string Title
        {
            get => title ?? Host.Label(GetType());
            set => title = value;
        }

        public View CurrentFocus { get; internal set; }

        public virtual LayoutInflater LayoutInflater => new LayoutInflater(this);

        public virtual MenuInflater MenuInflater => new MenuInflater(this);

        public virtual void SetContentView(int layoutResID)
        {
            content = LayoutInflater.Inflate(layoutResID, null);
        }

        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);

        public void RunOnUiThread(Action action)
        {
            if (Host.IsUiThread)
                action();
            else
                Host.Post(action);
        }

        public void Finish() => RunOnUiThread(() => Host.Finish(this));

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            OnCreate(savedInstanceState);
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void InvalidateOptionsMenu()
        {
            optionsMenu = new Menu();
            CreateOptionsMenu(optionsMenu);
        }

        internal virtual void CreateOptionsMenu(Menu menu) => OnCreateOptionsMenu(menu);

        internal virtual bool OptionsItemSelected(IMenuItem item) => OnOptionsItemSelected(item);

        internal void PerformCreate()
        {
            // savedInstanceState is always null here, unlike Android, which hands back the saved
            // Bundle when it recreates an activity, so restore paths in OnCreate never run in this
            // stub.
            OnCreate(null);
            OnStart();
            InvalidateOptionsMenu();
            PerformResume();
        }

        internal virtual void PerformResume()
        {
            OnResume();
            resumed = true;
        }

        internal virtual void PerformPause()
        {
            if (!resumed)
                return;
            resumed = false;
            OnPause();
        }

        internal void NewIntent(Intent intent) => OnNewIntent(intent);
    }

    public partial class Dialog : Java.Lang.Object
    {
        internal string title, message;
        internal string[] items;
        internal EventHandler<DialogClickEventArgs> itemsHandler;
        internal View view;
        internal bool cancelable = true;
        internal readonly List<KeyValuePair<string, Action>> buttons = new List<KeyValuePair<string, Action>>();

        public Dialog(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }

        public bool IsShowing => Host.Dialogs.Contains(this);

        public void Show()
        {
            if (Context is Activity activity && !Host.Activities.Contains(activity))
                throw new WindowManagerBadTokenException("Unable to add window -- is your activity running?");
            if (!IsShowing)
                Host.Dialogs.Add(this);
        }

        public void Dismiss() => Host.Dialogs.Remove(this);

        // The user presses a button: its handler runs, then the dialog goes.
        internal bool Press(string text)
        {
            var button = buttons.FirstOrDefault(b => string.Equals(b.Key, text, StringComparison.OrdinalIgnoreCase));
            if (button.Key == null)
                return false;
            button.Value?.Invoke();
            Dismiss();
            return true;
        }

        internal void Pick(int which)
        {
            itemsHandler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }
    }

    public partial class DatePickerDialog : Dialog
    {
        public DatePickerDialog(Android.Content.Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            var date = new DateTime(year, monthOfYear + 1, dayOfMonth);
            title = "Set date";
            message = date.ToLongDateString();
            // No picker is shown, so OK always reports the date passed to the constructor, whereas
            // on Android the user can change it before pressing OK.
            buttons.Add(new KeyValuePair<string, Action>("OK", () => callBack?.Invoke(this, new DateSetEventArgs(date))));
            buttons.Add(new KeyValuePair<string, Action>("Cancel", null));
        }

        public partial class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date)
            {
                Date = date;
            }

            public DateTime Date { get; }
        }
    }

    public partial class TimePickerDialog : Dialog
    {
        public TimePickerDialog(Android.Content.Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base(context)
        {
            title = "Set time";
            message = $"{hourOfDay:00}:{minute:00}";
            // OK always reports the starting hour and minute, and is24HourView is ignored, whereas
            // Android lets the user pick a time in a 12- or 24-hour view.
            buttons.Add(new KeyValuePair<string, Action>("OK", () => callBack?.Invoke(this, new TimeSetEventArgs(hourOfDay, minute))));
            buttons.Add(new KeyValuePair<string, Action>("Cancel", null));
        }

        public partial class TimeSetEventArgs : EventArgs
        {
            public TimeSetEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }
}

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string InputMethodService = "input_method";

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual string PackageName => Host.PackageName;

        public virtual Resources Resources => new Resources();

        public virtual AssetManager Assets => new AssetManager();

        public virtual void StartActivity(Intent intent)
        {
            void Start() => Host.Launch(intent, true);
            if (Host.IsUiThread)
                Start();
            else
                Host.Post(Start);
        }

        /// <summary>
        /// Only "input_method" gives a service; every other name returns null, unlike Android,
        /// which also returns many other system services.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name) =>
            name == InputMethodService ? new Android.Views.InputMethods.InputMethodManager() : null;
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        public Intent(Context packageContext, Type type)
        {
            // packageContext is ignored and only the type is kept, whereas Android takes the
            // package for the component from that context.
            Component = type;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        internal Type Component { get; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
    }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }
}

namespace Android.Content.Res
{
    // The app's files under Assets/, as packed into the app.
    public partial class AssetManager : Java.Lang.Object
    {
        string Path(string name) => System.IO.Path.Combine(Host.AppDir, "Assets", name);

        public string[] List(string path) =>
            Directory.Exists(Path(path)) ? Directory.GetFileSystemEntries(Path(path)).Select(System.IO.Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];

        public Stream Open(string fileName) => File.OpenRead(Path(fileName));
    }

    public partial class Resources : Java.Lang.Object
    {
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) =>
            Host.Name(id) != null ? new Android.Graphics.Drawables.Drawable(id) : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public int GetIdentifier(string name, string defType, string defPackage) =>
            defPackage == Host.PackageName ? Host.Id(char.ToUpper(defType[0]) + defType.Substring(1), name) : 0;

        public partial class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
        internal Drawable(int id)
        {
            ResourceId = id;
        }

        internal int ResourceId { get; }
    }
}

namespace Android.OS
{
    public sealed partial class Bundle
    {
        readonly Dictionary<string, object> appValues = new Dictionary<string, object>();

        public void PutInt(string key, int value) => appValues[key] = value;
        public void PutBoolean(string key, bool value) => appValues[key] = value;
        public void PutString(string key, string value) => appValues[key] = value;
        public int GetInt(string key) => appValues.TryGetValue(key, out var v) && v is int i ? i : 0;
        public bool GetBoolean(string key) => appValues.TryGetValue(key, out var v) && v is bool b && b;
        public string GetString(string key) => appValues.TryGetValue(key, out var v) ? v as string : null;
    }

    public sealed partial class PersistableBundle : Java.Lang.Object
    {
    }

    public partial interface IBinder
    {
    }

    public partial class Binder : Java.Lang.Object, IBinder
    {
    }
}

namespace Android.Net
{
    public partial class Uri : Java.Lang.Object
    {
        readonly System.Uri uri;

        Uri(string text)
        {
            // System.Uri throws UriFormatException for relative or malformed text, unlike
            // Android's Uri.Parse, which does not validate its input and returns a Uri anyway.
            uri = new System.Uri(text);
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => uri.Scheme;
        public string Host => uri.Host;

        public string GetQueryParameter(string key)
        {
            foreach (var pair in uri.Query.TrimStart('?').Split('&'))
            {
                var kv = pair.Split(new[] { '=' }, 2);
                if (System.Net.WebUtility.UrlDecode(kv[0]) == key)
                    return kv.Length > 1 ? System.Net.WebUtility.UrlDecode(kv[1]) : "";
            }
            return null;
        }

        public override string ToString() => uri.OriginalString;
    }
}

namespace Android.Util
{
    public sealed partial class Log : Java.Lang.Object
    {
        public static int Debug(string tag, string msg)
        {
            // Writes to standard error instead of logcat and returns 0, where Android returns the
            // number of bytes written.
            Console.Error.WriteLine("D/" + tag + ": " + msg);
            return 0;
        }
    }
}

namespace Android.Text
{
    public partial class TextUtils : Java.Lang.Object
    {
        public static bool Equals(string a, string b) => a == b;
    }

    public partial class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
        {
            Text = text;
            Start = start;
            BeforeCount = before;
            AfterCount = after;
        }

        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }
}

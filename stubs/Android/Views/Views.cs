/*
 * Stand-in for Mono.Android's views (Android.Views, Android.Views.InputMethods, Android.Widget,
 * Android.Webkit): a view tree built by LayoutInflater from the app's Resources/layout XML, menus
 * from Resources/menu XML, text fields, buttons, lists read through their adapters, and a WebView
 * that keeps its page, base URL and scripts and calls its client.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AndroidHost;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public partial class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; } = -1;

        public ViewStates Visibility { get; set; }

        internal ViewGroup ParentGroup { get; set; }

        internal int BackgroundResource { get; private set; }

        public event EventHandler Click;

        /// <summary>
        /// A new Binder on every read whenever the view has a parent group, and null for a view
        /// with none, such as an inflated root. Android instead gives the token of the window the
        /// view is attached to, whatever its parent.
        /// </summary>
        public IBinder WindowToken => ParentGroup != null ? new Binder() : null;

        public bool PerformClick()
        {
            OnClick();
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        internal virtual void OnClick()
        {
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        // Takes the attributes of its element in a layout file.
        internal virtual void Inflated(XElement element)
        {
            var id = (string)element.Attribute(Host.AndroidNs + "id");
            if (id != null)
                Id = Host.Id("Id", id);
            var visibility = (string)element.Attribute(Host.AndroidNs + "visibility");
            if (visibility != null)
                Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
        }
    }

    public partial class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public virtual void AddView(View child)
        {
            child.ParentGroup?.RemoveView(child);
            children.Add(child);
            child.ParentGroup = this;
        }

        public virtual void RemoveView(View view)
        {
            if (children.Remove(view))
                view.ParentGroup = null;
        }

        internal override View Find(int id) => base.Find(id) ?? children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        static Dictionary<string, Type> viewTypes;

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(Host.ResourceXml("layout", resource));
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        // A layout element names its view class, fully qualified or not: the stand-in's class of that name.
        View Build(XElement element)
        {
            viewTypes ??= typeof(View).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
                .GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
            var name = element.Name.LocalName;
            name = name.Substring(name.LastIndexOf('.') + 1);
            if (!viewTypes.TryGetValue(name, out var type))
                throw new InflateException("Binary XML file: Error inflating class " + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            view.Inflated(element);
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }

    public partial class InflateException : Exception
    {
        public InflateException(string message) : base(message)
        {
        }
    }

    public partial class WindowManagerBadTokenException : Exception
    {
        public WindowManagerBadTokenException(string message) : base(message)
        {
        }
    }

    public partial interface IMenu
    {
        IMenuItem FindItem(int id);
        int Size();
        IMenuItem GetItem(int index);
    }

    public partial interface IMenuItem
    {
        int ItemId { get; }
        IMenuItem SetIcon(int iconRes);
    }

    internal partial class Menu : IMenu
    {
        internal readonly List<MenuItem> items = new List<MenuItem>();

        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
    }

    internal partial class MenuItem : IMenuItem
    {
        public int ItemId { get; internal set; }
        internal string Title { get; set; }
        internal int Icon { get; set; }

        public IMenuItem SetIcon(int iconRes)
        {
            Icon = iconRes;
            return this;
        }
    }

    public partial class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater(Context context)
        {
        }

        // Reads the app's menu file: its items, those in groups included.
        public void Inflate(int menuRes, IMenu menu)
        {
            foreach (var item in Host.ResourceXml("menu", menuRes).Descendants("item"))
            {
                ((Menu)menu).items.Add(new MenuItem
                {
                    ItemId = Host.Id("Id", (string)item.Attribute(Host.AndroidNs + "id") ?? ""),
                    Title = Host.Value((string)item.Attribute(Host.AndroidNs + "title")),
                    Icon = Host.Id("Drawable", (string)item.Attribute(Host.AndroidNs + "icon") ?? ""),
                });
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    public partial class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;
    }
}

namespace Android.Widget
{
    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public partial class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        public string Text
        {
            get => text;
            set
            {
                var before = text;
                text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, before.Length, text.Length));
            }
        }

        internal string Hint { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        internal override void Inflated(System.Xml.Linq.XElement element)
        {
            base.Inflated(element);
            text = Host.Value((string)element.Attribute(Host.AndroidNs + "text")) ?? "";
            Hint = Host.Value((string)element.Attribute(Host.AndroidNs + "hint"));
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public partial class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        internal Drawable Drawable { get; private set; }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }
    }

    public partial interface IListAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        // The list reads its adapter each time it is drawn, so a change shows on the next draw.
        public void NotifyDataSetChanged()
        {
        }
    }

    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public partial class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly IList objects;

        public ArrayAdapter(Context context, int resource, IList objects)
        {
            this.context = context;
            this.resource = resource;
            this.objects = objects;
        }

        public override int Count => objects.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? new LayoutInflater(context).Inflate(resource, parent, false));
            // A null item ends up as empty text, since the Text setter turns null into "".
            // Android's ArrayAdapter calls toString on the item and fails on null.
            view.Text = objects[position]?.ToString();
            return view;
        }
    }

    public partial class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>
        /// The id handed to ItemClick is the position itself, not the adapter's GetItemId, unlike
        /// Android, which passes the adapter's id for that position.
        /// </summary>
        internal void PerformItemClick(View view, int position) =>
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, position));

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public partial class ListView : AdapterView
    {
        public ListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }
    }
}

namespace Android.Webkit
{
    public partial class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
    }

    public partial interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public partial class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
    }

    public partial class WebChromeClient : Java.Lang.Object
    {
    }

    // Keeps the page it is given; there is no script engine, so scripts are kept in order, not run.
    public partial class WebView : ViewGroup
    {
        WebViewClient client;

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        internal string BaseUrl { get; private set; }
        internal string Url { get; private set; }
        internal string Data { get; private set; }
        internal List<string> Scripts { get; } = new List<string>();
        internal WebChromeClient ChromeClient { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            this.client = client;
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            ChromeClient = client;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Load(baseUrl, historyUrl ?? "about:blank", data);
        }

        public void LoadUrl(string url)
        {
            var path = url.StartsWith("file://") ? url.Substring(7) : null;
            Load(url, url, path != null && File.Exists(path) ? File.ReadAllText(path) : null);
        }

        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            // The result callback is never called, not even with null, while Android's WebView
            // calls it with the script's result.
            Scripts.Add(script);
        }

        void Load(string baseUrl, string url, string data)
        {
            BaseUrl = baseUrl;
            Url = url;
            Data = data;
            Scripts.Clear();
            Host.Post(() => client?.OnPageFinished(this, url));
        }

        // The user follows a link on the page: the client may take it, else the page loads.
        internal void FollowLink(string url)
        {
            if (client == null || !client.ShouldOverrideUrlLoading(this, url))
                LoadUrl(url);
        }
    }
}

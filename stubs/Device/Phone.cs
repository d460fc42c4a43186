/*
 * The stand-in phone: starts the app on the Android stand-in as Android would (its Application
 * class, then its MainLauncher activity) and takes one command line at a time, returning what
 * the screen shows or what the command made the phone print. Program.cs feeds it standard input;
 * tests drive it in-process:
 *
 *   var phone = new Phone();   // in a process whose HOME/Documents is the app's files folder
 *   phone.Start();
 *   phone.Run("wait 3000");
 *   string screen = phone.Run("screen");
 *
 * Commands: screen, type <id> <text>, tap <id>, item <listId> <position>, nav [<menuItemId>],
 * menu <menuItemId>, link <url>, dialog <button or item>, back, open <uri>, wait <ms>, quit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Gms.Ads.DoubleClick;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidHost;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;
using HtmlAgilityPack;

namespace Device
{
    public class Phone
    {
        // How long a command may take to settle: its UI work and the async handlers it started.
        public const int SettleMs = 60000;

        readonly Assembly app;

        public Phone() : this(typeof(IXTALOR.Droid.AppDelegate).Assembly)
        {
        }

        public Phone(Assembly app)
        {
            this.app = app;
        }

        // Points the services at the servers; null leaves one as it is. Call before any service is used.
        public static void SetServers(string userApi, string update, string contentApi)
        {
            if (userApi != null)
                IXTALOR.Services.UserRestService.baseAddress = userApi;
            if (update != null)
                IXTALOR.Core.Services.UpdateRestService.baseAddress = update;
            if (contentApi != null)
                IXTALOR.Services.ContentRestService.baseAddress = contentApi;
        }

        public string Start()
        {
            Host.Start(app);
            Host.WaitIdle(SettleMs);
            return Output("");
        }

        public string Run(string line)
        {
            var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return "";
            string command = words[0], rest = words.Length > 1 ? words[1].Trim() : "", result = "";
            try
            {
                if (command == "wait")
                    Thread.Sleep(int.Parse(rest));
                else
                    Host.Invoke(() => result = Command(command, rest));
            }
            catch (Exception e)
            {
                result = "error: " + e.Message;
            }
            if (command != "screen")
                Host.WaitIdle(SettleMs);
            return Output(result);
        }

        static string Output(string result) =>
            string.Join("\n", Host.TakeNotes().Append(result).Where(s => !string.IsNullOrEmpty(s)));

        // --------------------------------------------
        //  Commands, run on the UI thread
        // --------------------------------------------

        string Command(string command, string rest)
        {
            var activity = Host.Top;
            if (activity == null && command != "screen" && command != "open")
                return "the app is closed";
            var args = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            switch (command)
            {
                case "screen":
                    return Screen();
                case "type":
                    var editText = Find<EditText>(args[0]);
                    activity.CurrentFocus = editText;
                    editText.Text = args.Length > 1 ? args[1] : "";
                    return "";
                case "tap":
                    Find<View>(rest).PerformClick();
                    return "";
                case "item":
                    var list = Find<ListView>(args[0]);
                    int position = int.Parse(args[1]);
                    if (list.Adapter == null || position < 0 || position >= list.Adapter.Count)
                        return "no item " + position + " in " + args[0];
                    // A real tap passes the list row that is on screen to the item click, but here
                    // a new row view is built from the adapter for that position and passed in its
                    // place.
                    list.PerformItemClick(list.Adapter.GetView(position, null, list), position);
                    return "";
                case "nav":
                    var nav = Tree(activity.content, true).OfType<NavigationView>().FirstOrDefault() ?? throw new Exception("no navigation drawer");
                    (nav.ParentGroup as DrawerLayout)?.OpenDrawer(AndroidX.Core.View.GravityCompat.Start);
                    if (rest.Length > 0)
                        nav.Select(nav.Menu.FindItem(IdOf(rest)) ?? throw new Exception("no drawer item " + rest));
                    return "";
                case "menu":
                    activity.OptionsItemSelected(activity.optionsMenu?.FindItem(IdOf(rest)) ?? throw new Exception("no menu item " + rest));
                    return "";
                case "link":
                    (Tree(activity.content).OfType<WebView>().FirstOrDefault() ?? throw new Exception("no web page on screen")).FollowLink(rest);
                    return "";
                case "dialog":
                    var dialog = Host.Dialogs.LastOrDefault() ?? throw new Exception("no dialog");
                    if (!dialog.Press(rest))
                    {
                        int index = dialog.items == null ? -1 : Array.FindIndex(dialog.items, i => string.Equals(i, rest, StringComparison.OrdinalIgnoreCase));
                        if (index < 0 && (!int.TryParse(rest, out index) || dialog.items == null || index >= dialog.items.Length))
                            throw new Exception("no button or item " + rest);
                        dialog.Pick(index);
                    }
                    return "";
                case "back":
                    var top = Host.Dialogs.LastOrDefault();
                    if (top == null)
                        activity.OnBackPressed();
                    else if (top.cancelable)
                        top.Dismiss();
                    return "";
                case "open":
                    Host.Launch(new Intent(Intent.ActionView, Android.Net.Uri.Parse(rest)), false);
                    return "";
                case "quit":
                    Host.Activities.ToList().ForEach(Host.Finish);
                    return "";
                default:
                    return "unknown command " + command + "; commands: screen, type <id> <text>, tap <id>, item <listId> <position>, "
                           + "nav [<menuItemId>], menu <menuItemId>, link <url>, dialog <button or item>, back, open <uri>, wait <ms>, quit";
            }
        }

        static int IdOf(string name)
        {
            int id = Host.Id("Id", name);
            return id != 0 ? id : throw new Exception("no id " + name);
        }

        // A view the user can see, in the open dialog first, then in the activity.
        T Find<T>(string name) where T : View
        {
            int id = IdOf(name);
            var roots = Host.Dialogs.AsEnumerable().Reverse().Select(d => d.view).Append(Host.Top.content);
            var view = roots.SelectMany(r => Tree(r)).FirstOrDefault(v => v.Id == id) ?? throw new Exception("no " + name + " on screen");
            return view as T ?? throw new Exception(name + " is a " + view.GetType().Name);
        }

        // The views shown: nothing hidden or gone, and the drawer's view only while it is open.
        static bool Shown(View view, bool closedDrawer = false) =>
            view != null && view.Visibility == ViewStates.Visible
            && (closedDrawer || !(view is NavigationView && view.ParentGroup is DrawerLayout drawer && !drawer.Open));

        static IEnumerable<View> Tree(View view, bool closedDrawer = false) =>
            !Shown(view, closedDrawer) ? Enumerable.Empty<View>()
            : view is ViewGroup group ? group.children.SelectMany(c => Tree(c, closedDrawer)).Prepend(view) : new[] { view };

        // --------------------------------------------
        //  The screen as text
        // --------------------------------------------

        string Screen()
        {
            var activity = Host.Top;
            if (activity == null)
                return "(the app is closed)";
            var lines = new List<string> { "activity: " + activity.GetType().Name, "title: " + activity.Title };
            if (activity is AppCompatActivity compat && compat.SupportActionBar != null)
                lines.Add("action bar: " + (compat.SupportActionBar.IsShowing ? "shown" : "hidden"));
            Describe(activity.content, lines, "");
            if (activity.optionsMenu != null && activity.optionsMenu.items.Count > 0)
                lines.Add("menu: " + string.Join(", ", activity.optionsMenu.items.Select(i =>
                    Host.Name(i.ItemId) + " \"" + i.Title + "\"" + (i.Icon != 0 ? " [" + Host.Name(i.Icon) + "]" : ""))));
            foreach (var dialog in Host.Dialogs)
            {
                lines.Add("dialog: " + dialog.title);
                if (dialog.message != null)
                    lines.Add("  message: " + dialog.message);
                for (int i = 0; dialog.items != null && i < dialog.items.Length; i++)
                    lines.Add($"  item [{i}] {dialog.items[i]}");
                Describe(dialog.view, lines, "  ");
                lines.Add("  buttons: " + string.Join(" ", dialog.buttons.Select(b => "[" + b.Key + "]")));
            }
            if (AndroidHUD.AndHUD.Shared.Message != null)
                lines.Add("hud: " + AndroidHUD.AndHUD.Shared.Message);
            return string.Join("\n", lines);
        }

        static void Describe(View view, List<string> lines, string pad)
        {
            if (!Shown(view))
                return;
            string id = Host.Name(view.Id) ?? "", background = view.BackgroundResource != 0 ? " [" + Host.Name(view.BackgroundResource) + "]" : "";
            switch (view)
            {
                case NavigationView nav:
                    lines.Add(pad + "drawer: " + string.Join(", ", ((Menu)nav.Menu).items.Select(i => Host.Name(i.ItemId) + " \"" + i.Title + "\"")));
                    break;
                case WebView web:
                    lines.Add(pad + "WebView " + id + ": " + web.BaseUrl);
                    lines.AddRange(Page(web.Data).Concat(web.Scripts.Select(s => "script: " + s)).Select(l => pad + "  " + l));
                    break;
                case ListView list:
                    lines.Add(pad + "ListView " + id + (list.Adapter == null ? " (no adapter)" : ""));
                    for (int i = 0; list.Adapter != null && i < list.Adapter.Count; i++)
                        lines.Add($"{pad}  [{i}] {Row(list.Adapter.GetView(i, null, list))}");
                    break;
                case TextView text when id.Length > 0 || text.Text.Length > 0:
                    lines.Add(pad + view.GetType().Name + " " + id + ": " + text.Text
                              + (text.Text.Length == 0 && text.Hint != null ? "(" + text.Hint + ")" : "") + background);
                    break;
                case PublisherAdView ad:
                    lines.Add(pad + "ad banner " + ad.AdUnitId + " (no ad fetched)");
                    break;
                case ImageView image when id.Length > 0:
                    lines.Add(pad + "ImageView " + id + (image.Drawable != null ? " [" + Host.Name(image.Drawable.ResourceId) + "]" : ""));
                    break;
                default:
                    if (background.Length > 0)
                        lines.Add(pad + "View " + id + background);
                    break;
            }
            if (view is ViewGroup group && !(view is ListView || view is WebView || view is NavigationView))
                group.children.ForEach(c => Describe(c, lines, pad));
        }

        // A list row: its texts, colour and icon, as one line.
        static string Row(View row) => string.Join(" | ", Tree(row).Select(v =>
            v is TextView t ? t.Text
            : v is ImageView i && i.Drawable != null ? "(" + Host.Name(i.Drawable.ResourceId) + ")"
            : v.BackgroundResource != 0 ? "[" + Host.Name(v.BackgroundResource) + "]" : "").Where(s => s.Length > 0));

        static IEnumerable<string> Page(string html)
        {
            var doc = new HtmlDocument();
            doc.LoadHtml(html ?? "");
            string style = string.Join(" ", doc.DocumentNode.Descendants("style").Select(s => s.InnerText));
            foreach (var node in doc.DocumentNode.Descendants().Where(n => n.Name == "head" || n.Name == "script" || n.Name == "style").ToList())
                node.Remove();
            string Text(HtmlNode node) => Regex.Replace(WebUtility.HtmlDecode(string.Join(" ",
                node.DescendantsAndSelf().Where(n => n.NodeType == HtmlNodeType.Text).Select(n => n.InnerText))), @"\s+", " ").Trim();
            yield return "page: " + Text(doc.DocumentNode);
            foreach (var a in doc.DocumentNode.Descendants("a").Where(a => a.Attributes["href"] != null))
                yield return "link: " + Text(a) + " -> " + a.GetAttributeValue("href", "");
            // The background colours the page's style gives elements through their class.
            foreach (var node in doc.DocumentNode.Descendants().Where(n => n.GetAttributeValue("class", "").Length > 0))
            {
                var colour = Regex.Match(style, @"\." + Regex.Escape(node.GetAttributeValue("class", "")) + @"\s*\{\s*background:\s*([^;}]+)");
                if (colour.Success)
                    yield return "colour: " + node.Name + "." + node.GetAttributeValue("class", "") + " " + colour.Groups[1].Value.Trim();
            }
        }
    }
}

/*
 * Stand-in for the AndroidX and Material bindings (AndroidX.Fragment.App, AndroidX.AppCompat.App,
 * AndroidX.AppCompat.Widget, AndroidX.DrawerLayout.Widget, AndroidX.Core.View,
 * Google.Android.Material.Navigation): fragments and their transactions and back stack, the
 * support action bar, the drawer with its toggle, the navigation view and the AppCompat alert
 * dialog, as a device runs them for the app's calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AndroidHost;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AndroidX.Fragment.App
{
    public partial class Fragment : Java.Lang.Object
    {
        internal bool created;
        internal int containerId;

        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; internal set; }
        public bool HasOptionsMenu { get; set; }
        public View View { get; internal set; }
        public bool IsResumed { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }

    public partial class FragmentActivity : Activity
    {
        FragmentManager fragmentManager;

        public FragmentManager SupportFragmentManager => fragmentManager ??= new FragmentManager(this);

        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0)
                SupportFragmentManager.PopBackStack();
            else
                base.OnBackPressed();
        }

        // Commits made in OnCreate run as the activity starts, before it and its fragments resume.
        internal override void PerformResume()
        {
            SupportFragmentManager.ExecutePending();
            base.PerformResume();
            SupportFragmentManager.DispatchResume();
        }

        internal override void PerformPause()
        {
            if (resumed)
                SupportFragmentManager.DispatchPause();
            base.PerformPause();
        }

        internal override void CreateOptionsMenu(Menu menu)
        {
            base.CreateOptionsMenu(menu);
            foreach (var fragment in SupportFragmentManager.added.Where(f => f.HasOptionsMenu).ToList())
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
        }

        internal override bool OptionsItemSelected(IMenuItem item) =>
            base.OptionsItemSelected(item) || SupportFragmentManager.added.Where(f => f.HasOptionsMenu).ToList().Any(f => f.OnOptionsItemSelected(item));
    }

    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        internal readonly List<Fragment> added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        internal readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        // Like a commit, the pop runs on the UI thread's next turn.
        public void PopBackStack() => Host.Post(Pop);

        internal void ExecutePending()
        {
            while (pending.Count > 0)
            {
                var transaction = pending[0];
                pending.RemoveAt(0);
                Execute(transaction);
            }
        }

        void Execute(FragmentTransaction transaction)
        {
            foreach (var op in transaction.ops)
            {
                op.Removed.AddRange(added.Where(f => f.containerId == op.ContainerId));
                op.Removed.ForEach(Remove);
                // A fragment removed with no back stack entry to bring it back is detached.
                if (!transaction.addToBackStack)
                    op.Removed.ForEach(f => f.Activity = null);
                Add(op.ContainerId, op.Fragment);
            }
            if (transaction.addToBackStack)
                backStack.Add(transaction);
            activity.InvalidateOptionsMenu();
        }

        void Pop()
        {
            if (backStack.Count == 0)
                return;
            var transaction = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            foreach (var op in Enumerable.Reverse(transaction.ops))
            {
                Remove(op.Fragment);
                op.Fragment.Activity = null;
                op.Removed.ForEach(f => Add(op.ContainerId, f));
            }
            activity.InvalidateOptionsMenu();
        }

        /// <summary>
        /// Of the lifecycle callbacks, this stub calls only OnCreate, OnCreateView, OnResume and
        /// OnPause; the library also calls others, such as OnStart, OnStop and OnDestroy.
        /// </summary>
        void Add(int containerId, Fragment fragment)
        {
            fragment.Activity = activity;
            fragment.containerId = containerId;
            added.Add(fragment);
            if (!fragment.created)
            {
                fragment.created = true;
                fragment.OnCreate(null);
            }
            var container = activity.FindViewById<ViewGroup>(containerId);
            fragment.View = fragment.OnCreateView(activity.LayoutInflater, container, null);
            if (fragment.View != null)
                container?.AddView(fragment.View);
            if (activity.resumed)
                Resume(fragment);
        }

        void Remove(Fragment fragment)
        {
            Pause(fragment);
            if (fragment.View != null)
                fragment.View.ParentGroup?.RemoveView(fragment.View);
            fragment.View = null;
            added.Remove(fragment);
        }

        void Resume(Fragment fragment)
        {
            if (fragment.IsResumed)
                return;
            fragment.IsResumed = true;
            fragment.OnResume();
        }

        void Pause(Fragment fragment)
        {
            if (!fragment.IsResumed)
                return;
            fragment.IsResumed = false;
            fragment.OnPause();
        }

        internal void DispatchResume() => added.ToList().ForEach(Resume);

        internal void DispatchPause() => added.ToList().ForEach(Pause);
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        internal sealed class Op
        {
            public int ContainerId;
            public Fragment Fragment;
            public readonly List<Fragment> Removed = new List<Fragment>();
        }

        readonly FragmentManager manager;
        internal readonly List<Op> ops = new List<Op>();
        internal bool addToBackStack;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add(new Op { ContainerId = containerViewId, Fragment = fragment });
            return this;
        }

        public FragmentTransaction AddToBackStack(string name)
        {
            addToBackStack = true;
            return this;
        }

        public FragmentTransaction DisallowAddToBackStack()
        {
            addToBackStack = false;
            return this;
        }

        // Runs on the UI thread's next turn, as Android schedules a commit.
        public int Commit()
        {
            manager.pending.Add(this);
            Host.Post(manager.ExecutePending);
            return addToBackStack ? manager.BackStackEntryCount : -1;
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar != null ? new ActionBar(toolbar) : null;
        }
    }

    // The support action bar drawn by the activity's toolbar.
    public partial class ActionBar : Java.Lang.Object
    {
        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;

        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            this.toolbar = toolbar;
        }

        public bool IsShowing => toolbar.Visibility == ViewStates.Visible;

        public void Show() => toolbar.Visibility = ViewStates.Visible;

        public void Hide() => toolbar.Visibility = ViewStates.Gone;
    }

    public partial class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
    {
        /// <summary>
        /// This stub ignores the activity and the two content-description resources; the library
        /// uses those resources as accessibility descriptions of the toolbar's drawer button.
        /// </summary>
        public ActionBarDrawerToggle(Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            // The toolbar's navigation button opens and closes the drawer.
            toolbar.navigationClick = () =>
            {
                if (drawerLayout.IsDrawerOpen(AndroidX.Core.View.GravityCompat.Start))
                    drawerLayout.CloseDrawer(AndroidX.Core.View.GravityCompat.Start);
                else
                    drawerLayout.OpenDrawer(AndroidX.Core.View.GravityCompat.Start);
            };
        }

        /// <summary>
        /// Empty in this stub; the library updates the toolbar's drawer indicator to match whether
        /// the drawer is open.
        /// </summary>
        public void SyncState()
        {
        }
    }

    public partial class AlertDialog : Dialog
    {
        AlertDialog(Context context) : base(context)
        {
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.cancelable = cancelable;
                return this;
            }

            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.items = items;
                dialog.itemsHandler = handler;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.view = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, -1);

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(text, handler, -2);

            Builder Button(string text, EventHandler<DialogClickEventArgs> handler, int which)
            {
                dialog.buttons.Add(new KeyValuePair<string, Action>(text, () => handler?.Invoke(dialog, new DialogClickEventArgs(which))));
                return this;
            }

            /// <summary>
            /// Returns the one dialog the Builder made in its constructor, so repeated calls give
            /// the same object, whereas the library's Create builds a new dialog each time.
            /// </summary>
            public AlertDialog Create() => dialog;

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    public partial class Toolbar : ViewGroup
    {
        internal Action navigationClick;

        public Toolbar(Context context) : base(context)
        {
        }

        internal override void OnClick() => navigationClick?.Invoke();
    }
}

namespace AndroidX.Core.View
{
    public static partial class GravityCompat
    {
        public const int Start = 8388611;
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public partial class DrawerLayout : ViewGroup
    {
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();

        public DrawerLayout(Context context) : base(context)
        {
        }

        internal bool Open { get; private set; }

        /// <summary>
        /// This stub only stores listeners and never calls them; the library notifies them as the
        /// drawer slides, opens and closes.
        /// </summary>
        public void AddDrawerListener(IDrawerListener listener) => listeners.Add(listener);

        /// <summary>
        /// This stub ignores gravity and lets one flag answer for every edge. The library checks
        /// the drawer at that gravity, and its OpenDrawer and CloseDrawer throw if no drawer has
        /// that gravity.
        /// </summary>
        public bool IsDrawerOpen(int gravity) => Open;

        public void OpenDrawer(int gravity) => Open = true;

        public void CloseDrawer(int gravity) => Open = false;

        public partial interface IDrawerListener
        {
        }
    }
}

namespace Google.Android.Material.Navigation
{
    public partial class NavigationView : FrameLayout
    {
        IOnNavigationItemSelectedListener listener;

        public NavigationView(Context context) : base(context)
        {
        }

        public IMenu Menu { get; } = new Menu();

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener)
        {
            this.listener = listener;
        }

        // The user taps one of its items.
        internal bool Select(IMenuItem item) => listener != null && listener.OnNavigationItemSelected(item);

        internal override void Inflated(XElement element)
        {
            base.Inflated(element);
            var menu = (string)element.Attribute(Host.AppNs + "menu");
            if (menu != null)
                new MenuInflater(Context).Inflate(Host.Id("Menu", menu), Menu);
        }

        public partial interface IOnNavigationItemSelectedListener
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }
    }
}

// Stand-in for Mono.Android's Android.App.ActionBar: a title and, in tabs mode, tabs. The first
// tab added is selected at once; selecting another tab unselects the old one first, as on the
// phone.
using System;
using System.Collections.Generic;
using Android.Views;

namespace Android.App
{
    public enum ActionBarNavigationMode
    {
        Standard = 0,
        Tabs = 2,
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        internal readonly List<Tab> Tabs = new List<Tab>();
        internal Tab Selected;

        internal ActionBar(Activity activity, string title)
        {
            this.activity = activity;
            Title = title;
        }

        public string Title { get; set; }
        public ActionBarNavigationMode NavigationMode { get; set; }

        public int TabCount
        {
            get { return Tabs.Count; }
        }

        /// <summary>
        /// This body is empty here, while on Android it shows the up caret beside the home icon.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public Tab NewTab()
        {
            return new Tab(this);
        }

        public void AddTab(Tab tab)
        {
            // Android throws when a tab with no tab listener is added, but this stub adds it
            // anyway.
            Tabs.Add(tab);
            if (Tabs.Count == 1)
                SelectTab(tab);
        }

        public Tab GetTabAt(int index)
        {
            return Tabs[index];
        }

        internal void SelectTab(Tab tab)
        {
            // Selecting the tab that is already selected does nothing here, while Android raises
            // the tab's reselected callback instead.
            if (Selected == tab)
                return;
            var transaction = activity.FragmentManager.BeginTransaction();
            var old = Selected;
            Selected = tab;
            if (old != null)
                old.RaiseUnselected(transaction);
            tab.RaiseSelected(transaction);
        }

        public class Tab : Java.Lang.Object
        {
            readonly ActionBar bar;

            internal Tab(ActionBar bar)
            {
                this.bar = bar;
            }

            public View CustomView { get; private set; }

            public event EventHandler<TabEventArgs> TabSelected;
            public event EventHandler<TabEventArgs> TabUnselected;

            public Tab SetCustomView(int layoutResId)
            {
                CustomView = new LayoutInflater(bar.activity).Inflate(layoutResId, null);
                return this;
            }

            internal void Select()
            {
                bar.SelectTab(this);
            }

            internal void RaiseSelected(FragmentTransaction transaction)
            {
                TabSelected?.Invoke(this, new TabEventArgs(transaction));
            }

            internal void RaiseUnselected(FragmentTransaction transaction)
            {
                TabUnselected?.Invoke(this, new TabEventArgs(transaction));
            }
        }

        public class TabEventArgs : EventArgs
        {
            public TabEventArgs(FragmentTransaction fragmentTransaction)
            {
                FragmentTransaction = fragmentTransaction;
            }

            public FragmentTransaction FragmentTransaction { get; }
        }
    }
}

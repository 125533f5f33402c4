// Stand-in for Mono.Android's Android.App.Fragment, FragmentManager and FragmentTransaction. A
// committed transaction runs on the UI thread after the current work; each fragment is brought to
// its activity's state (created, view in its container, started, resumed) and follows it after.
// Detach tears the view down and Attach builds it again; Remove and Replace destroy.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        internal int State;                 // 0 new, 1 created, 2 view created, 3 started, 4 resumed
        internal bool Detached;
        internal bool HasMenu;
        internal int ContainerId;
        internal ViewGroup Container;

        public Activity Activity { get; internal set; }
        public View View { get; internal set; }
        internal string Tag;

        public bool IsDetached
        {
            get { return Detached; }
        }

        public void SetHasOptionsMenu(bool hasMenu)
        {
            if (HasMenu == hasMenu)
                return;
            HasMenu = hasMenu;
            if (Activity != null)
                Activity.InvalidateOptionsMenu();
        }

        public void StartActivity(Intent intent)
        {
            // With no activity this throws a NullReferenceException; on Android a fragment that is
            // not attached throws IllegalStateException ("not attached to Activity").
            Activity.StartActivity(intent);
        }

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }

        // Moves the fragment up or down to the given state.
        internal void MoveTo(int target)
        {
            while (State < target)
            {
                switch (State)
                {
                    case 0:
                        OnCreate(null);
                        break;
                    case 1:
                        // A container id with no matching view leaves Container null and the new
                        // view in no container; on Android this throws IllegalArgumentException
                        // ("No view found for id").
                        Container = ContainerId != 0 ? Activity.FindViewById(ContainerId) as ViewGroup : null;
                        View = OnCreateView(Activity.LayoutInflater, Container, null);
                        if (View != null)
                        {
                            Container?.AddView(View);
                            OnViewCreated(View, null);
                        }
                        OnActivityCreated(null);
                        break;
                    case 2:
                        OnStart();
                        break;
                    case 3:
                        OnResume();
                        break;
                }
                State++;
            }
            while (State > target)
            {
                switch (State)
                {
                    case 4:
                        OnPause();
                        break;
                    case 3:
                        OnStop();
                        break;
                    case 2:
                        OnDestroyView();
                        if (View != null && View.Parent is ViewGroup parent)
                            parent.RemoveView(View);
                        View = null;
                        break;
                    case 1:
                        OnDestroy();
                        break;
                }
                State--;
            }
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        internal readonly List<Fragment> Added = new List<Fragment>();
        internal int HostState;             // the state the activity's fragments follow

        internal FragmentManager(Activity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        internal void MoveAll(int state)
        {
            HostState = state;
            foreach (var fragment in Added.ToArray())
                if (!fragment.Detached)
                    fragment.MoveTo(state);
        }

        internal void Execute(List<Action> ops)
        {
            foreach (var op in ops)
                op();
            activity.InvalidateOptionsMenu();
        }

        internal void Add(Fragment fragment, int containerId, string tag)
        {
            fragment.Activity = activity;
            fragment.ContainerId = containerId;
            fragment.Tag = tag;
            // Adding a fragment that is already in the list adds it a second time; on Android this
            // throws IllegalStateException ("Fragment already added").
            Added.Add(fragment);
            fragment.OnAttach(activity);
            fragment.MoveTo(HostState);
        }

        internal void Remove(Fragment fragment)
        {
            fragment.MoveTo(0);
            Added.Remove(fragment);
            fragment.OnDetach();
            fragment.Activity = null;
        }

        internal void Replace(Fragment fragment, int containerId, string tag)
        {
            foreach (var old in Added.ToArray())
                if (old.ContainerId == containerId)
                    Remove(old);
            Add(fragment, containerId, tag);
        }

        internal void Detach(Fragment fragment)
        {
            if (fragment.Detached)
                return;
            fragment.Detached = true;
            fragment.MoveTo(Math.Min(fragment.State, 1));
        }

        internal void Attach(Fragment fragment)
        {
            if (!fragment.Detached)
                return;
            fragment.Detached = false;
            fragment.MoveTo(HostState);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();
        bool committed;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() => manager.Add(fragment, containerViewId, tag));
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            return Add(containerViewId, fragment, null);
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() => manager.Replace(fragment, containerViewId, tag));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            return Replace(containerViewId, fragment, null);
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            ops.Add(() => manager.Remove(fragment));
            return this;
        }

        public FragmentTransaction Attach(Fragment fragment)
        {
            ops.Add(() => manager.Attach(fragment));
            return this;
        }

        public FragmentTransaction Detach(Fragment fragment)
        {
            ops.Add(() => manager.Detach(fragment));
            return this;
        }

        public int Commit()
        {
            if (committed)
                throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            Device.Phone.Current.Ui.Post(() => manager.Execute(ops));
            // Always 0; on Android commit returns the back stack entry's id, or a negative number
            // when the transaction was not added to the back stack.
            return 0;
        }

        // No state is saved here, so there is none to lose.
        public int CommitAllowingStateLoss()
        {
            return Commit();
        }
    }
}

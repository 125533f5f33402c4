// Stand-in for Mono.Android's Android.Widget adapters and adapter views. A list lays out a row
// for every item through the adapter's GetView (reusing the row it had at that place), again
// whenever the adapter says its data changed; a spinner shows its selected row and reports a new
// selection once laid out; an expandable list shows its groups and the children of open groups.
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public interface IExpandableListAdapter : Android.Runtime.IJavaObject
    {
        int GroupCount { get; }
        int GetChildrenCount(int groupPosition);
        Java.Lang.Object GetGroup(int groupPosition);
        Java.Lang.Object GetChild(int groupPosition, int childPosition);
        long GetGroupId(int groupPosition);
        long GetChildId(int groupPosition, int childPosition);
        bool HasStableIds { get; }
        View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        bool IsChildSelectable(int groupPosition, int childPosition);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action DataSetChanged;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }

        public void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position)
        {
            object item = this[position];
            return item as Java.Lang.Object ?? (item == null ? null : new Android.Runtime.JavaBox(item));
        }
    }

    // Shows each item's ToString in the layout given, whose root must be a TextView.
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        readonly IList objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            this.context = context;
            resource = textViewResourceId;
            this.objects = objects;
        }

        public override int Count
        {
            get { return objects.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            var item = objects[position];
            return item as Java.Lang.Object ?? (item == null ? null : new Android.Runtime.JavaBox(item));
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView;
            if (text == null)
                throw new Java.Lang.IllegalStateException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = Convert.ToString(objects[position]);
            return view;
        }
    }

    public abstract class BaseExpandableListAdapter : Java.Lang.Object, IExpandableListAdapter
    {
        internal event Action DataSetChanged;

        public abstract int GroupCount { get; }
        public abstract int GetChildrenCount(int groupPosition);
        public abstract Java.Lang.Object GetGroup(int groupPosition);
        public abstract Java.Lang.Object GetChild(int groupPosition, int childPosition);
        public abstract long GetGroupId(int groupPosition);
        public abstract long GetChildId(int groupPosition, int childPosition);
        public abstract bool HasStableIds { get; }
        public abstract View GetGroupView(int groupPosition, bool isExpanded, View convertView, ViewGroup parent);
        public abstract View GetChildView(int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent);
        public abstract bool IsChildSelectable(int groupPosition, int childPosition);

        public void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke();
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        bool layoutPending;

        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal abstract IAdapter RawAdapter { get; }

        public int Count
        {
            get { return RawAdapter != null ? RawAdapter.Count : 0; }
        }

        internal virtual void PerformItemClick(View view, int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(view, position));
        }

        internal void RaiseItemSelected(int position)
        {
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }

        // Layout happens on the UI thread after the current work, as on the phone.
        internal void RequestLayout()
        {
            if (layoutPending)
                return;
            layoutPending = true;
            Device.Phone.Current.Ui.Post(() =>
            {
                layoutPending = false;
                Layout();
            });
        }

        internal abstract void Layout();

        // Takes the rows off so they can be handed back to the adapter.
        internal List<View> TakeRows()
        {
            var rows = new List<View>(Children);
            RemoveAllViews();
            return rows;
        }

        internal void AddRow(View row)
        {
            (row.Parent as ViewGroup)?.RemoveView(row);
            if (row.LayoutParameters == null)
                row.LayoutParameters = GenerateDefaultLayoutParams();
            row.Parent = this;
            Children.Add(row);
        }

        public class ItemClickEventArgs : EventArgs
        {
            internal ItemClickEventArgs(View view, int position)
            {
                View = view;
                Position = position;
            }

            public View View { get; }
            public int Position { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            internal ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context)
            : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter
        {
            get { return Adapter; }
        }
    }

    public class ListView : AdapterView<IListAdapter>
    {
        IListAdapter adapter;

        public ListView(Context context)
            : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int DividerHeight { get; set; }

        public override IListAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter is BaseAdapter old)
                    old.DataSetChanged -= RequestLayout;
                adapter = value;
                if (adapter is BaseAdapter fresh)
                    fresh.DataSetChanged += RequestLayout;
                RequestLayout();
            }
        }

        internal override void Layout()
        {
            var old = TakeRows();
            if (adapter == null)
                return;
            // Every item gets a row, reusing the row that last stood at the same index; Android's
            // ListView builds rows only for the positions that fit on screen and recycles them by
            // view type.
            for (int i = 0; i < adapter.Count; i++)
                AddRow(adapter.GetView(i, i < old.Count ? old[i] : null, this));
        }
    }

    // Groups, and the children of the open groups, laid out as one list of rows; clicking a group
    // row opens or closes it.
    public class ExpandableListView : ListView
    {
        IExpandableListAdapter expandableAdapter;
        readonly HashSet<int> expanded = new HashSet<int>();
        readonly List<KeyValuePair<int, int>> rows = new List<KeyValuePair<int, int>>();

        public ExpandableListView(Context context)
            : base(context)
        {
        }

        public ExpandableListView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public void SetAdapter(IExpandableListAdapter adapter)
        {
            if (expandableAdapter is BaseExpandableListAdapter old)
                old.DataSetChanged -= RequestLayout;
            expandableAdapter = adapter;
            if (adapter is BaseExpandableListAdapter fresh)
                fresh.DataSetChanged += RequestLayout;
            expanded.Clear();
            RequestLayout();
        }

        internal override IAdapter RawAdapter
        {
            // With no adapter here, the inherited Count is 0 for this list; on Android the
            // expandable list's adapter is a flat wrapper whose count is the number of group and
            // open child rows.
            get { return null; }
        }

        internal int RowCount
        {
            get { return rows.Count; }
        }

        internal override void Layout()
        {
            var old = TakeRows();
            var oldRows = new List<KeyValuePair<int, int>>(rows);
            rows.Clear();
            if (expandableAdapter == null)
                return;
            for (int g = 0; g < expandableAdapter.GroupCount; g++)
            {
                bool open = expanded.Contains(g);
                AddRow(expandableAdapter.GetGroupView(g, open, Reuse(old, oldRows, g, -1), this));
                rows.Add(new KeyValuePair<int, int>(g, -1));
                if (!open)
                    continue;
                int count = expandableAdapter.GetChildrenCount(g);
                for (int c = 0; c < count; c++)
                {
                    AddRow(expandableAdapter.GetChildView(g, c, c == count - 1, Reuse(old, oldRows, g, c), this));
                    rows.Add(new KeyValuePair<int, int>(g, c));
                }
            }
        }

        static View Reuse(List<View> old, List<KeyValuePair<int, int>> oldRows, int group, int child)
        {
            int i = oldRows.IndexOf(new KeyValuePair<int, int>(group, child));
            return i >= 0 && i < old.Count ? old[i] : null;
        }

        /// <summary>
        /// Only group rows react here, by opening or closing; ItemClick is never raised and a child
        /// row click does nothing, whereas Android first offers group clicks to a group-click
        /// listener and child clicks to a child-click listener.
        /// </summary>
        internal override void PerformItemClick(View view, int position)
        {
            var row = rows[position];
            if (row.Value >= 0)
                return;
            if (!expanded.Remove(row.Key))
                expanded.Add(row.Key);
            RequestLayout();
        }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter adapter;
        int selected = -1;
        int notified = -1;
        internal readonly List<View> DropDownRows = new List<View>();

        protected AbsSpinner(Context context)
            : base(context)
        {
        }

        protected AbsSpinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public override ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter is BaseAdapter old)
                    old.DataSetChanged -= OnDataSetChanged;
                adapter = value;
                if (adapter is BaseAdapter fresh)
                    fresh.DataSetChanged += OnDataSetChanged;
                selected = adapter != null && adapter.Count > 0 ? 0 : -1;
                notified = -1;
                RequestLayout();
            }
        }

        public int SelectedItemPosition
        {
            get { return selected; }
        }

        public void SetSelection(int position)
        {
            selected = position;
            RequestLayout();
        }

        void OnDataSetChanged()
        {
            if (selected >= adapter.Count)
                selected = adapter.Count - 1;
            RequestLayout();
        }

        internal override void Layout()
        {
            var old = TakeRows();
            var oldDropDown = new List<View>(DropDownRows);
            DropDownRows.Clear();
            if (adapter == null || adapter.Count == 0)
                return;
            if (selected < 0)
                selected = 0;
            AddRow(adapter.GetView(selected, old.Count > 0 ? old[0] : null, this));
            for (int i = 0; i < adapter.Count; i++)
                DropDownRows.Add(adapter.GetDropDownView(i, i < oldDropDown.Count ? oldDropDown[i] : null, this));
            if (selected != notified)
            {
                notified = selected;
                RaiseItemSelected(selected);
            }
        }
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context)
            : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// The gravity is ignored here; on Android it sets how the selected item's view is placed
        /// inside the spinner.
        /// </summary>
        public void SetGravity(GravityFlags gravity)
        {
        }
    }

    // Typing a query raises QueryTextChange; submitting it raises QueryTextSubmit.
    public class SearchView : LinearLayout
    {
        public SearchView(Context context)
            : base(context)
        {
        }

        public SearchView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        internal void SetQuery(string query, bool submit)
        {
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(query));
            // Submit is raised here even for an empty query; Android's SearchView submits only
            // when the query is not empty.
            if (submit)
                QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs());
        }

        public class QueryTextChangeEventArgs : EventArgs
        {
            internal QueryTextChangeEventArgs(string newText)
            {
                NewText = newText;
            }

            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public bool Handled { get; set; }
        }
    }
}

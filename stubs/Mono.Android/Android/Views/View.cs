// Stand-in for Mono.Android's Android.Views.View and ViewGroup. Views keep their state and raise
// their events; nothing is measured or drawn (sizes stay 0). A view built from a layout file reads
// its id, visibility, background and clickable flag from the element's attributes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    [Flags]
    public enum GravityFlags
    {
        CenterVertical = 16,
    }

    public enum TextAlignment
    {
        Gravity = 1,
    }

    public interface IViewParent : Android.Runtime.IJavaObject
    {
    }

    public class View : Java.Lang.Object
    {
        EventHandler click;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
            var a = attrs as Device.Attrs;
            if (a == null)
                return;
            Id = a.GetId("id");
            var visibility = a.Get("visibility");
            if (visibility == "gone") Visibility = ViewStates.Gone;
            if (visibility == "invisible") Visibility = ViewStates.Invisible;
            // Only "@drawable/" backgrounds are read. A colour such as "#FF0000" or "@color/…"
            // leaves Background null, where Android would paint it.
            if (a.Get("background") != null && a.Get("background").StartsWith("@drawable/"))
                Background = Device.Drawables.Load(a.Get("background").Substring(10));
            if (a.Get("clickable") == "true")
                Clickable = true;
        }

        public Context Context { get; }
        public virtual int Id { get; set; }
        public IViewParent Parent { get; internal set; }
        public Java.Lang.Object Tag { get; set; }
        public virtual ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        /// <summary>
        /// Padding is never set here: it stays 0, because neither padding attributes nor a
        /// background's padding are read.
        /// </summary>
        public int PaddingLeft { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingBottom { get; private set; }
        internal bool Clickable;

        Drawable background;

        public Drawable Background
        {
            get { return background; }
            set
            {
                background = value;
                RefreshDrawableState();
            }
        }

        public event EventHandler Click
        {
            add
            {
                click += value;
                Clickable = true;
            }
            remove { click -= value; }
        }

        internal virtual bool PerformClick()
        {
            if (click == null)
                return false;
            click(this, EventArgs.Empty);
            return true;
        }

        public View FindViewById(int id)
        {
            // A view given no id has Id 0 here, where Android's default is -1 (NO_ID), so
            // searching for 0 always gives null.
            return id == 0 ? null : FindViewTraversal(id);
        }

        // Throws InvalidCastException when the view with that id is of another type.
        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        // Animations end at once: their events are queued on the UI thread.
        public void StartAnimation(Animation animation)
        {
            // StartOffset is also ignored.
            animation.Run();
        }

        public bool Post(Action action)
        {
            Device.Phone.Current.Ui.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Device.Phone.Current.Ui.Post(action, delayMillis);
            return true;
        }

        // Called by the layout inflater once the element's children are added.
        protected virtual void OnFinishInflate()
        {
        }

        internal void FinishInflate()
        {
            OnFinishInflate();
        }

        // The state a selector background follows (the "checked" state of a check box).
        internal virtual void AddDrawableState(ISet<string> state)
        {
        }

        internal void RefreshDrawableState()
        {
            if (background == null)
                return;
            var state = new HashSet<string>();
            AddDrawableState(state);
            background.SetViewState(state);
        }
    }

    public abstract class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();

        protected ViewGroup(Context context)
            : base(context)
        {
        }

        protected ViewGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public int ChildCount
        {
            get { return Children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < Children.Count ? Children[index] : null;
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        }

        public virtual void AddView(View child, LayoutParams @params)
        {
            AddView(child, -1, @params);
        }

        internal void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = CheckLayoutParams(@params) ? @params : GenerateDefaultLayoutParams(@params);
            child.Parent = this;
            if (index < 0 || index > Children.Count)
                Children.Add(child);
            else
                Children.Insert(index, child);
        }

        public virtual void RemoveView(View view)
        {
            if (Children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in Children)
                child.Parent = null;
            Children.Clear();
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams()
        {
            return new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        // Parameters of another kind are converted to this group's kind, keeping the size.
        internal virtual bool CheckLayoutParams(LayoutParams p)
        {
            return p != null;
        }

        internal LayoutParams GenerateDefaultLayoutParams(LayoutParams p)
        {
            var fresh = GenerateDefaultLayoutParams();
            if (p != null)
            {
                fresh.Width = p.Width;
                fresh.Height = p.Height;
            }
            return fresh;
        }

        internal LayoutParams GenerateDefaultLayoutParamsInternal()
        {
            return GenerateDefaultLayoutParams();
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in Children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Whether the child is on screen when this group is (a closed drawer hides its content).
        internal virtual bool ShowsChild(View child)
        {
            return true;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height)
                : base(width, height)
            {
            }

            internal int LeftMargin, TopMargin, RightMargin, BottomMargin;

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    // The base of Activity.
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper()
        {
        }
    }
}

// Stand-in for Mono.Android's Android.Widget text, button, image and layout views, and Toast.
// They keep their state and raise their events; text and images are not drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        public TextView(Context context)
            : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var a = attrs as Device.Attrs;
            if (a != null)
            {
                Text = a.GetText("text") ?? "";
                Hint = a.GetText("hint");
            }
        }

        string text = "";

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public string Hint { get; set; }
        internal Color TextColor;
        internal float TextSizeSp;

        public Typeface Typeface { get; set; }
        public GravityFlags Gravity { get; set; }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public void SetTextSize(ComplexUnitType unit, float size)
        {
            // The unit is ignored and the number kept as if it were in sp; Android converts the
            // size to pixels by its unit.
            TextSizeSp = size;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context)
            : base(context)
        {
        }

        public EditText(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            Clickable = true;
        }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context)
            : base(context)
        {
        }

        protected CompoundButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var a = attrs as Device.Attrs;
            if (a != null && a.Get("checked") == "true")
                Checked = true;
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                RefreshDrawableState();
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                if (value && Parent is RadioGroup group)
                    group.OnChildChecked(this);
            }
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        internal override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        internal override void AddDrawableState(ISet<string> state)
        {
            if (isChecked)
                state.Add("state_checked");
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context)
            : base(context)
        {
        }

        public CheckBox(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    // A radio button is only ever checked by a click; its group unchecks the others.
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context)
            : base(context)
        {
        }

        public RadioButton(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public override void Toggle()
        {
            if (!Checked)
                base.Toggle();
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var a = attrs as Device.Attrs;
            var src = a?.Get("src");
            if (src != null && src.StartsWith("@drawable/"))
                Drawable = Device.Drawables.Load(src.Substring(10));
        }

        public Drawable Drawable { get; private set; }
        public Matrix ImageMatrix { get; set; } = new Matrix();

        public virtual void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
            Uri = null;
        }

        public virtual void SetImageResource(int resId)
        {
            SetImageDrawable(Device.Drawables.Load(resId));
        }

        // The address is kept; nothing is loaded from it.
        public virtual void SetImageURI(Android.Net.Uri uri)
        {
            SetImageDrawable(null);
            Uri = uri;
        }

        internal Android.Net.Uri Uri;

        public virtual void SetImageBitmap(Bitmap bm)
        {
            SetImageDrawable(bm == null ? null : new BitmapDrawable(null, bm));
        }

        internal ScaleType Scale;

        public void SetScaleType(ScaleType scaleType)
        {
            Scale = scaleType;
        }

        // Sizes are not laid out here, so nothing ever calls this with a frame.
        protected virtual bool SetFrame(int l, int t, int r, int b)
        {
            return true;
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            /// <summary>
            /// Matrix is the only scale type here; Android's ScaleType also offers the other modes,
            /// such as Center and FitXy.
            /// </summary>
            public static readonly ScaleType Matrix = new ScaleType();
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context)
            : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context)
            : base(context)
        {
        }

        public ScrollView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context)
            : base(context)
        {
        }

        public RelativeLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            // Both sides wrap their content here; Android's LinearLayout gives the children of a
            // vertical layout the full width by default.
            return new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
        }

        internal override bool CheckLayoutParams(ViewGroup.LayoutParams p)
        {
            return p is LayoutParams;
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context)
            : base(context)
        {
        }

        public RadioGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        internal void OnChildChecked(CompoundButton checkedButton)
        {
            foreach (var child in Children)
                if (child != checkedButton && child is RadioButton other)
                    other.Checked = false;
        }
    }

    // A drawer with a handle and a content view (android:handle, android:content); touching the
    // handle opens or closes it, and the event follows once it has moved.
    public class SlidingDrawer : ViewGroup
    {
        readonly int handleId, contentId;
        View content;

        public SlidingDrawer(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            var a = attrs as Device.Attrs;
            handleId = a.GetId("handle");
            contentId = a.GetId("content");
        }

        public bool IsOpened { get; private set; }

        public event EventHandler DrawerOpen;
        public event EventHandler DrawerClose;

        protected override void OnFinishInflate()
        {
            var handle = FindViewById(handleId);
            content = FindViewById(contentId);
            if (handle != null)
                handle.Click += (sender, e) => AnimateToggle();
        }

        void AnimateToggle()
        {
            IsOpened = !IsOpened;
            var opened = IsOpened;
            Post(() => (opened ? DrawerOpen : DrawerClose)?.Invoke(this, EventArgs.Empty));
        }

        internal override bool ShowsChild(View child)
        {
            return child != content || IsOpened;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The context and the duration are ignored here; Android shows the toast for a short
            // or long time according to the duration.
            return new Toast { text = text };
        }

        public void Show()
        {
            Device.Phone.Event("toast", text);
        }
    }
}

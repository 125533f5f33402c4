// Stand-in for Mono.Android's Android.Graphics.Drawables. A drawable is blank; the XML kinds the
// app casts (selector, layer-list, shape) keep their structure so the casts and colours work.
using System.Collections.Generic;
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        // The drawable resource it was loaded from, for the device's screen.
        internal string ResourceName;
        internal int AlphaValue = 255;

        public virtual int IntrinsicWidth
        {
            get { return -1; }
        }

        public virtual int IntrinsicHeight
        {
            get { return -1; }
        }

        public virtual Drawable Current
        {
            get { return this; }
        }

        public virtual void SetAlpha(int alpha)
        {
            AlphaValue = alpha;
        }

        internal virtual void SetViewState(ISet<string> state)
        {
        }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable()
        {
        }

        public BitmapDrawable(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public BitmapDrawable(Resources res, Bitmap bitmap)
        {
            // The resources are ignored, so the intrinsic size is the bitmap's own; on Android
            // they set the target density, which scales that size.
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }

        public override int IntrinsicWidth
        {
            get { return Bitmap != null ? Bitmap.Width : -1; }
        }

        public override int IntrinsicHeight
        {
            get { return Bitmap != null ? Bitmap.Height : -1; }
        }
    }

    // <selector>: the first item whose states all match the view's state is current.
    public class StateListDrawable : Drawable
    {
        internal readonly List<KeyValuePair<Dictionary<string, bool>, Drawable>> Items = new List<KeyValuePair<Dictionary<string, bool>, Drawable>>();
        ISet<string> state = new HashSet<string>();

        public override Drawable Current
        {
            get
            {
                foreach (var item in Items)
                {
                    bool match = true;
                    foreach (var s in item.Key)
                        match &= state.Contains(s.Key) == s.Value;
                    if (match)
                        return item.Value;
                }
                return this;
            }
        }

        internal override void SetViewState(ISet<string> state)
        {
            this.state = state;
        }
    }

    // <layer-list>
    public class LayerDrawable : Drawable
    {
        internal readonly List<Drawable> Layers = new List<Drawable>();

        public Drawable GetDrawable(int index)
        {
            return Layers[index];
        }
    }

    // <shape>
    public class GradientDrawable : Drawable
    {
        internal int Argb;

        public void SetColor(int argb)
        {
            Argb = argb;
        }
    }
}

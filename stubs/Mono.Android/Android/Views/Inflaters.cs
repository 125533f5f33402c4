// Stand-in for Mono.Android's Android.Views.LayoutInflater, MenuInflater, IMenu and IMenuItem, and
// Android.Views.Animations. Layouts and menus are read from the app's Resources/layout and
// Resources/menu XML files; animations end as soon as they start.
using System;
using Android.Content;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public static LayoutInflater FromContext(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            return Device.Inflater.Inflate(context, resource, root, attachToRoot);
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        internal MenuInflater(Context context)
        {
            this.context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            Device.Inflater.InflateMenu(context, menuRes, (Device.Menu)menu);
        }
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        View ActionView { get; }
    }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
        internal Animation()
        {
        }

        public long StartOffset { get; set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        internal void Run()
        {
            Device.Phone.Current.Ui.Post(() => AnimationEnd?.Invoke(this, new AnimationEndEventArgs()));
        }

        public class AnimationEndEventArgs : EventArgs
        {
        }
    }

    public static class AnimationUtils
    {
        public static Animation LoadAnimation(Context context, int id)
        {
            // The id is not read, so an id with no animation resource still gives an animation,
            // where Android throws Resources.NotFoundException.
            return new Animation();
        }
    }
}

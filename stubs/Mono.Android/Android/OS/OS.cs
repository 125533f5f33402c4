// Stand-in for Mono.Android's Android.OS: bundles of values, wake locks and file descriptors.
using System.Collections.Generic;
using Android.Content;

namespace Android.OS
{
    public interface IParcelable : Android.Runtime.IJavaObject
    {
    }

    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Values;

        public Bundle()
        {
            Values = new Dictionary<string, object>();
        }

        internal Bundle(Bundle other)
        {
            Values = new Dictionary<string, object>(other.Values);
        }

        public ICollection<string> KeySet()
        {
            // This is a copy, unlike Android's live key set: later changes to the bundle don't
            // show in it, and removing from it leaves the bundle unchanged.
            return new List<string>(Values.Keys);
        }

        public Java.Lang.Object Get(string key)
        {
            object value;
            if (!Values.TryGetValue(key, out value) || value == null)
                return null;
            return value as Java.Lang.Object ?? new Android.Runtime.JavaBox(value);
        }
    }

    public enum WakeLockFlags
    {
        Partial = 1,
    }

    public class PowerManager : Java.Lang.Object
    {
        internal PowerManager()
        {
        }

        public static PowerManager FromContext(Context context)
        {
            return (PowerManager)context.GetSystemService(Context.PowerService);
        }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag)
        {
            // The level flags are ignored, and nothing is kept awake; the lock only counts calls.
            return new WakeLock(tag);
        }

        // Reference counted: held while acquired more often than released.
        public class WakeLock : Java.Lang.Object
        {
            readonly string tag;
            int count;

            internal WakeLock(string tag)
            {
                this.tag = tag;
            }

            public void Acquire()
            {
                System.Threading.Interlocked.Increment(ref count);
            }

            public void Release()
            {
                if (System.Threading.Interlocked.Decrement(ref count) < 0)
                    throw new Java.Lang.RuntimeException("WakeLock under-locked " + tag);
            }
        }
    }

    public enum ParcelFileMode
    {
        ReadOnly = 0x10000000,
    }

    public class ParcelFileDescriptor : Java.Lang.Object
    {
        internal string Path;

        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
        {
            if (!System.IO.File.Exists(file.Path))
                throw new Java.IO.FileNotFoundException(file.Path + ": open failed: ENOENT (No such file or directory)");
            return new ParcelFileDescriptor { Path = file.Path };
        }
    }
}

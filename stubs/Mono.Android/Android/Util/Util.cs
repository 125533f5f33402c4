// Stand-in for Mono.Android's Android.Util: the device log, the LRU cache, XML attribute sets and
// text size units.
using System.Collections.Generic;

namespace Android.Util
{
    public static class Log
    {
        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
        public static int Info(string tag, string msg) { return Write("I", tag, msg); }
        public static int Error(string tag, string msg) { return Write("E", tag, msg); }

        static int Write(string level, string tag, string msg)
        {
            Device.Phone.Log(level + "/" + tag + ": " + msg);
            return msg.Length;
        }
    }

    public enum ComplexUnitType
    {
        Sp = 2,
    }

    // The attributes of one element of a layout file, as given to a view's constructor.
    public interface IAttributeSet : Android.Runtime.IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceUri, string attribute);
    }

    // Keeps entries up to a total size (SizeOf each, 1 by default), dropping the least recently
    // used first.
    public class LruCache : Java.Lang.Object
    {
        readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> entries = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>();
        readonly int maxSize;
        int size;

        /// <summary>
        /// Unlike Android, this constructor does not reject a maxSize of 0 or less; with such a
        /// size, every Put empties the cache.
        /// </summary>
        public LruCache(int maxSize)
        {
            this.maxSize = maxSize;
        }

        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            for (var node = entries.First; node != null; node = node.Next)
                if (Equals(node.Value.Key, key))
                {
                    entries.Remove(node);
                    entries.AddFirst(node);
                    return node.Value.Value;
                }
            return null;
        }

        /// <summary>
        /// Null keys and values are accepted here, whereas Android throws NullPointerException for
        /// them.
        /// </summary>
        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            Java.Lang.Object previous = null;
            for (var node = entries.First; node != null; node = node.Next)
                if (Equals(node.Value.Key, key))
                {
                    previous = node.Value.Value;
                    size -= SizeOf(key, previous);
                    entries.Remove(node);
                    break;
                }
            entries.AddFirst(new KeyValuePair<Java.Lang.Object, Java.Lang.Object>(key, value));
            size += SizeOf(key, value);
            while (size > maxSize && entries.Count > 0)
            {
                var last = entries.Last.Value;
                entries.RemoveLast();
                size -= SizeOf(last.Key, last.Value);
            }
            return previous;
        }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
            return 1;
        }
    }
}

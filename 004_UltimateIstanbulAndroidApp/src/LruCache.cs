using System;

namespace UltimateIstanbul.AndroidApp
{
    class MyLruCache : Android.Util.LruCache
    {
        public MyLruCache(int size)
			:base(size)
        {

        }

		/// <summary>
		/// Each entry costs its bitmap's byte count, so values must be Bitmaps and the constructor
		/// size is a byte budget.
		/// </summary>
		protected override int SizeOf (Java.Lang.Object key, Java.Lang.Object value)
		{
			return ((Android.Graphics.Bitmap)value).ByteCount;
		}
    }
    
    /// <summary>
    /// The app's shared bitmap cache: an in-memory MyLruCache with an eighth of the heap as its byte
    /// budget. The name and version are not used, as nothing is kept on disk.
    /// </summary>
    public class BitmapCache
    {
        MyLruCache memoryCache;

        public static BitmapCache CreateCache(Android.Content.Context context, string name, string version)
        {
            int cacheSize = (int)(Java.Lang.Runtime.GetRuntime().MaxMemory() / 8);
            return new BitmapCache { memoryCache = new MyLruCache(cacheSize) };
        }
    }

    class ManagedBitmapDrawable : Android.Graphics.Drawables.BitmapDrawable
    {
    }

    class ManagedCache
    {
    }

    class ManagedPreHoneycombCache
    {
    }
}

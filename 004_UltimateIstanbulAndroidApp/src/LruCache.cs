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

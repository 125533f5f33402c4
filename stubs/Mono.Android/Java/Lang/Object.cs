// Stand-in for Mono.Android's Java.Lang.Object: the base of every bound Java type. A peer made
// from a handle keeps it; the JNI members live beside it in Jni/.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object")]
    public partial class Object : IJavaObject, IDisposable
    {
        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass
        {
            get { return IntPtr.Zero; }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

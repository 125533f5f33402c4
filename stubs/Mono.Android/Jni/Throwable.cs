// Stand-in for Mono.Android's Java peer side of Java.Lang.Throwable: a Java exception handed out
// through JNI (a bolts task's error) becomes a peer of its Java object, carrying its message.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public partial class Throwable : IJavaObject
    {
        protected Throwable(IntPtr handle, JniHandleOwnership transfer)
            : base(((JException)Jvm.Deref(handle)).Message)
        {
            Handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef(handle) : handle;
            Jvm.Deref(Handle).Peer = this;
        }

        public IntPtr Handle { get; }
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public partial class Exception
    {
        protected Exception(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}

// Stand-in for Mono.Android's Java.Lang.Object JNI members: binding a peer to its Java object's
// handle, and finding (or making) the managed peer of a handle.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object
    {
        /// <summary>A borrowed handle (DoNotTransfer) is kept as a new reference of the peer's own.</summary>
        protected internal void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value != IntPtr.Zero && transfer == JniHandleOwnership.DoNotTransfer)
                value = JNIEnv.NewGlobalRef(value);
            Handle = value;
            var o = Jvm.Deref(value);
            if (o != null && o.Peer == null)
                o.Peer = this;
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)Jvm.PeerOf(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }
    }
}

/*
 * Lets managed code call getAppLinkFromUrlInBackground on any Java object that implements
 * bolts/AppLinkResolver. The constructor first checks the handle's type, then keeps a global
 * reference to the object's own class. The method id is resolved against that class once per
 * invoker, and the class reference is freed in Dispose. The static callback works the other way,
 * serving Java's calls to a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	/// <summary>
	/// Wraps a Java object that implements bolts/AppLinkResolver; calls go through the method ids
	/// of the object's own class.
	/// </summary>
	[Register ("bolts/AppLinkResolver", DoNotGenerateAcw=true)]
	internal class IAppLinkResolverInvoker : global::Java.Lang.Object, IAppLinkResolver {

		/// <summary>
		/// Loaded when the type is initialized; only Validate uses it, to test a handle against the
		/// interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("bolts/AppLinkResolver");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IAppLinkResolverInvoker); }
		}

		IntPtr class_ref;

		/// <summary>
		/// Runs as the base constructor's argument, so a handle of any other type throws
		/// InvalidCastException before the wrapper stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "bolts.AppLinkResolver"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The class reference is deleted and zeroed before base.Dispose, so a second Dispose
			// call does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAppLinkResolverInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives this JNI frame, and the local reference is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_;
		#pragma warning disable 0169
		static Delegate GetGetAppLinkFromUrlInBackground_Landroid_net_Uri_Handler ()
		{
			if (cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_ == null)
				cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAppLinkFromUrlInBackground_Landroid_net_Uri_);
			return cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_;
		}

		/// <summary>
		/// Java calls this on a managed implementation. It finds the managed object and the Uri
		/// behind the two handles and returns the resulting task as a new local reference.
		/// </summary>
		static IntPtr n_GetAppLinkFromUrlInBackground_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IAppLinkResolver __this = global::Java.Lang.Object.GetObject<IAppLinkResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAppLinkFromUrlInBackground (p0));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Kept per instance because each invoker can wrap a different implementing class.
		/// </summary>
		IntPtr id_getAppLinkFromUrlInBackground_Landroid_net_Uri_;
		public unsafe Task GetAppLinkFromUrlInBackground (global::Android.Net.Uri p0)
		{
			if (id_getAppLinkFromUrlInBackground_Landroid_net_Uri_ == IntPtr.Zero)
				id_getAppLinkFromUrlInBackground_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "getAppLinkFromUrlInBackground", "(Landroid/net/Uri;)Lbolts/Task;");
			// The one-argument array lives on the stack only for this call. The call is always
			// virtual, so the Java object's own implementation runs.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			Task __ret = global::Java.Lang.Object.GetObject<Task> (JNIEnv.CallObjectMethod (Handle, id_getAppLinkFromUrlInBackground_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

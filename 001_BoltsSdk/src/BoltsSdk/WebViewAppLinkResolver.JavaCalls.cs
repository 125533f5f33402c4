/*
 * Adds the Context constructor and the URL-resolving call of WebViewAppLinkResolver. The
 * constructor creates the Java object: for this exact type, an object of the bound class through a
 * cached constructor id; for a managed subclass, an object of that subclass's own Java class. The
 * method passes a Uri to Java and wraps the task it returns.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	public partial class WebViewAppLinkResolver
	{
		/// <summary>
		/// A managed subclass gets a Java object of its own class; this class gets one of the bound
		/// Java class through its constructor id.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe WebViewAppLinkResolver (Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means this wrapper is being attached to a Java object that already
			// exists, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () != typeof (WebViewAppLinkResolver)) {
				// StartCreateInstance allocates the Java object, and the handle is set before
				// FinishCreateInstance runs its constructor. Calls into managed code made during
				// Java construction can therefore find this object.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			// The constructor id is cached in a static field after the first construction of the
			// bound class.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Returns at once; the task completes with the AppLink read from the page, or faults.
		/// </summary>
		[Register ("getAppLinkFromUrlInBackground", "(Landroid/net/Uri;)Lbolts/Task;", "GetGetAppLinkFromUrlInBackground_Landroid_net_Uri_Handler")]
		public virtual unsafe Task GetAppLinkFromUrlInBackground (global::Android.Net.Uri p0)
		{
			if (id_getAppLinkFromUrlInBackground_Landroid_net_Uri_ == IntPtr.Zero)
				id_getAppLinkFromUrlInBackground_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "getAppLinkFromUrlInBackground", "(Landroid/net/Uri;)Lbolts/Task;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			Task __ret;
			// Calls virtually when the runtime type is exactly this class. For a managed subclass
			// it calls nonvirtually on ThresholdClass, so an override that calls the base method
			// does not loop back into itself.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Task> (JNIEnv.CallObjectMethod (Handle, id_getAppLinkFromUrlInBackground_Landroid_net_Uri_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Task> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppLinkFromUrlInBackground", "(Landroid/net/Uri;)Lbolts/Task;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

/*
 * Wraps a Java resolver class so managed code can use it, and lets Java calls to
 * getAppLinkFromUrlInBackground reach the managed GetAppLinkFromUrlInBackground through a JNI
 * delegate. The Java class handle is found on first use and cached. The callback delegate is built
 * once, on its first request, and then reused.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	[Register ("bolts/WebViewAppLinkResolver", DoNotGenerateAcw=true)]
	public partial class WebViewAppLinkResolver : global::Java.Lang.Object, IAppLinkResolver
	{
		/// <summary>
		/// Holds the cached JNI class reference, which FindClass fills in the first time class_ref
		/// is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_getAppLinkFromUrlInBackground_Landroid_net_Uri_;

		protected WebViewAppLinkResolver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("bolts/WebViewAppLinkResolver", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object binding this class's Java reference and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (WebViewAppLinkResolver); }
		}

		static Delegate cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_;
		#pragma warning disable 0169
		static Delegate GetGetAppLinkFromUrlInBackground_Landroid_net_Uri_Handler ()
		{
			// Builds the delegate only once so every later lookup returns the same instance; the
			// Func shape is JNI environment, this, argument and returned reference.
			if (cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_ == null)
				cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAppLinkFromUrlInBackground_Landroid_net_Uri_);
			return cb_getAppLinkFromUrlInBackground_Landroid_net_Uri_;
		}

		static IntPtr n_GetAppLinkFromUrlInBackground_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because Java still owns both incoming references.
			WebViewAppLinkResolver __this = global::Java.Lang.Object.GetObject<WebViewAppLinkResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Turns the returned Task into a local JNI handle so Java gets a reference it can use
			// after this call returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetAppLinkFromUrlInBackground (p0));
			return __ret;
		}
		#pragma warning restore 0169
	}
}

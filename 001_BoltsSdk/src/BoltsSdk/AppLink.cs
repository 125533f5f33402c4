/*
 * Lets managed code read a Java bolts/AppLink object and the Target objects nested in it: the
 * source URL, the web URL and the list of targets. Each getter looks up its JNI method id once and
 * keeps it in a static field, calls into Java, and turns the local reference it gets back into a
 * managed string, Uri or list. Each property also has a static callback, found by the name in its
 * Register attribute, through which Java reaches a managed subclass's override. The class handle
 * and the method ids are shared by all instances and looked up only when first needed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	[Register ("bolts/AppLink", DoNotGenerateAcw=true)]
	public partial class AppLink : global::Java.Lang.Object {

		/// <summary>
		/// Global reference to the Java class. The first read of class_ref fills it, and later
		/// reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Looks the class up only while java_class_handle is still zero. Every method id below is
		/// resolved against the class this returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("bolts/AppLink", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class used for nonvirtual calls when the runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each getter compares this with GetType(). If they are equal, the object is a plain
		/// wrapper and a virtual Java call is made. If they differ, the object is a managed
		/// subclass, whose Java side can route calls back into managed code.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (AppLink); }
		}

		/// <summary>
		/// The runtime calls this to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected AppLink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// One app that can open the link: its package, activity class, address and name.
		/// </summary>
		[Register ("bolts/AppLink$Target", DoNotGenerateAcw=true)]
		public partial class Target : global::Java.Lang.Object {

			/// <summary>
			/// Target keeps its own class handle, apart from AppLink's, because
			/// bolts/AppLink$Target is a separate Java class with its own method ids.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("bolts/AppLink$Target", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (Target); }
			}

			protected Target (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The delegate is created on first use and kept, so every registration of getAppName
			/// reuses the same wrapper.
			/// </summary>
			static Delegate cb_getAppName;
			#pragma warning disable 0169
			/// <summary>
			/// This is the connector named in the Register attribute on AppName. The runtime finds
			/// it by that name when a managed subclass is registered with Java, so nothing calls it
			/// directly.
			/// </summary>
			static Delegate GetGetAppNameHandler ()
			{
				// JNINativeWrapper.CreateDelegate wraps n_GetAppName so that it can serve as the
				// native method behind getAppName.
				if (cb_getAppName == null)
					cb_getAppName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppName);
				return cb_getAppName;
			}

			/// <summary>
			/// Runs when Java calls getAppName on an object whose managed peer is a subclass. It
			/// finds that peer and returns its AppName as a Java string.
			/// </summary>
			static IntPtr n_GetAppName (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer, because native__this belongs to the calling Java frame and must
				// not be released here.
				global::BoltsSdk.AppLink.Target __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink.Target> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// NewString makes a local reference, which Java receives as the method's return
				// value.
				return JNIEnv.NewString (__this.AppName);
			}
			#pragma warning restore 0169

			static IntPtr id_getAppName;
			public virtual unsafe string AppName {
				[Register ("getAppName", "()Ljava/lang/String;", "GetGetAppNameHandler")]
				get {
					// The method id is looked up once, against the bound class, and then reused by
					// every instance.
					if (id_getAppName == IntPtr.Zero)
						id_getAppName = JNIEnv.GetMethodID (class_ref, "getAppName", "()Ljava/lang/String;");
					// For an object whose runtime type is exactly Target, the call is virtual. For
					// a managed subclass, the bound class's own getAppName is called nonvirtually,
					// so a base.AppName call from an override does not dispatch back through Java
					// into the same override and recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getClassName;
			#pragma warning disable 0169
			static Delegate GetGetClassNameHandler ()
			{
				if (cb_getClassName == null)
					cb_getClassName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetClassName);
				return cb_getClassName;
			}

			static IntPtr n_GetClassName (IntPtr jnienv, IntPtr native__this)
			{
				global::BoltsSdk.AppLink.Target __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink.Target> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.ClassName);
			}
			#pragma warning restore 0169

			static IntPtr id_getClassName;
			public virtual unsafe string ClassName {
				[Register ("getClassName", "()Ljava/lang/String;", "GetGetClassNameHandler")]
				get {
					// GetString reads the returned local reference and, because of
					// TransferLocalRef, releases it. Repeated reads therefore do not pile up local
					// references in the current JNI frame.
					if (id_getClassName == IntPtr.Zero)
						id_getClassName = JNIEnv.GetMethodID (class_ref, "getClassName", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getClassName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getClassName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getPackageName;
			#pragma warning disable 0169
			static Delegate GetGetPackageNameHandler ()
			{
				if (cb_getPackageName == null)
					cb_getPackageName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPackageName);
				return cb_getPackageName;
			}

			static IntPtr n_GetPackageName (IntPtr jnienv, IntPtr native__this)
			{
				// Finds the managed subclass behind the Java object. Its PackageName override
				// supplies the value handed back to Java.
				global::BoltsSdk.AppLink.Target __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink.Target> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.PackageName);
			}
			#pragma warning restore 0169

			static IntPtr id_getPackageName;
			public virtual unsafe string PackageName {
				[Register ("getPackageName", "()Ljava/lang/String;", "GetGetPackageNameHandler")]
				get {
					if (id_getPackageName == IntPtr.Zero)
						id_getPackageName = JNIEnv.GetMethodID (class_ref, "getPackageName", "()Ljava/lang/String;");
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPackageName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPackageName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate cb_getUrl;
			#pragma warning disable 0169
			static Delegate GetGetUrlHandler ()
			{
				if (cb_getUrl == null)
					cb_getUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUrl);
				return cb_getUrl;
			}

			/// <summary>
			/// Unlike the string getters, this one returns ToLocalJniHandle of the managed Uri.
			/// Java receives a local reference to the Uri's own Java object rather than a new
			/// string.
			/// </summary>
			static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
			{
				global::BoltsSdk.AppLink.Target __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink.Target> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Url);
			}
			#pragma warning restore 0169

			static IntPtr id_getUrl;
			public virtual unsafe global::Android.Net.Uri Url {
				[Register ("getUrl", "()Landroid/net/Uri;", "GetGetUrlHandler")]
				get {
					if (id_getUrl == IntPtr.Zero)
						id_getUrl = JNIEnv.GetMethodID (class_ref, "getUrl", "()Landroid/net/Uri;");
					// GetObject gives the managed Android.Net.Uri wrapper for the returned Java
					// object and takes over its local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getUrl), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUrl", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		static Delegate cb_getSourceUrl;
		#pragma warning disable 0169
		static Delegate GetGetSourceUrlHandler ()
		{
			if (cb_getSourceUrl == null)
				cb_getSourceUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSourceUrl);
			return cb_getSourceUrl;
		}

		static IntPtr n_GetSourceUrl (IntPtr jnienv, IntPtr native__this)
		{
			// The Uri comes from the subclass's SourceUrl override, so Java sees whatever value
			// that override gives.
			global::BoltsSdk.AppLink __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SourceUrl);
		}
		#pragma warning restore 0169

		static IntPtr id_getSourceUrl;
		public virtual unsafe global::Android.Net.Uri SourceUrl {
			[Register ("getSourceUrl", "()Landroid/net/Uri;", "GetGetSourceUrlHandler")]
			get {
				if (id_getSourceUrl == IntPtr.Zero)
					id_getSourceUrl = JNIEnv.GetMethodID (class_ref, "getSourceUrl", "()Landroid/net/Uri;");
				// Uses the same virtual versus nonvirtual split as the Target getters, keyed on
				// ThresholdType.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getSourceUrl), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSourceUrl", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTargets;
		#pragma warning disable 0169
		static Delegate GetGetTargetsHandler ()
		{
			if (cb_getTargets == null)
				cb_getTargets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTargets);
			return cb_getTargets;
		}

		static IntPtr n_GetTargets (IntPtr jnienv, IntPtr native__this)
		{
			global::BoltsSdk.AppLink __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaList<Target>.ToLocalJniHandle turns the managed list returned by the override
			// into a Java list reference, which Java receives as the result.
			return global::Android.Runtime.JavaList<global::BoltsSdk.AppLink.Target>.ToLocalJniHandle (__this.Targets);
		}
		#pragma warning restore 0169

		static IntPtr id_getTargets;
		public virtual unsafe global::System.Collections.Generic.IList<global::BoltsSdk.AppLink.Target> Targets {
			[Register ("getTargets", "()Ljava/util/List;", "GetGetTargetsHandler")]
			get {
				if (id_getTargets == IntPtr.Zero)
					id_getTargets = JNIEnv.GetMethodID (class_ref, "getTargets", "()Ljava/util/List;");
				// FromJniHandle wraps the returned java.util.List as an IList<Target> and takes
				// over the local reference, so each element is read as a Target wrapper.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::BoltsSdk.AppLink.Target>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getTargets), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::BoltsSdk.AppLink.Target>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTargets", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getWebUrl;
		#pragma warning disable 0169
		static Delegate GetGetWebUrlHandler ()
		{
			if (cb_getWebUrl == null)
				cb_getWebUrl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWebUrl);
			return cb_getWebUrl;
		}

		static IntPtr n_GetWebUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::BoltsSdk.AppLink __this = global::Java.Lang.Object.GetObject<global::BoltsSdk.AppLink> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WebUrl);
		}
		#pragma warning restore 0169

		static IntPtr id_getWebUrl;
		public virtual unsafe global::Android.Net.Uri WebUrl {
			[Register ("getWebUrl", "()Landroid/net/Uri;", "GetGetWebUrlHandler")]
			get {
				if (id_getWebUrl == IntPtr.Zero)
					id_getWebUrl = JNIEnv.GetMethodID (class_ref, "getWebUrl", "()Landroid/net/Uri;");
				// For a managed subclass the nonvirtual branch looks the method id up again
				// against ThresholdClass on every call, instead of using id_getWebUrl.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallObjectMethod (Handle, id_getWebUrl), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWebUrl", "()Landroid/net/Uri;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

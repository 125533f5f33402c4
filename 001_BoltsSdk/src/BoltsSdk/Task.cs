/*
 * Wraps a Java bolts/Task. The Java type parameter TResult is not carried over, so the result
 * reads as a Java.Lang.Object. Callers can check IsFaulted, read Error or Result, chain more work
 * with ContinueWith, or block with WaitForCompletion. Each member caches its method id. It calls
 * Java virtually for a plain wrapper and nonvirtually on the bound class for a managed subclass.
 * Each member also has a static callback that serves Java's calls to a subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	[Register ("bolts/Task", DoNotGenerateAcw=true)]
	[JavaTypeParameters (new string [] { "TResult" })]
	public partial class Task : global::Java.Lang.Object
	{
		// Global class reference shared by every Task wrapper, set by the first read of class_ref.
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("bolts/Task", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Task); }
		}

		// Used when a Java task comes back from a call, such as ContinueWith or a resolver; with
		// TransferLocalRef the wrapper takes over the caller's local reference.
		protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_isFaulted;
		#pragma warning disable 0169
		static Delegate GetIsFaultedHandler ()
		{
			if (cb_isFaulted == null)
				cb_isFaulted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFaulted);
			return cb_isFaulted;
		}

		// Called from Java for a managed subclass; it returns that subclass's IsFaulted to Java.
		static bool n_IsFaulted (IntPtr jnienv, IntPtr native__this)
		{
			Task __this = global::Java.Lang.Object.GetObject<Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFaulted;
		}
		#pragma warning restore 0169

		static IntPtr id_isFaulted;
		public virtual unsafe bool IsFaulted {
			[Register ("isFaulted", "()Z", "GetIsFaultedHandler")]
			get {
				if (id_isFaulted == IntPtr.Zero)
					id_isFaulted = JNIEnv.GetMethodID (class_ref, "isFaulted", "()Z");
				// CallBooleanMethod returns a primitive, so there is no reference to take over or
				// release.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isFaulted);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFaulted", "()Z"));
			}
		}

		static Delegate cb_getError;
		#pragma warning disable 0169
		static Delegate GetGetErrorHandler ()
		{
			if (cb_getError == null)
				cb_getError = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetError);
			return cb_getError;
		}

		static IntPtr n_GetError (IntPtr jnienv, IntPtr native__this)
		{
			Task __this = global::Java.Lang.Object.GetObject<Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Error);
		}
		#pragma warning restore 0169

		static IntPtr id_getError;
		public virtual unsafe global::Java.Lang.Exception Error {
			[Register ("getError", "()Ljava/lang/Exception;", "GetGetErrorHandler")]
			get {
				if (id_getError == IntPtr.Zero)
					id_getError = JNIEnv.GetMethodID (class_ref, "getError", "()Ljava/lang/Exception;");
				// GetObject wraps the returned Java exception object as a managed
				// Java.Lang.Exception. This reads the object; it does not throw it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (JNIEnv.CallObjectMethod (Handle, id_getError), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getError", "()Ljava/lang/Exception;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getResult;
		#pragma warning disable 0169
		static Delegate GetGetResultHandler ()
		{
			if (cb_getResult == null)
				cb_getResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResult);
			return cb_getResult;
		}

		static IntPtr n_GetResult (IntPtr jnienv, IntPtr native__this)
		{
			Task __this = global::Java.Lang.Object.GetObject<Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Result);
		}
		#pragma warning restore 0169

		static IntPtr id_getResult;
		// The result is untyped. Callers cast or convert it to the value type the task was created
		// with.
		public virtual unsafe global::Java.Lang.Object Result {
			[Register ("getResult", "()Ljava/lang/Object;", "GetGetResultHandler")]
			get {
				if (id_getResult == IntPtr.Zero)
					id_getResult = JNIEnv.GetMethodID (class_ref, "getResult", "()Ljava/lang/Object;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getResult), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getResult", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_continueWith_Lbolts_Continuation_;
		#pragma warning disable 0169
		static Delegate GetContinueWith_Lbolts_Continuation_Handler ()
		{
			if (cb_continueWith_Lbolts_Continuation_ == null)
				cb_continueWith_Lbolts_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ContinueWith_Lbolts_Continuation_);
			return cb_continueWith_Lbolts_Continuation_;
		}

		static IntPtr n_ContinueWith_Lbolts_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Task __this = global::Java.Lang.Object.GetObject<Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The continuation arrives from Java. GetObject gives its managed peer, or an invoker
			// for a Java implementation.
			IContinuation p0 = (IContinuation) global::Java.Lang.Object.GetObject<IContinuation> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ContinueWith (p0));
			return __ret;
		}
		#pragma warning restore 0169

		static IntPtr id_continueWith_Lbolts_Continuation_;
		[Register ("continueWith", "(Lbolts/Continuation;)Lbolts/Task;", "GetContinueWith_Lbolts_Continuation_Handler")]
		public virtual unsafe Task ContinueWith (IContinuation p0)
		{
			if (id_continueWith_Lbolts_Continuation_ == IntPtr.Zero)
				id_continueWith_Lbolts_Continuation_ = JNIEnv.GetMethodID (class_ref, "continueWith", "(Lbolts/Continuation;)Lbolts/Task;");
			// p0's Java handle is passed as the single argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			Task __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Task> (JNIEnv.CallObjectMethod (Handle, id_continueWith_Lbolts_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Task> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "continueWith", "(Lbolts/Continuation;)Lbolts/Task;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static Delegate cb_waitForCompletion;
		#pragma warning disable 0169
		static Delegate GetWaitForCompletionHandler ()
		{
			if (cb_waitForCompletion == null)
				cb_waitForCompletion = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WaitForCompletion);
			return cb_waitForCompletion;
		}

		// The void form of the callback, an Action with no return value.
		static void n_WaitForCompletion (IntPtr jnienv, IntPtr native__this)
		{
			Task __this = global::Java.Lang.Object.GetObject<Task> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaitForCompletion ();
		}
		#pragma warning restore 0169

		static IntPtr id_waitForCompletion;
		[Register ("waitForCompletion", "()V", "GetWaitForCompletionHandler")]
		public virtual unsafe void WaitForCompletion ()
		{
			// The Java call blocks the calling thread until the task finishes. It returns nothing,
			// so the outcome must be read afterwards from IsFaulted, Error or Result.
			if (id_waitForCompletion == IntPtr.Zero)
				id_waitForCompletion = JNIEnv.GetMethodID (class_ref, "waitForCompletion", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_waitForCompletion);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "waitForCompletion", "()V"));
		}
	}
}

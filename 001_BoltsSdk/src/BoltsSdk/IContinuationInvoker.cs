/*
 * Lets managed code call then on any Java object that implements bolts/Continuation, and serves
 * Java's calls to managed implementations through the static callback. Each instance keeps a
 * global reference to the class of the object it wraps, resolves then against that class on first
 * use, and releases the reference in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	/// <summary>
	/// Wraps a Java object that implements bolts/Continuation; calls go through the method ids
	/// of the object's own class.
	/// </summary>
	[Register ("bolts/Continuation", DoNotGenerateAcw=true)]
	internal class IContinuationInvoker : global::Java.Lang.Object, IContinuation {

		static IntPtr java_class_ref = JNIEnv.FindClass ("bolts/Continuation");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IContinuationInvoker); }
		}

		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// A handle that is not a bolts.Continuation fails here, before the base constructor
			// takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "bolts.Continuation"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IContinuationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference because the method id must be looked up on this class
			// after the constructor's JNI frame ends.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_then_Lbolts_Task_;
		#pragma warning disable 0169
		static Delegate GetThen_Lbolts_Task_Handler ()
		{
			if (cb_then_Lbolts_Task_ == null)
				cb_then_Lbolts_Task_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Then_Lbolts_Task_);
			return cb_then_Lbolts_Task_;
		}

		/// <summary>
		/// Java passes the task the continuation is attached to. The managed Then's result is
		/// returned to Java as a new local reference.
		/// </summary>
		static IntPtr n_Then_Lbolts_Task_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IContinuation __this = global::Java.Lang.Object.GetObject<IContinuation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Task p0 = global::Java.Lang.Object.GetObject<Task> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Then (p0));
			return __ret;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Resolved per instance, against the wrapped object's own class.
		/// </summary>
		IntPtr id_then_Lbolts_Task_;
		public unsafe global::Java.Lang.Object Then (Task p0)
		{
			if (id_then_Lbolts_Task_ == IntPtr.Zero)
				id_then_Lbolts_Task_ = JNIEnv.GetMethodID (class_ref, "then", "(Lbolts/Task;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result comes back as a plain Java.Lang.Object, which the caller must convert to
			// the type it expects.
			global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_then_Lbolts_Task_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}

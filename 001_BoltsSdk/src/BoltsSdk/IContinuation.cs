/*
 * Binds a generic Java continuation interface; its type parameters are not carried over, so Then
 * takes a plain Task and returns an untyped Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk {
	[JavaTypeParameters (new string [] { "TTaskResult", "TContinuationResult" })]
	[Register ("bolts/Continuation", "", "BoltsSdk.IContinuationInvoker")]
	public interface IContinuation : IJavaObject, IDisposable {
		[Register ("then", "(Lbolts/Task;)Ljava/lang/Object;", "GetThen_Lbolts_Task_Handler:BoltsSdk.IContinuationInvoker, Xamarin.Bolts")]
		global::Java.Lang.Object Then (Task p0);
	}
}

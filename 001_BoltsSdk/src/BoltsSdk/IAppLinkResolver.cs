/*
 * Declares the managed binding for a Java resolver interface whose single method takes an Android
 * Uri and returns a Bolts Task.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BoltsSdk
{
	[Register ("bolts/AppLinkResolver", "", "BoltsSdk.IAppLinkResolverInvoker")]
	public interface IAppLinkResolver : IJavaObject, IDisposable {
		[Register ("getAppLinkFromUrlInBackground", "(Landroid/net/Uri;)Lbolts/Task;", "GetGetAppLinkFromUrlInBackground_Landroid_net_Uri_Handler:BoltsSdk.IAppLinkResolverInvoker, Xamarin.Bolts")]
		Task GetAppLinkFromUrlInBackground (global::Android.Net.Uri p0);
	}
}

using Android.Content;
using Android.Net;

namespace UltimateIstanbul.AndroidApp
{
    /// <summary>
    /// Registers itself for connectivity changes on the application context and keeps
    /// StaticHelper.internetConnectivity in step with them.
    /// </summary>
    public class NetworkStatusMonitor : BroadcastReceiver
    {
        public NetworkStatusMonitor()
        {
            Android.App.Application.Context.RegisterReceiver(this, new IntentFilter(ConnectivityManager.ConnectivityAction));
        }

        public override void OnReceive(Context context, Intent intent)
        {
            StaticHelper.internetConnectivity = StaticHelper.CheckInternetConnection(context);
        }
    }
}

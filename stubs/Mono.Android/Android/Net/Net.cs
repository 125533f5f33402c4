// Stand-in for Mono.Android's Android.Net: addresses and the connectivity the device reports
// (switched with the console's "net on" / "net off").
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        public abstract override string ToString();

        sealed class StringUri : Uri
        {
            readonly string value;

            internal StringUri(string value)
            {
                this.value = value;
            }

            public override string ToString()
            {
                return value;
            }
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public const string ConnectivityAction = "android.net.conn.CONNECTIVITY_CHANGE";

        internal ConnectivityManager()
        {
        }

        // Null while the device is offline.
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Device.Phone.Current.Online ? new NetworkInfo() : null; }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo()
        {
        }

        public bool IsConnected
        {
            get { return Device.Phone.Current.Online; }
        }
    }
}

// Stand-in for android.net.ConnectivityManager and NetworkInfo: the device's network, connected by default.
namespace Android.Net
{
	public class ConnectivityManager : Java.Lang.Object
	{
		public static bool DeviceConnected { get; set; } = true;

		public NetworkInfo ActiveNetworkInfo => DeviceConnected ? new NetworkInfo() : null;
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnectedOrConnecting => true;
	}
}

/*
 * Asks the Android connectivity service whether an active network exists.
 */
using Android.Net;
using Android.App;
using Android.Content;

namespace BririMex
{
	public static class Reachability
	{
		public static bool IsNetworkAvailable()
		{
            return IsNetworkAvailableNative();
		}

        public static bool IsNetworkAvailableNative()
        {
            var connectivityManager = (ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService);
            var activeConnection = connectivityManager.ActiveNetworkInfo;
            // A connection that is still connecting counts as available, and no active network
            // gives false.
            return (activeConnection != null) && activeConnection.IsConnectedOrConnecting;
        }
	}
}

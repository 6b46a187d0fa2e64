using Android.App;
using Android.Content;

namespace BririMex
{
	/// <summary>
	/// Values kept in the app's shared preferences, so they survive a restart. Setting a string to
	/// null removes it.
	/// </summary>
	public static class Settings
	{
		private static ISharedPreferences Preferences => Application.Context.GetSharedPreferences("BririMex.Settings", FileCreationMode.Private);

		private static string GetString(string key) => Preferences.GetString(key, null);

		private static void SetString(string key, string value) => Preferences.Edit().PutString(key, value).Commit();

		public static string MobileOrAccountNumber { get => GetString(nameof(MobileOrAccountNumber)); set => SetString(nameof(MobileOrAccountNumber), value); }

		public static string Password { get => GetString(nameof(Password)); set => SetString(nameof(Password), value); }

		public static string BrainTreeDeviceData { get => GetString(nameof(BrainTreeDeviceData)); set => SetString(nameof(BrainTreeDeviceData), value); }

		public static void PRIDATROSetLastCall(string call, long unixTimeSeconds)
		{
			Preferences.Edit().PutLong("LastCall-" + call, unixTimeSeconds).Commit();
		}

		/// <summary>
		/// Gives -1 when the call was never stored.
		/// </summary>
		public static long PRIDATROGetLastCall(string call)
		{
			return Preferences.GetLong("LastCall-" + call, -1);
		}
	}
}

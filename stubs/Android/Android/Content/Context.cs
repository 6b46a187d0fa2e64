// Stand-in for android.content.Context: files and cache folders, resources, system services, shared preferences.
using System;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";

		static Java.IO.File Folder(string path)
		{
			System.IO.Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		}

		static readonly Lazy<Java.IO.File> cacheDir = new Lazy<Java.IO.File>(() =>
			Folder(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-standin-cache")));

		public virtual Java.IO.File CacheDir => cacheDir.Value;

		public virtual Java.IO.File FilesDir => Folder(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-standin-files"));

		public virtual Res.Resources Resources { get; } = new Res.Resources();

		/// <summary>
		/// Only the connectivity service is known here, so every other name gives null, even names
		/// Android serves.
		/// </summary>
		public virtual Java.Lang.Object GetSystemService(string name) =>
			name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) =>
			new SharedPreferences(System.IO.Path.Combine(Folder(System.IO.Path.Combine(FilesDir.CanonicalPath, "shared_prefs")).CanonicalPath, name + ".xml"));
	}
}

// Stand-in for android.content.Context: the device's context, with a cache folder on disk and the
// display's resources.
using System;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		static readonly Lazy<Java.IO.File> cacheDir = new Lazy<Java.IO.File>(() =>
		{
			var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-standin-cache");
			System.IO.Directory.CreateDirectory(path);
			return new Java.IO.File(path);
		});

		public virtual Java.IO.File CacheDir => cacheDir.Value;

		public virtual Res.Resources Resources { get; } = new Res.Resources();
	}
}

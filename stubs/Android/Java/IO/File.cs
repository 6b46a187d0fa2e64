// Stand-in for java.io.File: a path on this machine's disk.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		readonly string path;

		public File(string path)
		{
			this.path = path;
		}

		public string CanonicalPath => System.IO.Path.GetFullPath(path);
	}
}

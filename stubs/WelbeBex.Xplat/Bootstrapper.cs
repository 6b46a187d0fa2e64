// Stand-in for WelbeBex.Xplat's Bootstrapper: the running app's version, as its package would give it.
using System;
using System.Reflection;

namespace WelbeBex.Xplat
{
	public static class Bootstrapper
	{
		public static class AppInfo
		{
			public static Version Version { get; } = Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0, 0, 0);
		}
	}
}

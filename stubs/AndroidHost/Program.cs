// Stand-in for Android's launcher: `AndroidHost [--back]` starts the app and, when asked, presses Back.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AndroidHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var activity = Launcher.Start(Assembly.Load("BririMex"), Path.Combine(AppContext.BaseDirectory, "Resources"), Console.Out);
			if (args.Contains("--back"))
			{
				Launcher.Back(activity, Console.Out);
			}
			return 0;
		}
	}
}

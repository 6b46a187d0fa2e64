// Stand-in for WelbeBex.Xplat.UI.DroidExtensions: view creation and dp, called without an instance.
using System;
using WelbeBex.Xplat.UI.Droid;

namespace WelbeBex.Xplat.UI
{
	public static class DroidExtensions
	{
		public static T CreateView<T>(XContainerView parent, Action<T> configure) where T : IView => parent.CreateView(configure);

		public static int dp(int value) => value.dp();
	}
}

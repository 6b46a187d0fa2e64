// Stand-in for WelbeBex.Xplat.UI.Droid.DroidExtensions: CreateView, AddView with layout params, dp, AsNative.
using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace WelbeBex.Xplat.UI.Droid
{
	public static class DroidExtensions
	{
		public static T CreateView<T>(this XContainerView parent, Action<T> configure) where T : IView
		{
			var type = typeof(T) == typeof(ILabel) ? typeof(XLabel) : typeof(T);
			var view = (T)Activator.CreateInstance(type, parent.Context);
			configure?.Invoke(view);
			return view;
		}

		public static void AddView(this LinearLayout parent, View child, int width, int height, Action<LinearLayout.LayoutParams> configure) =>
			parent.AddView(child, width, height, 0, configure);

		public static void AddView(this LinearLayout parent, View child, int width, int height, float weight, Action<LinearLayout.LayoutParams> configure)
		{
			var layout = new LinearLayout.LayoutParams(width, height, weight);
			configure?.Invoke(layout);
			parent.AddView(child, layout);
		}

		public static void AddView(this FrameLayout parent, View child, int width, int height, Action<FrameLayout.LayoutParams> configure)
		{
			var layout = new FrameLayout.LayoutParams(width, height);
			configure?.Invoke(layout);
			parent.AddView(child, layout);
		}

		public static int dp(this int value) => (int)(value * Application.Context.Resources.DisplayMetrics.Density + 0.5f);

		public static View AsNative(this IView view) => (View)view;

		public static T AsNative<T>(this IView view) where T : View => (T)view;
	}
}

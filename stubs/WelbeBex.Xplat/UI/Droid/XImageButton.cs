// Stand-in for WelbeBex.Xplat.UI.Droid.XImageButton: the framework's image button; a click raises Actioned.
using System;
using Android.Content;
using Android.Views;

namespace WelbeBex.Xplat.UI.Droid
{
	public class XImageButton : View, IView
	{
		public XImageButton(Context context) : base(context)
		{
			Click += (s, e) => Actioned?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler Actioned;

		public ImageScaleMode ScaleMode { get; set; }
		public Image Image { get; set; }
		public Image HighlightedImage { get; set; }
	}
}

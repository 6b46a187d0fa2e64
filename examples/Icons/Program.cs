using System;
using System.IO;
using Android.Graphics;
using WelbeBex.Icons;

// Registers the Linear and Brand fonts, then writes one icon of each to a PNG file.
IconSource.Register(new CoreUIProLinear());
IconSource.Register(new CoreUIProBrand());

var folder = args.Length > 0 ? args[0] : ".";
foreach (var (name, bitmap) in new[] {
	("linear-phone", Icon.Image<CoreUIProLinear>("phone", 48, new Color(0, 90, 170))),
	("brand-apple", Icon.Image<CoreUIProBrand>("apple", 48, new Color(0, 0, 0))) })
{
	var path = System.IO.Path.Combine(folder, name + ".png");
	using (var file = File.Create(path))
	{
		bitmap.Compress(Bitmap.CompressFormat.Png, 100, file);
	}
	Console.WriteLine($"{name}: {bitmap.Width}x{bitmap.Height} px at density {bitmap.Density} -> {path}");
}

// Stand-in for android.graphics.Paint: text paint measured and drawn by SkiaSharp.
using System;
using SkiaSharp;

namespace Android.Graphics
{
	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1
	}

	public class Paint : Java.Lang.Object
	{
		public enum Style
		{
			Fill,
			Stroke
		}

		public enum Align
		{
			Left,
			Center,
			Right
		}

		internal SKPaint Native { get; }
		internal SKFont Font { get; }

		public Paint(PaintFlags flags)
		{
			Native = new SKPaint();
			Font = new SKFont();
			Native.IsAntialias = flags.HasFlag(PaintFlags.AntiAlias);
			Font.Edging = Native.IsAntialias ? SKFontEdging.Antialias : SKFontEdging.Alias;
		}

		public Paint(Paint paint)
		{
			Native = paint.Native.Clone();
			Font = new SKFont(paint.Font.Typeface, paint.Font.Size) { Edging = paint.Font.Edging };
			TextAlign = paint.TextAlign;
		}

		public float TextSize
		{
			get => Font.Size;
			set => Font.Size = value;
		}

		public Align TextAlign { get; set; }

		public Color Color
		{
			get => new Color(Native.Color.Red, Native.Color.Green, Native.Color.Blue, Native.Color.Alpha);
			set => Native.Color = value.ToSKColor();
		}

		public void SetTypeface(Typeface typeface) => Font.Typeface = typeface?.Native;

		public void SetStyle(Style style) => Native.Style = style == Style.Fill ? SKPaintStyle.Fill : SKPaintStyle.Stroke;

		/// <summary>
		/// A bad start or end throws ArgumentOutOfRangeException from Substring here, where Android
		/// throws IndexOutOfBoundsException.
		/// </summary>
		public void GetTextBounds(string text, int start, int end, Rect bounds)
		{
			Font.MeasureText(text.Substring(start, end - start), out SKRect rect, Native);
			bounds.Left = (int)Math.Floor(rect.Left);
			bounds.Top = (int)Math.Floor(rect.Top);
			bounds.Right = (int)Math.Ceiling(rect.Right);
			bounds.Bottom = (int)Math.Ceiling(rect.Bottom);
		}

		public float Ascent() => Font.Metrics.Ascent;

		public float Descent() => Font.Metrics.Descent;
	}
}

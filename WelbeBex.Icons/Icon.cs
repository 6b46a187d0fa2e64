/*
 * Draws a named icon from a registered icon font as a bitmap of a given size and colour. The name
 * is resolved to a codepoint by the sources in IconSource, optionally only those of one type. The
 * codepoint is drawn as a centred text glyph with a Paint built from the source's font, which is
 * cached per source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.App;
using Android.Graphics;

namespace WelbeBex.Icons
{
    public static class Icon
    {
        /// <summary>
        /// Searches every registered source in order, so the first source that knows the name wins.
        /// </summary>
        public static Bitmap Image(string name, int size, Color colour) =>
            Image(null, name, size, colour);

        public static Bitmap Image<TSource>(string name, int size, Color colour)
            where TSource: IIconSource =>
            Image(typeof(TSource), name, size, colour);

        static Bitmap Image(Type sourceType, string name, int size, Color colour)
        {
            foreach (var source in IconSource.Sources)
            {
                if (sourceType is null || sourceType == source.GetType())
                {
                    int codepoint = source.CodepointForName(name);
                    // Zero means this source lacks the name; with no type given the search moves
                    // on, but a miss in the chosen type's source throws at once.
                    if (codepoint != 0)
                    {
                        return ImageNative(source, Encoding.UTF32.GetString(BitConverter.GetBytes(codepoint)), size, colour);
                    }
                    else if (!(sourceType is null))
                    {
                        throw new Exception("Codepoints must be in UTF-32 encoding (i.e. 4 bytes).");
                    }
                }
            }
            // Also reached when no sources are registered.
            throw new Exception($"No icon named '{name}' could be found.");
        }

        static Bitmap ImageNative(IIconSource source, string glyph, int size, Color colour)
        {
            // Size is in density-independent units: size 24 at density 2 gives 48-pixel text and a
            // bitmap density of 320.
            var textSize = size * scale.Value;
            var textBounds = new Rect();
            var paint = GetPaint(source, textSize, colour);
            paint.GetTextBounds(glyph, 0, glyph.Length, textBounds);
            // The bitmap is exactly the glyph's measured bounds, with no padding.
            var bitmap = Bitmap.CreateBitmap(textBounds.Width(), textBounds.Height(), Bitmap.Config.Argb8888);
            bitmap.Density = (int)(160f * scale.Value);
            var canvas = new Canvas(bitmap);

            // The Paint's centre alignment makes this x the glyph's horizontal middle.
            var xMid = canvas.Width / 2f;
            // Ascent is negative and descent positive: with ascent -40 and descent 10, yMid is
            // half the height plus 15, which centres the glyph vertically.
            var yMid = canvas.Height / 2 - (paint.Descent() + paint.Ascent()) / 2;

            canvas.DrawText(glyph, xMid, yMid, paint);

            return bitmap;
        }

        static readonly Dictionary<IIconSource, Paint> paintCache = new Dictionary<IIconSource, Paint>();
        static Paint GetPaint(IIconSource source, float size, Color colour)
        {
            lock(paintCache)
            {
                // One Paint is kept per source, and each later call gets its own copy with its
                // size and colour, so calls on other threads do not change it while it draws.
                if (paintCache.TryGetValue(source, out var paint))
                {
                    // The copy keeps typeface, flags, style and alignment; only size and colour
                    // change.
                    paint = new Paint(paint);
                    paint.TextSize = size;
                    paint.Color = colour;
                    return paint;
                }
                
                {
                    var fontFile = System.IO.Path.Combine(Application.Context.CacheDir.CanonicalPath, source.GetType().FullName + ".typeface");
                    // The font file is written once per source type and is reused by later calls
                    // and later app runs. It is written beside its name and moved there only once
                    // complete, so a broken write is never taken for the font.
                    if (!File.Exists(fontFile))
                    {
                        using (var file = File.Create(fontFile + ".part"))
                        using (var stream = source.FontStream)
                        {
                            stream.CopyTo(file);
                        }
                        File.Move(fontFile + ".part", fontFile, true);
                    }
                    paint = new Paint(PaintFlags.AntiAlias);
                    paint.SetTypeface(Typeface.CreateFromFile(fontFile));
                    paint.SetStyle(Paint.Style.Fill);
                    paint.TextSize = size;
                    paint.TextAlign = Paint.Align.Center;
                    paint.Color = colour;
                    
                }

                // The first Paint for a source is both cached and returned.
                paintCache[source] = paint;
                return paint;
            }
        }

        /// <summary>
        /// Read once on first use and reused for every icon.
        /// </summary>
        static readonly Lazy<float> scale = new Lazy<float>(GetScale);

        static float GetScale() => Application.Context.Resources.DisplayMetrics.Density;
    }
}

/*
 * Maps icon names to single UTF-16 code units by scanning an embedded stylesheet, and exposes the
 * matching embedded font stream. Each subclass supplies only a selector prefix and a font file
 * name. The base class builds its name table on the first lookup, under a lock, and reuses it
 * after that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace WelbeBex.Icons
{
    public abstract class CoreUIPro : IIconSource
    {
        /// <summary>
        /// This table is the lock object and the cache; an empty table means it has not been built
        /// yet.
        /// </summary>
        readonly Dictionary<string, char> nameCodepointMap = new Dictionary<string, char>();
        private Dictionary<string, char> NameCodepointMap
        {
            get
            {
                lock(nameCodepointMap)
                {
                    // If the stylesheet yields no matching entries, the table stays empty and is
                    // rescanned on every lookup.
                    if (nameCodepointMap.Count == 0)
                    {
                        BuildNameCodepointMap();
                    }
                    return nameCodepointMap;
                }
            }
        }

        void BuildNameCodepointMap()
        {
            using (var reader = new StreamReader(GetResource("all.css"), Encoding.UTF8))
            {
                while (!reader.EndOfStream)
                {
                    string name = null;
                    string line = reader.ReadLine().Trim();
                    string selector = "." + Style + "-";
                    if (line.Length > 0 && line.StartsWith(selector))
                    {
                        // With prefix "cil", the line ".cil-home:before {" gives the name "home".
                        name = line.Substring(selector.Length).Split(':')[0];
                    }
                    if (name != null)
                    {
                        // The content declaration must be on the very next line after the
                        // selector, or the entry is skipped.
                        line = reader.ReadLine().Trim();
                        if (line.StartsWith("content:"))
                        {
                            // Splitting `content: "\f101";` on quotes gives three parts: `content:
                            // `, `\f101` and `;`.
                            var parts = line.Split(new char[] { '"' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length == 3 && parts[1][0] == '\\')
                            {
                                var hexCode = parts[1].Substring(1);
                                // The parsed value is kept only if it is at most 0xFFFF, so that
                                // it fits in one char.
                                if (
                                    int.TryParse(
                                        hexCode,
                                        NumberStyles.HexNumber,
                                        CultureInfo.InvariantCulture,
                                        out var codepoint) && codepoint <= 0xFFFF)
                                {
                                    // Add throws if the stylesheet lists the same name twice.
                                    nameCodepointMap.Add(name, (char)codepoint);
                                }
                            }
                        }
                    }
                }
            }
        }

        protected abstract string Style { get; }
        public abstract Stream FontStream { get; }

        protected static Stream GetResource(string name)
        {
            var type = typeof(CoreUIPro);
            // The resource name is the namespace plus the file name, so embedded files must be
            // stored under that namespace.
            return type.GetTypeInfo().Assembly.GetManifestResourceStream(type.Namespace + "." + name);
        }

        public int CodepointForName(string name)
        {
            // An unknown name returns 0; a known one returns its char widened to an int.
            return NameCodepointMap.TryGetValue(name, out var codepoint) ? codepoint : 0;
        }
    }

    public class CoreUIProBrand : CoreUIPro
    {
        protected override string Style => "cib";
        public override Stream FontStream => GetResource("CoreUI-Icons-Brand.ttf");
    }

    public class CoreUIProLinear : CoreUIPro
    {
        protected override string Style => "cil";
        public override Stream FontStream => GetResource("CoreUI-Icons-Linear.ttf");
    }

    public class CoreUIProSolid : CoreUIPro
    {
        protected override string Style => "cis";
        public override Stream FontStream => GetResource("CoreUI-Icons-Solid.ttf");
    }
}

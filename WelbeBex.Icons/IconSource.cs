/*
 * Holds icon sources in registration order, which sets lookup priority in Icon.
 */
using System.Collections.Generic;

namespace WelbeBex.Icons
{
    public static class IconSource
    {
        internal static List<IIconSource> Sources { get; } = new List<IIconSource>();

        public static void Register(IIconSource source) => Sources.Add(source);
    }
}

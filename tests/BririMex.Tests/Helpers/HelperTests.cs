/*
 * Tests small helper behaviour across the app: string extensions for phone numbers, byte counts,
 * HTML and currency text, colour and null handling, plus a comparer wrapping a comparison delegate
 * and a dictionary enumerator. It also checks a log sink wrapper that filters events against one
 * shared minimum level, which the test raises and lowers while logging. Currency output depends on
 * the thread's current culture, so that test pins it before checking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using WelbeBex.Xplat.UI;
using Xunit;

namespace BririMex.Tests.Helpers
{
	public class ExtensionsTests
	{
		[Fact]
		public void FormatsPhoneNumbers()
		{
			Assert.Equal("0412 345 678", "0412345678".FormatPhoneNumberForDisplay());
			Assert.Equal("02 9876 5432", "0298765432".FormatPhoneNumberForDisplay());
			// A nine-digit number matches neither layout and comes back unchanged.
			Assert.Equal("041234567", "041234567".FormatPhoneNumberForDisplay());
			Assert.True("0412345678".IsMobileNumber());
			Assert.False("0298765432".IsMobileNumber());
			Assert.True("0298765432".IsPhoneNumber());
		}

		[Fact]
		public void FormatsByteCountsInEachUnit()
		{
			// Below one kilobyte the count is shown whole with no decimals.
			Assert.Equal("512 B", 512L.HumanReadableByteCount());
			Assert.Equal("1.50 KB", 1536L.HumanReadableByteCount());
			// 1048000 is just under 1048576, yet it is shown as 1.00 MB rather than as a KB
			// figure.
			Assert.Equal("1.00 MB", 1048000L.HumanReadableByteCount());
			// Values show three significant figures: 1.50 and 25.5 above, with the decimals
			// trimmed only when true is passed.
			Assert.Equal("25.5 MB", 26738688L.HumanReadableByteCount());
			Assert.Equal("5.00 GB", 5368709120L.HumanReadableByteCount());
			Assert.Equal("5 GB", 5368709120L.HumanReadableByteCount(true));
			Assert.Equal("200 GB", 214748364800L.HumanReadableByteCount(true));
			Assert.Equal("1.50 TB", 1649267441664L.HumanReadableByteCount());
		}

		[Fact]
		public void CleansTextAndValues()
		{
			Assert.Equal("Hello there", "<p>Hello <b>there</b></p>".StripHTMLTags());
			Assert.Equal("Dad's & Mum's phone!", "Dad&#39;s &amp; Mum&#39;s phone&#33;".ConvertEncodedChars());
			// Pins grouping to commas and the decimal mark to a point. This stays in force for the
			// rest of the thread.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Assert.Equal("1,234.50", "1234.5".FormatCurrency());
			Assert.Equal("-5", "-5".FormatCurrency());
			// Opaque black packs as ARGB 0xFF000000, which is -16777216 as a signed int.
			Assert.Equal(-16777216, new Colour(0, 0, 0).ToAndroidInt());
			Assert.Equal("", ((string)null).EmptyStringIfNull());
			// The near-zero tolerance lies between 0.01 and 0.02, and it is applied to the
			// magnitude.
			Assert.True(0.01f.IsRoughlyZero());
			Assert.False((-0.02f).IsRoughlyZero());
			var target = new object();
			Assert.Same(target, new WeakReference<object>(target).Get());
			// Get on a null reference yields null instead of throwing.
			Assert.Null(((WeakReference<object>)null).Get());
		}
	}

	// One level is shared by every wrapper, and the app's start makes a wrapper too.
	[Collection("Selfcare")]
	public class DynamicLevelTests
	{
		/// <summary>
		/// Records only the level of each event that passes the wrapper, so order and filtering can
		/// be compared.
		/// </summary>
		class Collector : ILogEventSink
		{
			public readonly List<LogEventLevel> Levels = new List<LogEventLevel>();
			public void Emit(LogEvent logEvent) => Levels.Add(logEvent.Level);
		}

		[Fact]
		public void DropsEventsBelowTheLevelAndFollowsItsChanges()
		{
			var collector = new Collector();
			// The logger's own minimum is Verbose, so any dropping is done by the dynamic wrapper
			// alone.
			using (var logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.DynamicLevel(w => w.Sink(collector)).CreateLogger())
			{
				logger.Debug("dropped at the default Information");
				logger.Information("passed");
				// The static level is read per event, so the change applies without rebuilding the
				// logger.
				LogDNADynamicWrapper.MinLogLevel = LogEventLevel.Debug;
				logger.Debug("passed once lowered");
				LogDNADynamicWrapper.MinLogLevel = LogEventLevel.Warning;
				logger.Information("dropped once raised");
				logger.Error("passed");
			}
			Assert.Equal(new[] { LogEventLevel.Information, LogEventLevel.Debug, LogEventLevel.Error }, collector.Levels);
		}
	}

	public class CollectionHelperTests
	{
		[Fact]
		public void Comparer2SortsByItsComparisonAndRefusesNone()
		{
			// Orders strings by length only, so the delegate decides the whole sort.
			var byLength = new Comparer2<string>((a, b) => a.Length.CompareTo(b.Length));
			Assert.Equal(new[] { "a", "bb", "ccc" }, new[] { "ccc", "a", "bb" }.OrderBy(s => s, byLength));
			Assert.Throws<ArgumentNullException>(() => new Comparer2<string>(null));
		}

		[Fact]
		public void DictionaryEnumeratorWalksEveryEntry()
		{
			IDictionaryEnumerator enumerator = new DictionaryEnumerator<string, int>(new Dictionary<string, int> { { "one", 1 }, { "two", 2 } });
			var entries = new List<DictionaryEntry>();
			while (enumerator.MoveNext())
			{
				// For a dictionary enumerator, Current is expected to be the same DictionaryEntry
				// that Entry gives.
				Assert.Equal(enumerator.Entry, enumerator.Current);
				entries.Add(new DictionaryEntry(enumerator.Key, enumerator.Value));
			}
			Assert.Equal(new[] { new DictionaryEntry("one", 1), new DictionaryEntry("two", 2) }, entries);
		}
	}
}

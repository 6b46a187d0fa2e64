/*
 * Static extension helpers for turning exceptions into alert text, formatting phone numbers, byte
 * counts and currency, cleaning HTML and encoded characters, and small numeric checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Net;
using Android.App;
using WelbeBex.Xplat.UI;
using Serilog;

namespace BririMex
{
	public static class Extensions
	{
		public static string ToAlertTitle(this Exception ex)
		{
			return (ex as FriendlyError)?.Title ?? Strings.AlertTitleUnexpectedError;
		}

		/// <summary>
		/// Only a FriendlyError shows its own message, with any DebugInfo after a blank line; null
		/// and every other exception get the general message.
		/// </summary>
		public static string ToAlertMessage(this Exception ex)
		{
			if (ex == null)
			{
				return Strings.GeneralUnexpectedErrorMessage;
			}
			if (ex is FriendlyError fex)
			{
				return fex.Message + (fex.DebugInfo != null ? "\n\n" + fex.DebugInfo : "");
			}
			return Strings.GeneralUnexpectedErrorMessage;
		}

		/// <summary>
		/// Packs the channels as ARGB with alpha in the top byte, so any alpha of 128 or more gives
		/// a negative int.
		/// </summary>
		public static int ToAndroidInt(this Colour colour)
		{
			return ((colour.A & 0xff) << 24) | ((colour.R & 0xff) << 16) | ((colour.G & 0xff) << 8) | (colour.B & 0xff);
		}

		public static bool IsPhoneNumber(this string testString)
		{
			return new Regex(Constants.AustPhoneRegex).Match(testString).Success;
		}
		
		public static bool IsMobileNumber(this string testString)
		{
			return new Regex(Constants.AustMobileRegex).Match(testString).Success;
		}
		
		/// <summary>
		/// Mobile format is tried before landline; a 10-character string matching neither pattern
		/// is returned unchanged.
		/// </summary>
		public static string FormatPhoneNumberForDisplay(this string phoneNumber)
		{
			if (phoneNumber.Length != 10)
			{
				// not a valid Australian phone/mobile number
				return phoneNumber;
			}
			
			if (phoneNumber.IsMobileNumber())
			{
				// The later position is inserted first so the earlier index stays valid, so
				// "0412345678" becomes "0412 345 678".
				phoneNumber = phoneNumber.Insert(7, " ");
				phoneNumber = phoneNumber.Insert(4, " ");
				return phoneNumber;
			}
			if (phoneNumber.IsPhoneNumber())
			{
				// Same order for landlines: "0298765432" becomes "029876 5432", then "02 9876
				// 5432".
				phoneNumber = phoneNumber.Insert(6, " ");
				phoneNumber = phoneNumber.Insert(2, " ");
				return phoneNumber;
			}
			return phoneNumber;
		}
		
		public static string HumanReadableByteCount(this long bytes, bool removeDecimalForWholeNumbers = false)
		{
			var useDecimalThousands = false;
			
			int unit = useDecimalThousands ? 1000 : 1024;
			if (bytes == 0) return bytes + " GB";
			if (bytes < unit) return bytes + " B";
			// The exponent picks the unit prefix: for 1536 bytes it is 1, giving 1.5 and "1.50
			// KB".
			int exp = (int)(Math.Log(bytes) / Math.Log(unit));
			string prefix = "KMGTPE".ToCharArray()[exp-1] +"";
			double bytesDouble = bytes / Math.Pow(unit, exp);
			// Moves up a unit so the number stays below four digits: 1,048,000 bytes gives 1023.4
			// KB, then 0.999, shown as "1.00 MB".
			if (bytesDouble >= 1000)
			{
				bytesDouble /= unit;
				prefix = "KMGTPE".ToCharArray()[exp] + "";
			}

			// Fewer decimals as the value grows: two below 10, one below 100, none above.
			if (bytesDouble < 10)
			{
				var stringResult = $"{bytesDouble:0.00}";
				if (removeDecimalForWholeNumbers && stringResult.EndsWith(".00", StringComparison.Ordinal))
				{
					stringResult = stringResult.Substring(0, stringResult.Length - 3);
				}
				return $"{stringResult} {prefix}B";
			}

			if (bytesDouble < 100)
			{
				var stringResult = $"{bytesDouble:0.0}";
				if (removeDecimalForWholeNumbers && stringResult.EndsWith(".0", StringComparison.Ordinal))
				{
					stringResult = stringResult.Substring(0, stringResult.Length - 2);
				}
				return $"{stringResult} {prefix}B";
			}

			return $"{bytesDouble:0} {prefix}B";
		}
		
		/// <summary>
		/// Every character from a '&lt;' through the next '&gt;' is dropped, and so is a lone
		/// '&gt;' found outside a tag.
		/// </summary>
		public static string StripHTMLTags(this string source)
		{
			char[] array = new char[source.Length];
			int arrayIndex = 0;
			bool inside = false;

			for (int i = 0; i < source.Length; i++)
			{
				char let = source[i];
				if (let == '<')
				{
					inside = true;
					continue;
				}
				if (let == '>')
				{
					inside = false;
					continue;
				}
				if (!inside)
				{
					array[arrayIndex] = let;
					arrayIndex++;
				}
			}
			return new string(array, 0, arrayIndex);
		}

		
		/// <summary>
		/// Returns null when the reference itself is null or its target has been collected.
		/// </summary>
		public static T Get<T>(this WeakReference<T> weak) where T : class
		{
			try
			{
				T target = default;
				weak?.TryGetTarget(out target);
				return target;

			}
			catch
			{
				return default;
			}
		}


		public static string ConvertEncodedChars(this string source)
		{
			// Just a lazy catch all implementation to try and clean any chars that don't fit within the react native app menus
			source = source.Replace("&amp;", "&");
			// &amp; goes first, so "&amp;#38;" ends up as "&".
			StringBuilder sb = new StringBuilder(source);
			// match each number escaped char.  
			Regex rx = new Regex(@"&#([\d]{2,4});", RegexOptions.Compiled);
			MatchCollection allAscIICharsInInput = rx.Matches(source);
			int removedChars = 0;

			// handle the numeric escapes
			foreach (Match match in allAscIICharsInInput)
			{
				int charNumber;
				// A number that does not parse becomes a space, though the regex only matches two
				// to four digits.
				char toReplaceWith = int.TryParse(match.Groups[1].Value, out charNumber) ? (char)charNumber : ' ';
				// replace the escaped string with the character.
				int index = match.Index - removedChars;
				// Removes all but the last character of the match, then overwrites that character,
				// so "a&#65;b" becomes "aAb"; removedChars shifts later match indexes.
				sb.Remove(index, match.Length - 1);
				sb[index] = toReplaceWith;
				removedChars += match.Length - 1;
			}

			return sb.ToString();
		}
		
		public static string FormatCurrency(this string value)
		{
			if (value == null)
			{
				return value;
			}
			
			// Only a decimal point is allowed, so a sign or thousands separator fails the parse
			// and the input is returned as is.
			var isCurrency = decimal.TryParse(value, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out var number);
			if (!isCurrency)
			{
				return value;
			}
			
			// The "N" format uses the current culture, so "1234.5" becomes "1,234.50" in English
			// cultures.
			return number.ToString("N");
		}

		public static string EmptyStringIfNull(this string source)
		{
			return source ?? "";
		}

		public static bool NextBool(this Random random)
		{
			// True when Next() is above Int32.MaxValue / 2, roughly half of the time.
			return random.Next() > (Int32.MaxValue / 2);
		}

		public static bool IsRoughlyZero(this float number)
		{
			// The range -0.01 to 0.01 includes both ends.
			return number >= -0.01 && number <= 0.01;
		}
	}
}

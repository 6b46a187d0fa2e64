/*
 * Builds a Plan from one PLAN element, keeping the fee both as the raw text and as a number, and
 * choosing a display colour.
 */
using System.Globalization;
using System.Xml.Linq;
using WelbeBex.Xplat.UI;

namespace BririMex.Models
{
	/// <summary>
	/// One plan from a PLAN element of the plans reply.
	/// </summary>
	public class Plan
	{
		public Plan(XElement data)
		{
			// ID and FRIENDLY_NAME are required: if either is missing, reading .Value on null
			// throws.
			ID = data.Attribute("ID").Value;
			FriendlyName = data.Element("FRIENDLY_NAME").Value;
			Fee = data.Element("PLAN_FEE")?.Value;
			// Fee is optional, and a missing or unparsable fee leaves FeeValue null; invariant
			// culture with NumberStyles.Number turns "1,234.50" into 1234.5 whatever the device
			// locale.
			FeeValue = double.TryParse(Fee, NumberStyles.Number, CultureInfo.InvariantCulture, out double fee) ? fee : (double?)null;
			// A missing or malformed COLOUR falls back to PayGo15Blue.
			Colour = BrandColour.FromHex(data.Element("COLOUR")?.Value) ?? BrandColour.PayGo15Blue;
		}

		public string ID { get; private set; }
		public string FriendlyName { get; private set; }
		public string Fee { get; private set; }
		public double? FeeValue { get; private set; }
		/// <summary>
		/// Prefixes the raw text unchanged, so "15.00" shows as "$15.00"; with no fee it is just
		/// "$".
		/// </summary>
		public string FriendlyFeeName => "$" + Fee;
		public Colour Colour { get; private set; }
	}
}

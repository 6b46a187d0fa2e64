using System;
using System.Xml.Linq;
using WelbeBex.Xplat.UI;

namespace BririMex.Models
{
	/// <summary>
	/// A bolton from a BOLTON element: the one on a service, or one the service may add.
	/// </summary>
	public class ServiceBolton
	{
		public ServiceBolton(XElement data)
		{
			Code = data.Element("BOLTON_CODE")?.Value;
			Name = data.Element("BOLTON_NAME")?.Value;
			Type = Enum.TryParse(data.Element("BOLTON_TYPE")?.Value, out BoltonType type) ? type : BoltonType.Unknown;
			StartDate = data.Element("BOLTON_STARTDATE")?.Value;
			ExpiryDate = data.Element("BOLTON_EXPIRYDATE")?.Value;
			// As for the service, a missing or non-numeric value gives Unknown.
			AutoTopUpType = Int32.TryParse(data.Element("AUTO_TOPUP_TYPE")?.Value, out int autoTopUp) ? (AutoTopupType)autoTopUp : AutoTopupType.Unknown;
			var allowAutoTopUp = data.Element("ALLOW_AUTO_TOPUP")?.Value;
			AllowAutoTopUp = allowAutoTopUp == null ? (bool?)null : allowAutoTopUp == "1";
			Colour = BrandColour.FromHex(data.Element("COLOUR")?.Value) ?? BrandColour.PayGo15Blue;
			HasUnlimitedInternationalStandardCalls = data.Element("UNLIMITED_INTERNATIONAL_CALLS")?.Value == "1";
		}

		public string Code { get; private set; }
		public string Name { get; private set; }
		public BoltonType Type { get; private set; }
		public string StartDate { get; private set; }
		public string ExpiryDate { get; private set; }
		public AutoTopupType AutoTopUpType { get; set; }
		public bool? AllowAutoTopUp { get; private set; }
		public Colour Colour { get; private set; }
		public bool HasUnlimitedInternationalStandardCalls { get; private set; }
	}
}

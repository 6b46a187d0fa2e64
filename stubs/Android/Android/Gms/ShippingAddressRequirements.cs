// Stand-in for com.google.android.gms.wallet.ShippingAddressRequirements: the countries a shipping
// address may be in, made by its builder.
using System.Collections.Generic;

namespace Android.Gms.Wallet
{
	public class ShippingAddressRequirements : Java.Lang.Object
	{
		readonly List<string> allowedCountryCodes = new List<string>();

		public IList<string> AllowedCountryCodes => allowedCountryCodes;

		public static Builder NewBuilder() => new Builder();

		public class Builder : Java.Lang.Object
		{
			readonly ShippingAddressRequirements requirements = new ShippingAddressRequirements();

			public Builder AddAllowedCountryCode(string allowedCountryCode)
			{
				requirements.allowedCountryCodes.Add(allowedCountryCode);
				return this;
			}

			public ShippingAddressRequirements Build() => requirements;
		}
	}
}

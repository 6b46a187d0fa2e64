// Stand-in for com.google.android.gms.wallet.PaymentMethodTokenizationParameters: how a payment is
// tokenized (its type and named parameters), made by its builder.
using System.Collections.Generic;

namespace Android.Gms.Wallet
{
	public class PaymentMethodTokenizationParameters : Java.Lang.Object
	{
		public int PaymentMethodTokenizationType { get; private set; }

		/// <summary>
		/// Parameters is a string dictionary here, where the Google Play services class gives them
		/// as a Bundle.
		/// </summary>
		public IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

		public static Builder NewBuilder() => new Builder();

		public class Builder : Java.Lang.Object
		{
			readonly PaymentMethodTokenizationParameters parameters = new PaymentMethodTokenizationParameters();

			public Builder SetPaymentMethodTokenizationType(int paymentMethodTokenizationType)
			{
				parameters.PaymentMethodTokenizationType = paymentMethodTokenizationType;
				return this;
			}

			public Builder AddParameter(string name, string value)
			{
				parameters.Parameters[name] = value;
				return this;
			}

			public PaymentMethodTokenizationParameters Build() => parameters;
		}
	}
}

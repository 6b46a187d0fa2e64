// Stand-in for com.google.android.gms.wallet.TransactionInfo: the price, its status and currency,
// made by its builder.
namespace Android.Gms.Wallet
{
	public class TransactionInfo : Java.Lang.Object
	{
		public string TotalPrice { get; private set; }

		public int TotalPriceStatus { get; private set; }

		public string CurrencyCode { get; private set; }

		public static Builder NewBuilder() => new Builder();

		public class Builder : Java.Lang.Object
		{
			readonly TransactionInfo info = new TransactionInfo();

			public Builder SetTotalPrice(string totalPrice)
			{
				info.TotalPrice = totalPrice;
				return this;
			}

			public Builder SetTotalPriceStatus(int totalPriceStatus)
			{
				info.TotalPriceStatus = totalPriceStatus;
				return this;
			}

			public Builder SetCurrencyCode(string currencyCode)
			{
				info.CurrencyCode = currencyCode;
				return this;
			}

			/// <summary>
			/// Build checks nothing here, while the Google Play services builder throws when the
			/// currency code or price status is unset.
			/// </summary>
			public TransactionInfo Build() => info;
		}
	}
}

// Stand-in for com.google.android.gms.wallet.WalletConstants: the price status, tokenization type and
// card network values.
namespace Android.Gms.Wallet
{
	public static class WalletConstants
	{
		public const int TotalPriceStatusNotCurrentlyKnown = 1;
		public const int TotalPriceStatusEstimated = 2;
		public const int TotalPriceStatusFinal = 3;
		public const int PaymentMethodTokenizationTypePaymentGateway = 1;
		public const int CardNetworkAmex = 1;
		public const int CardNetworkMastercard = 4;
		public const int CardNetworkVisa = 5;
	}
}

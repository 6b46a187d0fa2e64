// Stand-in for the older DropIn binding's DropInResult and the nonce of the payment method it carries.
namespace Com.Belvitia.Api.Dropin
{
	public class DropInResult : Java.Lang.Object
	{
		public const string ExtraDropInResult = "com.belvitia.api.dropin.EXTRA_DROP_IN_RESULT";

		public DropInResult(Utils.PaymentMethodNonce paymentMethodNonce)
		{
			PaymentMethodNonce = paymentMethodNonce;
		}

		public Utils.PaymentMethodNonce PaymentMethodNonce { get; }
	}
}

namespace Com.Belvitia.Api.Dropin.Utils
{
	public class PaymentMethodNonce : Java.Lang.Object
	{
		public PaymentMethodNonce(string nonce)
		{
			Nonce = nonce;
		}

		public string Nonce { get; }
	}
}

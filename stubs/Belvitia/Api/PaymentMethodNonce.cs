// Stand-in for the payment SDK's Java classes com.belvitia.api.PaymentMethodNonce and Card: the nonce a
// payment method was tokenized to.
using Java.Interop;

namespace Belvitia.Api
{
	[JavaClass("com/belvitia/api/PaymentMethodNonce")]
	class PaymentMethodNonce : JavaVMObject
	{
		readonly string nonce;

		public PaymentMethodNonce(string nonce) => this.nonce = nonce;

		[JavaMember("getNonce.()Ljava/lang/String;")]
		string GetNonce() => nonce;
	}

	[JavaClass("com/belvitia/api/Card")]
	class Card : PaymentMethodNonce
	{
		public Card(string nonce) : base(nonce)
		{
		}
	}
}

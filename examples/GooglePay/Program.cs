using System;
using Android.App;
using Android.Gms.Wallet;
using AndroidX.Fragment.App;
using Com.Belvitia.Api;
using Org.Json;

// Builds a Google Pay request, asks whether Google Pay is ready and requests a payment; the billing
// stand-in answers not ready and a failed payment.
Java.Interop.JavaVM.Load("Belvitia");
var request = new GooglePayRequest
{
	TransactionInfo = TransactionInfo.NewBuilder().SetTotalPrice("10.00").SetTotalPriceStatus(WalletConstants.TotalPriceStatusFinal).SetCurrencyCode("USD").Build(),
	EmailRequired = true,
	GoogleMerchantName = "BririMex",
};
request.SetAllowedCardNetworks("CARD", new JSONArray().Put("VISA").Put("MASTERCARD"));
Console.WriteLine($"request: {request.ToJson()}");

var activity = new FragmentActivity();
var client = new GooglePayClient(activity, new BraintreeClient(Application.Context, "sandbox_example_tokenization_key"));
client.GooglePaySuccess += (sender, e) => Console.WriteLine($"payment: nonce {e.P0.Nonce}");
client.GooglePayFailure += (sender, e) => Console.WriteLine($"payment: failed ({e.P0.Message})");
client.IsReadyToPay(activity, new ReadyCallback());
client.RequestPayment(activity, request);

class ReadyCallback : Java.Lang.Object, IGooglePayIsReadyToPayCallback
{
	public void OnResult(bool isReadyToPay, Java.Lang.Exception? error) => Console.WriteLine($"ready to pay: {isReadyToPay}");
}

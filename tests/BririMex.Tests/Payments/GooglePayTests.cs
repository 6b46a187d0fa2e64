/*
 * Covers the Google Pay request and client bindings: a request built with card settings is checked
 * through its properties, its JSON form and a parcel round-trip. The client tests depend on static
 * switches in the test library. Payment fails until SetNextNonce queues a nonce, and readiness is
 * false until SetNextReadyToPay. Both switches are consumed by the next call, so the call order in
 * each test matters. These tests share the Payments collection with the drop-in tests, since both
 * rely on static queues.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Gms.Wallet;
using Android.OS;
using AndroidX.Fragment.App;
using Com.Belvitia.Api;
using Java.Interop;
using Org.Json;
using Xunit;

namespace BririMex.Tests.Payments
{
	[Collection("Payments")]
	public class GooglePayTests
	{
		/// <summary>
		/// One object serves all three callback interfaces; each OnResult appends one entry, so
		/// Results keeps call order across them.
		/// </summary>
		class Callbacks : Java.Lang.Object, IGooglePayIsReadyToPayCallback, IGooglePayGetTokenizationParametersCallback, IGooglePayOnActivityResultCallback
		{
			public readonly List<object?> Results = new List<object?>();

			public void OnResult(bool p0, Java.Lang.Exception? p1) => Results.Add(p0);

			/// <summary>
			/// Keeps the authorization parameter and the allowed network codes as plain ints, so
			/// they can be compared as a tuple.
			/// </summary>
			public void OnResult(PaymentMethodTokenizationParameters? p0, ICollection<Java.Lang.Integer> p1) => Results.Add((p0!.Parameters["belvitia:authorization"], p1.Select(n => n.IntValue()).ToArray()));

			public void OnResult(PaymentMethodNonce? p0, Java.Lang.Exception? p1) => Results.Add(p1?.Message);
		}

		static GooglePayTests() => JavaVM.Load("Belvitia");

		/// <summary>
		/// Each call builds a new activity and a sandbox-keyed client, so tests share no client
		/// state.
		/// </summary>
		static GooglePayClient NewClient() => new GooglePayClient(new FragmentActivity(), new BraintreeClient(Application.Context, "sandbox_key"));

		/// <summary>
		/// Builds the same request every time: a final USD price of 12.50, email and billing
		/// address required, and VISA and AMEX cards with gateway tokenization.
		/// </summary>
		static GooglePayRequest NewRequest()
		{
			var request = new GooglePayRequest
			{
				TransactionInfo = TransactionInfo.NewBuilder().SetTotalPrice("12.50").SetTotalPriceStatus(WalletConstants.TotalPriceStatusFinal).SetCurrencyCode("USD").Build(),
				EmailRequired = true,
				BillingAddressRequired = true,
				BillingAddressFormat = 1,
				GoogleMerchantName = "BririMex",
			};
			request.SetAllowedCardNetworks("CARD", new JSONArray().Put("VISA").Put("AMEX"));
			request.SetTokenizationSpecificationForType("CARD", new JSONObject().Put("type", "PAYMENT_GATEWAY"));
			return request;
		}

		[Fact]
		public void RequestKeepsItsSettingsAndWritesThemToJson()
		{
			var request = NewRequest();
			Assert.True(request.EmailRequired);
			Assert.Equal("12.50", request.TransactionInfo.TotalPrice);
			Assert.Equal("FULL", request.BillingAddressFormatToString());
			Assert.Equal("[\"VISA\",\"AMEX\"]", request.GetAllowedCardNetworksForType("CARD").ToString());

			var json = JsonDocument.Parse(request.ToJson()).RootElement;
			var card = json.GetProperty("allowedPaymentMethods")[0];
			Assert.Equal("CARD", card.GetProperty("type").GetString());
			Assert.Equal("AMEX", card.GetProperty("parameters").GetProperty("allowedCardNetworks")[1].GetString());
			Assert.Equal("FULL", card.GetProperty("parameters").GetProperty("billingAddressParameters").GetProperty("format").GetString());
			Assert.Equal("PAYMENT_GATEWAY", card.GetProperty("tokenizationSpecification").GetProperty("type").GetString());
			Assert.Equal("FINAL", json.GetProperty("transactionInfo").GetProperty("totalPriceStatus").GetString());
			Assert.True(json.GetProperty("emailRequired").GetBoolean());
			Assert.Equal("BririMex", json.GetProperty("merchantInfo").GetProperty("merchantName").GetString());

			// With credit cards disallowed, the JSON lists no payment methods at all.
			request.SetAllowCreditCards(false);
			Assert.Equal(0, JsonDocument.Parse(request.ToJson()).RootElement.GetProperty("allowedPaymentMethods").GetArrayLength());
		}

		[Fact]
		public void RequestRoundTripsThroughAParcel()
		{
			var request = NewRequest();
			var parcel = Parcel.Obtain();
			request.WriteToParcel(parcel, ParcelableWriteFlags.None);
			// Rewinds the parcel so the creator reads from the start of what was just written.
			parcel.SetDataPosition(0);

			// The copy must be a separate instance whose JSON matches the original exactly.
			var copy = Assert.IsType<GooglePayRequest>(GooglePayRequest.Creator.CreateFromParcel(parcel));
			Assert.NotSame(request, copy);
			Assert.Equal(request.ToJson(), copy.ToJson());
		}

		[Fact]
		public void PaymentFailsByDefaultAndSucceedsWithTheTestNonceAsACard()
		{
			var client = NewClient();
			var outcomes = new List<object>();
			client.GooglePayFailure += (sender, e) => outcomes.Add(e.P0.Message);
			client.GooglePaySuccess += (sender, e) => outcomes.Add(e.P0);

			// No nonce is queued, so this call raises GooglePayFailure.
			client.RequestPayment(new FragmentActivity(), NewRequest());
			Belvitia.Api.GooglePayClient.SetNextNonce("fake-google-pay-nonce");
			client.RequestPayment(new FragmentActivity(), NewRequest());

			Assert.Equal("Google Pay payment failed.", outcomes[0]);
			// The queued nonce reaches the success event as a CardPaymentMethod.
			Assert.Equal("fake-google-pay-nonce", Assert.IsType<CardPaymentMethod>(outcomes[1]).Nonce);
		}

		[Fact]
		public void CallbacksOfReadyTokenizationAndActivityResultAreReached()
		{
			var client = NewClient();
			var callbacks = new Callbacks();
			// Without SetNextReadyToPay, readiness is reported as false.
			client.IsReadyToPay(new FragmentActivity(), callbacks);
			Belvitia.Api.GooglePayClient.SetNextReadyToPay();
			client.IsReadyToPay(new FragmentActivity(), new ReadyForGooglePayRequest(), callbacks);
			// The authorization comes back as the key the client was built with.
			client.GetTokenizationParameters(callbacks);
#pragma warning disable CS0618
			// A canceled activity result reaches the third callback with the cancel message.
			client.OnActivityResult((int)Result.Canceled, null, callbacks);
#pragma warning restore CS0618

			Assert.Equal(new object?[] { false, true, ("sandbox_key", new[] { 1, 4, 5 }), "User canceled Google Pay." }, callbacks.Results);
		}
	}
}

// Stand-in for the payment SDK's Java classes com.belvitia.api.GooglePayClient and
// ReadyForGooglePayRequest, a billing service: not ready to pay and payments failing, unless a test
// has set the next answer.
using System.Linq;
using Android.App;
using Android.Gms.Wallet;
using Android.Runtime;
using Java.Interop;

namespace Belvitia.Api
{
	[JavaClass("com/belvitia/api/GooglePayClient")]
	public class GooglePayClient : JavaVMObject
	{
		const string OnResultNonce = "onResult.(Lcom/belvitia/api/PaymentMethodNonce;Ljava/lang/Exception;)V";

		static bool nextReadyToPay;
		static string nextNonce;

		JavaVMObject listener;
		BraintreeClient braintreeClient;
		string pendingNonce;

		/// <summary>
		/// Only a test's own call makes the next isReadyToPay answer ready.
		/// </summary>
		public static void SetNextReadyToPay() => nextReadyToPay = true;

		/// <summary>
		/// Only a test's own call sets the nonce the next payment succeeds with.
		/// </summary>
		public static void SetNextNonce(string nonce) => nextNonce = nonce;

		static string TakeNonce()
		{
			var nonce = nextNonce;
			nextNonce = null;
			return nonce;
		}

		static JavaVMObject Failure(string message) => JavaVM.ObjectOf(new Java.Lang.Exception(message));

		[JavaMember("<init>.(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/BraintreeClient;)V")]
		void Init(JavaVMObject fragment, JavaVMObject braintreeClient) => Init(braintreeClient);

		[JavaMember("<init>.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/BraintreeClient;)V")]
		void InitWithActivity(JavaVMObject activity, JavaVMObject braintreeClient) => Init(braintreeClient);

		[JavaMember("<init>.(Lcom/belvitia/api/BraintreeClient;)V")]
		void Init(JavaVMObject braintreeClient) => this.braintreeClient = (BraintreeClient)braintreeClient;

		[JavaMember("setListener.(Lcom/belvitia/api/GooglePayListener;)V")]
		void SetListener(JavaVMObject listener) => this.listener = listener;

		[JavaMember("isReadyToPay.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayIsReadyToPayCallback;)V")]
		void IsReadyToPay(JavaVMObject activity, JavaVMObject callback) => IsReadyToPay(activity, null, callback);

		[JavaMember("isReadyToPay.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ReadyForGooglePayRequest;Lcom/belvitia/api/GooglePayIsReadyToPayCallback;)V")]
		void IsReadyToPay(JavaVMObject activity, JavaVMObject request, JavaVMObject callback)
		{
			bool ready = nextReadyToPay;
			nextReadyToPay = false;
			callback.Call("onResult.(ZLjava/lang/Exception;)V", ready, null);
		}

		[JavaMember("requestPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayRequest;)V")]
		void RequestPayment(JavaVMObject activity, JavaVMObject request)
		{
			var nonce = TakeNonce();
			if (nonce == null)
				listener?.Call("onGooglePayFailure.(Ljava/lang/Exception;)V", Failure("Google Pay payment failed."));
			else
				listener?.Call("onGooglePaySuccess.(Lcom/belvitia/api/PaymentMethodNonce;)V", new Card(nonce));
		}

		/// <summary>
		/// The callback hears whether Google Pay started; its outcome comes to onActivityResult.
		/// </summary>
		[JavaMember("requestPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayRequest;Lcom/belvitia/api/GooglePayRequestPaymentCallback;)V")]
		void RequestPayment(JavaVMObject activity, JavaVMObject request, JavaVMObject callback)
		{
			pendingNonce = TakeNonce();
			callback.Call("onResult.(Ljava/lang/Exception;)V", pendingNonce == null ? Failure("Google Pay payment failed.") : null);
		}

		[JavaMember("onActivityResult.(ILandroid/content/Intent;Lcom/belvitia/api/GooglePayOnActivityResultCallback;)V")]
		void OnActivityResult(int resultCode, JavaVMObject data, JavaVMObject callback)
		{
			var nonce = pendingNonce;
			pendingNonce = null;
			if (resultCode == (int)Result.Canceled)
				callback.Call(OnResultNonce, null, Failure("User canceled Google Pay."));
			else if (nonce == null)
				callback.Call(OnResultNonce, null, Failure("Google Pay payment failed."));
			else
				callback.Call(OnResultNonce, new Card(nonce), null);
		}

		[JavaMember("getTokenizationParameters.(Lcom/belvitia/api/GooglePayGetTokenizationParametersCallback;)V")]
		void GetTokenizationParameters(JavaVMObject callback)
		{
			var parameters = PaymentMethodTokenizationParameters.NewBuilder()
				.SetPaymentMethodTokenizationType(WalletConstants.PaymentMethodTokenizationTypePaymentGateway)
				.AddParameter("gateway", "belvitia")
				.AddParameter("belvitia:authorization", braintreeClient.Authorization)
				.Build();
			var networks = new JavaCollection<Java.Lang.Integer>(new[] { WalletConstants.CardNetworkAmex, WalletConstants.CardNetworkMastercard, WalletConstants.CardNetworkVisa }
				.Select(n => new Java.Lang.Integer(n)));
			callback.Call("onResult.(Lcom/google/android/gms/wallet/PaymentMethodTokenizationParameters;Ljava/util/Collection;)V", JavaVM.ObjectOf(parameters), JavaVM.ObjectOf(networks));
		}
	}

	[JavaClass("com/belvitia/api/ReadyForGooglePayRequest")]
	class ReadyForGooglePayRequest : JavaVMObject
	{
	}
}

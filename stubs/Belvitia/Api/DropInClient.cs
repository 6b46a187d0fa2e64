// Stand-in for the payment SDK's Java classes com.belvitia.api.DropInClient, DropInRequest and
// DropInResult, a billing service: the user cancels DropIn unless a test has set the nonce it succeeds
// with.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Belvitia.Api
{
	[JavaClass("com/belvitia/api/DropInClient")]
	public class DropInClient : JavaVMObject
	{
		const string ExtraDropInResult = "com.belvitia.api.EXTRA_DROP_IN_RESULT";

		static string nextNonce, lastNonce;

		JavaVMObject request, clientTokenProvider, listener;
		string authorization, clientToken;

		/// <summary>
		/// Only a test's own call sets the nonce the next DropIn succeeds with.
		/// </summary>
		public static void SetNextNonce(string nonce) => nextNonce = nonce;

		public JavaVMObject Host { get; private set; }

		void Init(JavaVMObject host, JavaVMObject request, string authorization, JavaVMObject clientTokenProvider)
		{
			Host = host;
			this.request = request;
			this.authorization = authorization;
			this.clientTokenProvider = clientTokenProvider;
		}

		[JavaMember("<init>.(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DropInRequest;)V")]
		void InitContext(JavaVMObject context, string authorization, JavaVMObject request) => Init(context, request, authorization, null);

		[JavaMember("<init>.(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/ClientTokenProvider;)V")]
		void InitFragment(JavaVMObject fragment, JavaVMObject clientTokenProvider) => Init(fragment, null, null, clientTokenProvider);

		[JavaMember("<init>.(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V")]
		void InitFragment(JavaVMObject fragment, JavaVMObject request, JavaVMObject clientTokenProvider) => Init(fragment, request, null, clientTokenProvider);

		[JavaMember("<init>.(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V")]
		void InitFragment(JavaVMObject fragment, JavaVMObject request, string authorization) => Init(fragment, request, authorization, null);

		[JavaMember("<init>.(Landroidx/fragment/app/Fragment;Ljava/lang/String;)V")]
		void InitFragment(JavaVMObject fragment, string authorization) => Init(fragment, null, authorization, null);

		[JavaMember("<init>.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ClientTokenProvider;)V")]
		void InitActivity(JavaVMObject activity, JavaVMObject clientTokenProvider) => Init(activity, null, null, clientTokenProvider);

		[JavaMember("<init>.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V")]
		void InitActivity(JavaVMObject activity, JavaVMObject request, JavaVMObject clientTokenProvider) => Init(activity, request, null, clientTokenProvider);

		[JavaMember("<init>.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V")]
		void InitActivity(JavaVMObject activity, JavaVMObject request, string authorization) => Init(activity, request, authorization, null);

		[JavaMember("<init>.(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;)V")]
		void InitActivity(JavaVMObject activity, string authorization) => Init(activity, null, authorization, null);

		[JavaMember("setListener.(Lcom/belvitia/api/DropInListener;)V")]
		void SetListener(JavaVMObject listener) => this.listener = listener;

		[JavaMember("invalidateClientToken.()V")]
		void InvalidateClientToken() => clientToken = null;

		/// <summary>
		/// The authorization given, else the client token, asked of the provider when there is none yet.
		/// </summary>
		string Authorization => authorization ?? (clientToken ??= (string)clientTokenProvider?.Call("getClientToken.()Ljava/lang/String;"));

		/// <summary>
		/// DropIn's outcome: a result with the nonce a test set, else null for the user's cancel.
		/// </summary>
		DropInResult Show()
		{
			_ = Authorization;
			var nonce = nextNonce;
			nextNonce = null;
			if (nonce == null)
				return null;
			lastNonce = nonce;
			return new DropInResult(new Card(nonce));
		}

		[JavaMember("launchDropIn.(Lcom/belvitia/api/DropInRequest;)V")]
		void LaunchDropIn(JavaVMObject request)
		{
			var result = Show();
			if (result == null)
				listener?.Call("onDropInFailure.(Ljava/lang/Exception;)V", JavaVM.ObjectOf(new Java.Lang.Exception("User canceled DropIn.")));
			else
				listener?.Call("onDropInSuccess.(Lcom/belvitia/api/DropInResult;)V", result);
		}

		[JavaMember("launchDropIn.()V")]
		void LaunchDropIn() => LaunchDropIn(request);

		/// <summary>
		/// Starts DropIn's activity, which finishes Ok with the result, or Canceled.
		/// </summary>
		[JavaMember("launchDropInForResult.(Landroidx/fragment/app/FragmentActivity;I)V")]
		void LaunchDropInForResult(JavaVMObject activity, int requestCode)
		{
			var intent = new Intent((Context)activity.Peer, typeof(DropInActivity));
			if (Show() is { } result)
				intent.PutExtra(ExtraDropInResult, Java.Lang.Object.GetObject<Java.Lang.Object>(JavaVM.NewRef(result), JniHandleOwnership.TransferLocalRef));
			((Activity)activity.Peer).StartActivityForResult(intent, requestCode);
		}

		[JavaMember("fetchMostRecentPaymentMethod.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/FetchMostRecentPaymentMethodCallback;)V")]
		void FetchMostRecentPaymentMethod(JavaVMObject activity, JavaVMObject callback)
		{
			_ = Authorization;
			callback.Call("onResult.(Lcom/belvitia/api/DropInResult;Ljava/lang/Exception;)V", new DropInResult(lastNonce == null ? null : new Card(lastNonce)), null);
		}

		/// <summary>
		/// The activity shows no payment screen: it sets its result in OnCreate and finishes at
		/// once.
		/// </summary>
		class DropInActivity : Activity
		{
			protected override void OnCreate(Bundle savedInstanceState)
			{
				bool ok = Intent.GetParcelableExtra(ExtraDropInResult) != null;
				SetResult(ok ? Result.Ok : Result.Canceled, ok ? Intent : null);
				Finish();
			}
		}
	}

	[JavaClass("com/belvitia/api/DropInRequest")]
	class DropInRequest : JavaVMObject
	{
	}

	[JavaClass("com/belvitia/api/DropInResult")]
	class DropInResult : JavaVMObject
	{
		readonly JavaVMObject paymentMethodNonce;

		public DropInResult(JavaVMObject paymentMethodNonce) => this.paymentMethodNonce = paymentMethodNonce;

		[JavaMember("getPaymentMethodNonce.()Lcom/belvitia/api/PaymentMethodNonce;")]
		JavaVMObject GetPaymentMethodNonce() => paymentMethodNonce;
	}
}

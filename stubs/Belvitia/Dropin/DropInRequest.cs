// Stand-in for the older DropIn binding's DropInRequest: the request that opens the DropIn card form.
using Android.Content;

namespace Com.Belvitia.Api.Dropin
{
	public class DropInRequest : Java.Lang.Object
	{
		public const string ExtraCheckoutRequest = "com.belvitia.api.dropin.EXTRA_CHECKOUT_REQUEST";

		public string Token { get; private set; }

		public DropInRequest ClientToken(string clientToken)
		{
			Token = clientToken;
			return this;
		}

		public Intent GetIntent(Context context) => new Intent(context, typeof(DropInActivity)).PutExtra(ExtraCheckoutRequest, this);
	}
}

// Stand-in for the older DropIn binding's DropInActivity: finishes Canceled unless a test set the next result.
using Android.App;
using Android.Content;
using Android.OS;

namespace Com.Belvitia.Api.Dropin
{
	public class DropInActivity : Activity
	{
		public const string ExtraError = "com.belvitia.api.dropin.EXTRA_ERROR";

		static string nextNonce;
		static Java.Lang.Exception nextError;
		static Result? nextResult;

		/// <summary>
		/// Only a test's own call sets the nonce the next DropIn form finishes Ok with.
		/// </summary>
		public static void SetNextNonce(string nonce) => nextNonce = nonce;

		/// <summary>
		/// Only a test's own call sets the error the next DropIn form finishes with.
		/// </summary>
		public static void SetNextError(Java.Lang.Exception error) => nextError = error;

		/// <summary>
		/// Only a test's own call sets the result code the next DropIn form finishes with, without data.
		/// </summary>
		public static void SetNextResult(Result resultCode) => nextResult = resultCode;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			var data = new Intent(this, typeof(DropInActivity));
			if (nextNonce != null)
			{
				SetResult(Result.Ok, data.PutExtra(DropInResult.ExtraDropInResult, new DropInResult(new Utils.PaymentMethodNonce(nextNonce))));
			}
			else if (nextError != null)
			{
				SetResult(Result.FirstUser, data.PutExtra(ExtraError, nextError));
			}
			else if (nextResult != null)
			{
				SetResult(nextResult.Value);
			}
			nextNonce = null;
			nextError = null;
			nextResult = null;
			Finish();
		}
	}
}

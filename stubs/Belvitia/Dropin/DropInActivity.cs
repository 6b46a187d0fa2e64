// Stand-in for the older DropIn binding's DropInActivity: finishes Canceled unless a test set the next result.
using Android.App;
using Android.Content;
using Android.OS;

namespace Com.Belvitia.Api.Dropin
{
	public class DropInActivity : Activity
	{
		public const string ExtraError = "com.belvitia.api.dropin.EXTRA_ERROR";

		static (Result Code, Intent Data)? nextResult;

		/// <summary>
		/// Only a test's own call sets what the next DropIn form returns.
		/// </summary>
		public static void SetNextResult(Result code, Intent data) => nextResult = (code, data);

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			var result = nextResult ?? (Result.Canceled, null);
			nextResult = null;
			SetResult(result.Code, result.Data);
			Finish();
		}
	}
}

/*
 * Exercises the drop-in payment client through the native bindings, covering both its event-based
 * launch and its deprecated launch that reports to an activity result. The test library returns a
 * cancel unless a nonce is queued with SetNextNonce, which the next launch consumes. This static
 * queue is why these tests share the Payments collection and run serially. A token provider counts
 * how often the client asks for a client token.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using Com.Belvitia.Api;
using Java.Interop;
using Xunit;

namespace BririMex.Tests.Payments
{
	[Collection("Payments")]
	public class DropInTests
	{
		class TokenProvider : Java.Lang.Object, IClientTokenProvider, IFetchMostRecentPaymentMethodCallback
		{
			/// <summary>
			/// Counts client token requests, so caching and invalidation can be seen from outside.
			/// </summary>
			public int Asked;
			public string? MostRecent;

			/// <summary>
			/// The prefix increment makes the first token "client-token-1" and each later request
			/// unique.
			/// </summary>
			public string? GetClientToken() => "client-token-" + ++Asked;

			public void OnResult(DropInResult? p0, Java.Lang.Exception? p1) => MostRecent = p0!.PaymentMethodNonce?.Nonce;
		}

		class HostActivity : FragmentActivity
		{
			public readonly List<(int, Result, string?)> Results = new List<(int, Result, string?)>();

			/// <summary>
			/// Records the request code, the result and any nonce found in the drop-in extra; a
			/// missing intent gives a null nonce.
			/// </summary>
			protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) =>
				Results.Add((requestCode, resultCode, (data?.GetParcelableExtra(DropInResult.ExtraDropInResult) as DropInResult)?.PaymentMethodNonce?.Nonce));
		}

		static DropInTests() => JavaVM.Load("Belvitia");

		[Fact]
		public void DropInCancelsByDefaultAndSucceedsWithTheTestNonce()
		{
			var activity = new FragmentActivity();
			var provider = new TokenProvider();
			var client = new DropInClient(activity, provider);
			var outcomes = new List<string?>();
			client.DropInFailure += (sender, e) => outcomes.Add(e.P0!.Message);
			client.DropInSuccess += (sender, e) => outcomes.Add(e.P0!.PaymentMethodNonce!.Nonce);

			// Nothing is queued yet, so this launch raises DropInFailure with the cancel message.
			client.LaunchDropIn(new DropInRequest());
			Belvitia.Api.DropInClient.SetNextNonce("fake-dropin-nonce");
			client.LaunchDropIn(new DropInRequest());
			Assert.Equal(new[] { "User canceled DropIn.", "fake-dropin-nonce" }, outcomes);
			// Two launches asked for one token, so the client reuses the token once fetched.
			Assert.Equal(1, provider.Asked);

			// Invalidation forces the next call to fetch a new token, which brings the count to 2.
			client.InvalidateClientToken();
			// The most recent method is the nonce from the successful launch above.
			client.FetchMostRecentPaymentMethod(activity, provider);
			Assert.Equal("fake-dropin-nonce", provider.MostRecent);
			Assert.Equal(2, provider.Asked);
		}

		[Fact]
		public void DropInForResultReachesTheActivityWithItsRequestCode()
		{
			var activity = new HostActivity();
			var client = new DropInClient(activity, "sandbox_key");

#pragma warning disable CS0618
			// The request code is passed through unchanged to OnActivityResult, which is what
			// tells these two launches apart.
			client.LaunchDropInForResult(activity, 7);
			Belvitia.Api.DropInClient.SetNextNonce("fake-result-nonce");
			client.LaunchDropInForResult(activity, 8);
#pragma warning restore CS0618

			Assert.Equal(new[] { (7, Result.Canceled, (string?)null), (8, Result.Ok, "fake-result-nonce") }, activity.Results);
		}
	}
}

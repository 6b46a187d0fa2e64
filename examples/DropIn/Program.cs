using System;
using AndroidX.Fragment.App;
using Com.Belvitia.Api;

// Launches DropIn for an activity with a client-token provider of its own; the billing stand-in
// answers that the user cancelled.
Java.Interop.JavaVM.Load("Belvitia");
var client = new DropInClient(new FragmentActivity(), new TokenProvider());
client.DropInSuccess += (sender, e) => Console.WriteLine($"DropIn: nonce {e.P0.PaymentMethodNonce.Nonce}");
client.DropInFailure += (sender, e) => Console.WriteLine($"DropIn: {e.P0.Message}");
client.LaunchDropIn(new DropInRequest());

class TokenProvider : Java.Lang.Object, IClientTokenProvider
{
	public string? GetClientToken()
	{
		Console.WriteLine("client token asked for");
		return "example-client-token";
	}
}

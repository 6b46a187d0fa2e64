/*
 * Drives CreditcardFragment through a drop-in activity whose next nonce, error or result is set
 * before each run. A listener that is both a navigation controller and a log sink records nonces
 * and log messages in one list, so a test can check who got a nonce and what was logged. The
 * second test checks which controller gets the nonce: the topmost one, found through children,
 * presented controllers, tabs and navigation stacks, or the nearest listener below it when the top
 * does not listen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BririMex.Controllers;
using BririMex.Droid;
using Com.Belvitia.Api.Dropin;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using WelbeBex.Xplat.UI.Droid;
using Xunit;

namespace BririMex.Tests.CardFlow
{
	[Collection("Selfcare")]
	public class CreditcardFragmentTests
	{
		class Listener : XNavigationController, CreditcardFragment.PaymentListener, ILogEventSink
		{
			public readonly List<string> Heard = new List<string>();
			public Listener(XAppCompatActivity activity) : base(activity) { }
			/// <summary>
			/// Records the nonce and the update flag as one string, for example "fake-valid-nonce
			/// True".
			/// </summary>
			public void OnPaymentNonce(string nonce, bool isUpdatingPaymentMethod) => Heard.Add(nonce + " " + isUpdatingPaymentMethod);
			public void Emit(LogEvent logEvent) => Heard.Add(logEvent.RenderMessage());
		}

		static LoginActivity Start() => AppStart.AppStartTests.Start(TextWriter.Null);

		[Fact]
		public void NonceReachesPresentedListenerOnceCancelAndErrorAreLogged()
		{
			var activity = Start();
			var listener = new Listener(activity);
			activity.ContentController.PresentController(listener, false, null);
			// Serilog's global logger now writes every level into the listener, so cancel and
			// error messages land in Heard.
			Log.Logger = new LoggerConfiguration().MinimumLevel.Verbose().WriteTo.Sink(listener).CreateLogger();

			DropInActivity.SetNextNonce("fake-valid-nonce");
			CreditcardFragment.AddCreditCard(activity.ContentController, true);
			// No nonce is set for this run, and the test expects a cancel in the log.
			CreditcardFragment.AddCreditCard(activity.ContentController);
			DropInActivity.SetNextError(new Java.Lang.Exception("Card declined"));
			CreditcardFragment.AddCreditCard(activity.ContentController);
			// An error code with no data is logged too.
			DropInActivity.SetNextResult(Android.App.Result.FirstUser);
			CreditcardFragment.AddCreditCard(activity.ContentController);

			// Only the first run delivers a nonce, with the update flag true; afterwards no
			// fragment is left behind.
			Assert.Equal("fake-valid-nonce True", Assert.Single(listener.Heard, heard => heard.StartsWith("fake-valid-nonce")));
			Assert.Contains("User cancelled CC attempt", listener.Heard);
			Assert.Contains("Processing Exception Card declined", listener.Heard);
			Assert.Contains("Processing Exception ", listener.Heard);
			Assert.Empty(activity.FragmentManager.Fragments);
		}

		[Fact]
		public void SearchGoesThroughChildrenTabsAndNavigationThenFallsBack()
		{
			var activity = Start();
			var content = activity.ContentController;
			var search = new CreditcardFragment();
			Assert.Null(search.GetTopMostController(null));
			Assert.Same(content, search.GetTopMostController(content));

			var child = new XViewController(activity);
			content.AddChildController(child);
			var tabs = new XTabBarController(activity);
			child.PresentController(tabs, false, null);
			var navigation = new Listener(activity);
			tabs.SelectedController = navigation;
			var top = new XViewController(activity);
			navigation.PushController(top, false);
			// The search goes from the child to its presented tab bar, then to the selected
			// navigation controller and the controller pushed on top of it.
			Assert.Same(top, search.GetTopMostController(content));

			// The top is no listener: its navigation controller hears the nonce.
			DropInActivity.SetNextNonce("to-navigation");
			CreditcardFragment.AddCreditCard(content);
			Assert.Equal(new[] { "to-navigation False" }, navigation.Heard);

			// Nothing on top listens: the content controller does.
			var contentListener = new Listener(activity);
			activity.SetContentController(contentListener);
			contentListener.PresentController(new XViewController(activity), false, null);
			DropInActivity.SetNextNonce("to-content");
			CreditcardFragment.AddCreditCard(contentListener);
			Assert.Equal(new[] { "to-content False" }, contentListener.Heard);
		}
	}
}

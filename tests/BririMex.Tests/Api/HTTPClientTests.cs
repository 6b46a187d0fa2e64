/*
 * Runs the app's HTTP client against the local selfcare test server and checks both the values
 * read back and the request the server last saw. Each test starts from a reset server and cleared
 * settings. Failures are checked through the alert title and message made from the thrown
 * exception. Tests that change process-wide state (culture, connectivity, the host map) put it
 * back before returning.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Android.Net;
using BririMex.Models;
using SelfcareServer;
using WelbeBex.Xplat.HTTP;
using Xunit;

namespace BririMex.Tests.Api
{
	/// <summary>
	/// Every test class in the Selfcare collection shares one SelfcareServerFixture, and xUnit runs
	/// a collection's tests one at a time, so the server, Settings and environment changes made
	/// here do not overlap.
	/// </summary>
	[Collection("Selfcare")]
	public class HTTPClientTests
	{
		const string Account1 = "1000001", Password1 = "sunrise7", Mobile1 = "0412345678";
		readonly Server server;

		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts with a reset server, no
		/// stored device data, and a last bolton call of -1 for Mobile1, which lets the first
		/// bolton purchase through.
		/// </summary>
		public HTTPClientTests(SelfcareServerFixture fixture)
		{
			server = fixture.Server;
			server.Reset();
			Settings.BrainTreeDeviceData = null;
			Settings.PRIDATROSetLastCall("ADDPREPAIDBOLTON-" + Mobile1, -1);
		}

		/// <summary>
		/// Fails unless call throws; a null title stands for the generic unexpected-error title.
		/// </summary>
		static async Task AssertAlert(string title, string message, Func<Task> call)
		{
			Exception ex = await Assert.ThrowsAnyAsync<Exception>(call);
			Assert.Equal((title ?? Strings.AlertTitleUnexpectedError, message), (ex.ToAlertTitle(), ex.ToAlertMessage()));
		}

		/// <summary>
		/// Returns REAL_CREDIT as the server wrote it, so the tests compare text such as "32.50".
		/// </summary>
		async Task<string> Credit() => (await HTTPClient.GetBalanceAsync(Mobile1, Account1, Password1)).Element("REAL_CREDIT").Value;

		[Fact]
		public async Task SignInByAccountOrMobileNumber()
		{
			Assert.Equal(Account1, (await HTTPClient.AuthenticateAsync(Account1, Password1)).Element("ACCOUNT_NUMBER").Value);
			Assert.Equal(Account1, (await HTTPClient.AuthenticateAsync(Mobile1, Password1)).Element("ACCOUNT_NUMBER").Value);
		}

		[Fact]
		public async Task UnknownAccountOrWrongPasswordFailsWithServerText()
		{
			await AssertAlert(null, "Unknown account or mobile number", () => HTTPClient.AuthenticateAsync("1999999", Password1));
			await AssertAlert(null, "Unknown account or mobile number", () => HTTPClient.SendAccountPasswordAsync("1999999", false));
			await AssertAlert(null, "Mobile number not found", () => HTTPClient.SendAccountPasswordAsync("0400000000", true));
			// GETINVOICES answers in ACCOUNT_AUTH, not ERROR
			await AssertAlert(null, "Incorrect password", () => HTTPClient.GetInvoicesAsync(Account1, "wrong"));
		}

		[Fact]
		public async Task ForgottenPasswordByAccountOrMobileNumber()
		{
			await HTTPClient.SendAccountPasswordAsync(Account1, false);
			await HTTPClient.SendAccountPasswordAsync("0498765432", true);
			// Sent by mobile number 0498765432, the request reaches the server as FORGOTPASSWORD
			// for account 1000002, the account tied to that number.
			Assert.Equal(("FORGOTPASSWORD", "1000002"), (server.LastRequest.Name.LocalName, server.LastRequest.Element("ACCOUNT_NUMBER").Value));
		}

		[Fact]
		public async Task ContactAndAddressChangesShowInLaterAccountReply()
		{
			await HTTPClient.UpdateContactInfoAsync(Account1, Password1, new AccountUpdate { Title = "Dr", FirstName = "Jane", LastName = "Doe", Phone = "0299990000", Mobile = "0411112222", Email = "jane@example.com", DateOfBirth = "1985-04-12" });
			await HTTPClient.UpdateContactAddressAsync(Account1, Password1, new AddressUpdate { UnitType = "UNIT", UnitNumber = "7", StreetNumber = "3", StreetName = "Ocean", StreetType = "ST", Suburb = "Manly", State = "NSW", Postcode = "2095" });
			var account = new Account(await HTTPClient.GetAccountAsync(Account1, Password1));
			// The unit type and number join into the first street line ("UNIT 7"), and the street
			// number, name and type into the second ("3 Ocean ST").
			Assert.Equal(("Dr", "Doe", "0411112222", "UNIT 7", "3 Ocean ST", "Manly"), (account.Title, account.LastName, account.Mobile, account.AddressStreet1, account.AddressStreet2, account.Suburb));

			await HTTPClient.UpdateContactAddressAsync(Account1, Password1, new AddressUpdate { StreetNumber = "5", StreetName = "Pier", StreetType = "RD", Suburb = "Manly", State = "NSW", Postcode = "2095" });
			// With no unit set, the request has no unit-type element, and the street moves up to
			// the first line: "5 Pier RD".
			Assert.Null(server.LastRequest.Element("CONTACT_ADDRESS_UNITTYPE"));
			Assert.Equal("5 Pier RD", new Account(await HTTPClient.GetAccountAsync(Account1, Password1)).AddressStreet1);
		}

		[Fact]
		public async Task TopUpsChangeCreditAndSendOnlyWhatIsSet()
		{
			await HTTPClient.TopUpPrepaidServiceWithVoucherAsync(Account1, Password1, "111122223333", Mobile1);
			Assert.Null(server.LastRequest.Element("DEVICE_DATA"));
			Assert.Equal("32.50", await Credit());

			Settings.BrainTreeDeviceData = "device-data";
			// A device with a decimal comma still sends the amount with a point.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			await HTTPClient.AddPrepaidBoltonAsync(Account1, Password1, "INT10", Mobile1, 10m);
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			// The stored device data now goes with the request, and the amount is written "10.00"
			// even under de-DE.
			Assert.Equal(("10.00", "device-data"), (server.LastRequest.Element("USE_REALMONEY_BALANCE").Value, server.LastRequest.Element("DEVICE_DATA").Value));
			await HTTPClient.AddPrepaidBoltonAsync(Account1, Password1, "DP2", Mobile1, 0m);
			Assert.Null(server.LastRequest.Element("USE_REALMONEY_BALANCE"));
			// 32.50 less the 10.00 of real money spent on INT10 gives 22.50; the DP2 bolton bought
			// with 0 leaves the credit unchanged.
			Assert.Equal("22.50", await Credit());

			Assert.Equal("OK", (await HTTPClient.RemovePaymentInfoAsync(Account1, Password1)).GetString("status"));
			// With the payment method removed, the P30 top-up fails with the server's text; after
			// a new nonce it succeeds, and 22.50 + 30 gives 52.50.
			await AssertAlert(null, "No payment method on the account", () => HTTPClient.TopUpPrepaidServiceAsync(Account1, Password1, "P30", Mobile1));
			Assert.Equal("OK", (await HTTPClient.UpdatePaymentInfoAsync(Account1, Password1, "nonce-1")).GetString("status"));
			await HTTPClient.TopUpPrepaidServiceAsync(Account1, Password1, "P30", Mobile1);
			Assert.Equal("52.50", await Credit());
		}

		[Fact]
		public async Task BoltonRepeatIsBlockedForTheTimeLeft()
		{
			Func<Task> buy = () => HTTPClient.AddPrepaidBoltonAsync(Account1, Password1, "DP2", Mobile1, 0m, true);
			await buy();
			var sent = server.LastRequest;
			// The repeat within 60 minutes is refused before it is sent: the server's last request
			// is still the one from the first purchase.
			await AssertAlert("Recharge Error", "Your account was recharged in the last 60 minutes.\n\rPlease wait 60 minutes and try again", buy);
			Assert.Same(sent, server.LastRequest);

			// Backdating the last call by 3570 seconds leaves 3600 - 3570 = 30 seconds, so the
			// message counts seconds; 29 is allowed too, because a second can pass before the
			// check.
			Settings.PRIDATROSetLastCall("ADDPREPAIDBOLTON-" + Mobile1, DateTimeOffset.Now.AddSeconds(-3570).ToUnixTimeSeconds());
			Exception ex = await Assert.ThrowsAnyAsync<Exception>(buy);
			Assert.Matches("Please wait (29|30) seconds and try again$", ex.ToAlertMessage());
		}

		[Fact]
		public async Task InvoicesAndTheirPdf()
		{
			var invoices = (await HTTPClient.GetInvoicesAsync(Account1, Password1)).Elements("INVOICE").ToList();
			Assert.Equal(2, invoices.Count);
			// The PDF of the second invoice comes back base64-encoded in INVOICE_PDF and must
			// decode to bytes that start with the PDF signature.
			var pdf = await HTTPClient.GetInvoicePDFAsync(Account1, Password1, invoices[1].Attribute("ID").Value);
			Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(Convert.FromBase64String(pdf.Element("INVOICE_PDF").Value)));
		}

		[Fact]
		public async Task MessageOfTheDayFaqsAndSharedDataProvider()
		{
			Assert.StartsWith("Self-care will be down", (await HTTPClient.GetMessageOfTheDayAsync()).Element("MOTD").Value);
			var faqs = await HTTPClient.GetFAQsAsync();
			Assert.Equal((3, "How do I recharge?"), (faqs.Count, faqs[0].GetString("question")));
			Assert.Equal("0498765432", (await HTTPClient.GetSharedDataProviderAsync("1000002")).Element("SHARED_DATA_PROVIDER").Element("SERVICE_MOBILENUMBER").Value);
		}

		[Fact]
		public async Task ServerDownOrNoNetworkShowTheirAlert()
		{
			// A 503 gives the same unavailable alert for the XML call and for both JSON payment
			// calls.
			server.MaintenanceStatus = 503;
			await AssertAlert(null, "The service is unavailable. Please try again later.", () => HTTPClient.GetMessageOfTheDayAsync());
			await AssertAlert(null, "The service is unavailable. Please try again later.", () => HTTPClient.UpdatePaymentInfoAsync(Account1, Password1, "nonce-1"));
			await AssertAlert(null, "The service is unavailable. Please try again later.", () => HTTPClient.RemovePaymentInfoAsync(Account1, Password1));
			server.MaintenanceStatus = 200;
			await AssertAlert(null, "Unexpected response from server.", () => HTTPClient.GetMessageOfTheDayAsync());
			// The connectivity flag is static, so finally restores it even when the assertion
			// fails.
			ConnectivityManager.DeviceConnected = false;
			try
			{
				await Assert.ThrowsAsync<NetworkReachabilityError>(() => HTTPClient.GetMessageOfTheDayAsync());
			}
			finally
			{
				ConnectivityManager.DeviceConnected = true;
			}

			// No reply at all: the hosts go to a port that nothing listens on.
			var closed = new TcpListener(IPAddress.Loopback, 0);
			// Port 0 lets the OS pick a free port; the listener runs only long enough to learn
			// which port that is.
			closed.Start();
			EndPoint endpoint = closed.LocalEndpoint;
			closed.Stop();
			string hosts = Environment.GetEnvironmentVariable("XPLAT_HTTP_HOSTS");
			// The stub HTTP layer reads XPLAT_HTTP_HOSTS on every request, so both hosts now point
			// at the closed port and the failed connection surfaces as HTTPError.
			Environment.SetEnvironmentVariable("XPLAT_HTTP_HOSTS", $"selfcare.carrier.example=http://{endpoint};www.carrier.example=http://{endpoint}");
			try
			{
				await Assert.ThrowsAsync<HTTPError>(() => HTTPClient.GetMessageOfTheDayAsync());
				await Assert.ThrowsAsync<HTTPError>(() => HTTPClient.GetFAQsAsync());
			}
			finally
			{
				// Puts back the earlier value; if there was none, null removes the variable.
				Environment.SetEnvironmentVariable("XPLAT_HTTP_HOSTS", hosts);
			}
		}
	}
}

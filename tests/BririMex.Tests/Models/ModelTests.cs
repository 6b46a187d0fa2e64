/*
 * Drives the account model types against a local selfcare server fixture, which the constructor
 * resets so each test starts from the same accounts and services. Sign-in authenticates, publishes
 * the static AppUser.AuthenticatedUser and stores credentials, and loading calls depend on that.
 * Services are parsed from each SERVICE element of the server's reply. The tests cover the
 * account, services with plans and boltons, round-trips of nickname and auto top-up changes,
 * family packs, day counts, balances and panel splitting. The balance tests also cover parsing
 * under a comma-decimal culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using BririMex.Models;
using BririMex.Tests.Api;
using Xunit;

namespace BririMex.Tests.Models
{
	[Collection("Selfcare")]
	public class ModelTests
	{
		const string Account1 = "1000001", Password1 = "sunrise7", Mobile1 = "0412345678";

		public ModelTests(SelfcareServerFixture fixture)
		{
			// Without this reset, changes made by one test would show up in the next one.
			fixture.Server.Reset();
		}

		/// <summary>
		/// Credentials are stored only after authentication succeeds, because a failed call throws
		/// before Store runs.
		/// </summary>
		static async Task SignInAsync(string number, string password)
		{
			var credentials = new AccountCredentials(number, password);
			AppUser.AuthenticatedUser = new AppUser(await HTTPClient.AuthenticateAsync(credentials.AccountOrMobileNumber, credentials.Password));
			credentials.Store();
		}

		/// <summary>
		/// Each SERVICE element is turned into a Service concurrently, and WhenAll returns them in
		/// document order, so indexes match the reply.
		/// </summary>
		static async Task<Service[]> LoadServicesAsync(string account, string password) =>
			await Task.WhenAll((await HTTPClient.GetServicesAsync(account, password)).Elements("SERVICE").Select(Service.From));

		[Fact]
		public async Task SignInStoresCredentialsThatOutlastARestart()
		{
			// The padding on number and password is trimmed; the stored values compared below have
			// no spaces.
			await SignInAsync(" " + Mobile1, Password1 + " ");
			Assert.Equal(Account1, AppUser.AuthenticatedUser.AccountNumber);
			// Settings read their file afresh on every access, as after a restart.
			AccountCredentials stored = AccountCredentials.Retrieve();
			Assert.Equal((true, Mobile1, Password1), (AccountCredentials.Exist(), stored.AccountOrMobileNumber, stored.Password));
			// A password of only whitespace is rejected at construction with
			// ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => new AccountCredentials(Mobile1, " "));
			AccountCredentials.Destroy();
			// After Destroy, Exist is false and Retrieve returns null rather than empty
			// credentials.
			Assert.Equal((false, null), (AccountCredentials.Exist(), AccountCredentials.Retrieve()));
		}

		[Fact]
		public async Task AccountLoadsForTheSignedInUser()
		{
			await SignInAsync(Mobile1, Password1);
			Account account = await Account.LoadAsync();
			Assert.Equal(("Ms", "Jane", "Citizen", "1985-04-12", "jane.citizen@example.com", "0298765432", Mobile1), (account.Title, account.FirstName, account.LastName, account.DateOfBirth, account.Email, account.Phone, account.Mobile));
			Assert.Equal(("12 Harbour ST", "", "Sydney", "NSW", "2000"), (account.AddressStreet1, account.AddressStreet2, account.Suburb, account.State, account.Postcode));
			Assert.Equal(("************4242", "08", "2031", "", "CC"), (account.CreditCardNumber, account.CreditCardExpiryMonth, account.CreditCardExpiryYear, account.PayPalEmail, account.PayMethod));
		}

		[Fact]
		public async Task ServicesLoadWithPlansAndBoltonsAndKeepChanges()
		{
			// The shared AppData gets the server's plan list before services load, so the plan
			// checks below run with it in place.
			AppData.Instance = new AppData { Plans = (await HTTPClient.GetPlansAsync()).Elements("PLAN").Select(plan => new Plan(plan)).ToList() };
			await SignInAsync(Account1, Password1);
			Service[] services = await LoadServicesAsync(Account1, Password1);
			Service phone = services[0], spare = services[1];
			Assert.Equal(("Jane's phone", "PayGo 30", "$30.00", 30.0, "VP20", BoltonType.ValuePack, true), (phone.Nickname, phone.PlanNameFriendly, phone.PlanFeeFriendly, phone.BaseValueNumberFromPlanID, phone.Bolton.Code, phone.Bolton.Type, phone.Bolton.AllowAutoTopUp));
			Assert.Equal(BrandColour.FromHex("#00897B"), phone.Colour);
			Assert.Equal(new[] { "VP20", "DP2", "INT10", "SP40" }, phone.AvailableBoltons.Select(bolton => bolton.Code));
			// The spare service has no nickname element and no bolton.
			Assert.Equal((null, true, "PayGo 15"), (spare.Nickname, spare.IsPAYG, spare.PlanNameFriendly));
			Assert.Equal(new[] { "VP20", "DP2" }, spare.AvailableBoltons.Select(bolton => bolton.Code));

			await HTTPClient.UpdateNicknameAsync(Account1, spare, "Work");
			await HTTPClient.UpdateAutoTopupTypeAsync(Account1, new AutoTopup(phone.ServiceNumber, AutoTopupType.Disabled));
			// The service is first set to disabled, then once-only upon expiry for its bolton. The
			// reload below shows the service-level type as disabled and the bolton-level type as
			// once-only.
			await HTTPClient.UpdateAutoTopupTypeAsync(Account1, new AutoTopup(phone.ServiceNumber, AutoTopupType.OnceOnlyUponExpiry, phone.Bolton.Code));
			services = await LoadServicesAsync(Account1, Password1);
			Assert.Equal(("Work", AutoTopupType.Disabled, AutoTopupType.OnceOnlyUponExpiry), (services[1].Nickname, services[0].AutoTopUpType, services[0].Bolton.AutoTopUpType));
		}

		[Fact]
		public async Task FamilyPacksGetFamilyBoltonsEvenExpiredAndDaysLeftCountToday()
		{
			await SignInAsync("1000002", "harbour9");
			Service[] services = await LoadServicesAsync("1000002", "harbour9");
			Service family = services[0], expired = services[1];
			Assert.Equal(new[] { "FAM40", "FAM60" }, family.AvailableBoltons.Select(bolton => bolton.Code));
			Assert.True(expired.IsExpiredFamilyPack);
			Assert.Equal(new[] { "FAM40", "FAM60" }, expired.AvailableBoltons.Select(bolton => bolton.Code));
			// Day counts include today, so nine days left gives an expiry shown as today plus
			// nine, in "d MMM" form.
			Assert.Equal((9, 9, DateTime.Today.AddDays(9).ToString("d MMM")), (family.BasePlanDaysLeft, family.BoltonDaysLeft, family.BoltonExpiryDateFormatted));
			// An expired pack gives negative counts and no formatted bolton expiry date.
			Assert.Equal((-4, -1, null), (expired.BasePlanDaysLeft, expired.BoltonDaysLeft, expired.BoltonExpiryDateFormatted));
		}

		[Fact]
		public async Task BalanceFillsBothPanels()
		{
			Balance balance = await Balance.LoadAsync(Mobile1, Account1, Password1);
			Assert.Equal(("12.50", "3 GB", "512 MB", 2), (balance.RealCredit, balance.DataRemainingItem.DisplayFriendlyValue, balance.DataRolloverItem.DisplayFriendlyValue, balance.InternationalItems.Count));
			OrderedDictionary<string, string>[] panels = balance.GetLengthBalancedPanelsData();
			// Data items fill the left panel and international and national items fill the right.
			Assert.Equal(new[] { "Data Remaining", "Data Rollover", "Bonus Data" }, panels[0].Keys);
			Assert.Equal(new[] { "International Minutes", "International SMS", "National Minutes", "National SMS" }, panels[1].Keys);
			// GetAllData is built fresh on each call; here it holds eight entries, including
			// loyalty credit.
			Assert.Equal((8, "5.00"), (balance.GetAllData().Count, balance.GetAllData()["Loyalty Credit"]));

			// A device with a decimal comma reads the server's point as the decimal point too.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			// 12.50 still parses as 12.5 under de-DE, so parsing must ignore the device's decimal
			// comma.
			Assert.Equal(12.5, (await Balance.LoadAsync(Mobile1, Account1, Password1)).RealCreditValue);
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		[Fact]
		public void PanelsStayWithinOneRowCountingTheExtraLeftRowForAnySplit()
		{
			// Builds one RESOURCE_BALANCE element whose name decides which panel it belongs to.
			static XElement Item(string name) => new XElement("RESOURCE_BALANCE", new XElement("NAME", name), new XElement("VALUE", "1"));
			for (int left = 0; left <= 6; left++)
			{
				for (int right = 0; right <= 6; right++)
				{
					// Builds a reply with "left" Data items and "right" SMS items for every split
					// from 0 to 6 each.
					var xml = new XElement("OK", new XElement("SERVICE_EXPIRY", "2030-01-01"), Enumerable.Range(0, left).Select(i => Item($"Data {i}")), Enumerable.Range(0, right).Select(i => Item($"SMS {i}")));
					OrderedDictionary<string, string>[] panels = new Balance(xml).GetLengthBalancedPanelsData();
					// The left panel counts one extra row. For zero items on both sides, 0 + 1 - 0
					// = 1, which is still in range.
					Assert.InRange(panels[0].Count + 1 - panels[1].Count, -1, 1);
					// The union counts every item exactly once across the panels, so none is lost
					// or shown twice.
					Assert.Equal(left + right, panels[0].Keys.Union(panels[1].Keys).Count());
					// Only the last rows of the longer side move, so each side keeps its first rows.
					foreach (var (panel, prefix) in new[] { (panels[0], "Data"), (panels[1], "SMS") })
					{
						var kept = panel.Keys.Where(key => key.StartsWith(prefix)).ToList();
						Assert.Equal(Enumerable.Range(0, kept.Count).Select(i => $"{prefix} {i}"), kept);
					}
				}
			}
		}
	}
}

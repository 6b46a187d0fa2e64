/*
 * Sends requests to a carrier self-care web service and turns the replies into XML elements or
 * JSON objects for the rest of the app. Most public methods fill an APIRequestParameters
 * dictionary and build an APIRequest. That request wraps the API credentials and parameters in an
 * XML document named after the action and posts it to one of four endpoint pages. It then checks
 * network reachability before sending. XML replies are decoded by XmlResponseBodyType and sorted
 * by ProcessXmlResult into OK, FAIL or unexpected markup, using ProcessResult for HTTP-level
 * errors. AddPrepaidBoltonAsync also stores a per-service timestamp in Settings to block repeat
 * calls.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

using Serilog;

using WelbeBex.Xplat;
using WelbeBex.Xplat.HTTP;
using BririMex.Models;

namespace BririMex
{
	public static class HTTPClient
	{
		/// <summary>
		/// Selects the page the XML request is posted to; BuildURL maps each member to its path.
		/// </summary>
		private enum APIEndpoint
		{
			Account,
			Mobile,
			Order,
			SharedDataAccount
		}

		private enum AuthMethod
		{
			ApiKey, AuthKey, None
		}

		private class APIRequest : HTTPRequest
		{
			private static Uri BuildURL (APIEndpoint endpoint, string requestType)
			{
				string endpointPath;

				switch (endpoint) {
				case APIEndpoint.Account:
					endpointPath = "/api/account.html";
					break;
				case APIEndpoint.Mobile:
					endpointPath = "/api/mobile.html";
					break;
				case APIEndpoint.Order:
					endpointPath = "/api/order.html";
					break;
				case APIEndpoint.SharedDataAccount:
					endpointPath = "/api/shareddataaccount.html";
					break;
				// Reached only for a value outside the four declared members, such as an integer
				// cast to APIEndpoint.
				default:
					throw new Exception ("Invalid endpoint: " + endpoint.ToString ());
				}
				
				return new Uri ("https://selfcare.carrier.example" + endpointPath);
			}

			/// <summary>
			/// Returns the (username, password) pair that the XML constructor and the payment
			/// methods send. The second value is v2 Base64-decoded as UTF-8 with every "-snog"
			/// substring removed.
			/// </summary>
			static public (string,string) GetUpValues()
            {
				string v1 = "YOUR_API_USERNAME";
				string v2 = "";
				v2 = System.Text.Encoding.UTF8.GetString (System.Convert.FromBase64String (v2)).Replace ("-snog", "");
				return (v1, v2);
			}

			/// <summary>
			/// Set only by the XML constructor; ProcessResult and ProcessXmlResult read its root
			/// name as the action label in log lines, and ProcessXmlResult also searches it for
			/// SERVICE_MOBILENUMBER.
			/// </summary>
			public XDocument ParametersXML {
				get;
				private set;
			}
			

			/// <summary>
			/// Builds an XML-over-form request: root element, credentials, parameters, version
			/// headers, then a body delegate. The loggingEnabled flag decides only whether the
			/// request XML is logged in full.
			/// </summary>
			public APIRequest (APIEndpoint endpoint, string requestType, APIRequestParameters requestParameters = null, HTTPMethod method = HTTPMethod.POST, bool loggingEnabled=false) : base (method, BuildURL (endpoint, requestType))
			{
				var upValues = HTTPClient.APIRequest.GetUpValues ();

				// The root element carries the action; for example "GETPLANS" gives
				// <GETPLANS>…</GETPLANS>.
				ParametersXML = new XDocument (new XElement (requestType));
				
				// Credentials always come first, followed by the caller's parameters in the
				// dictionary's enumeration order.
				ParametersXML.Root.Add (new XElement ("API_USERNAME", upValues.Item1));
				ParametersXML.Root.Add (new XElement ("API_PASSWORD", upValues.Item2));

				if (requestParameters != null) {
					foreach (var pair in requestParameters) {
						ParametersXML.Root.Add (new XElement (pair.Key, pair.Value));
					}
				}

				// The document is serialized without whitespace and encoded once here; the body
				// delegate reuses this string, so later changes to ParametersXML do not reach the
				// sent body.
				var encodedParameters = EncodeQueryStringValue(ParametersXML.ToString(SaveOptions.DisableFormatting), true);

				if (loggingEnabled)
				{
					// The XDocument copy constructor makes a deep copy, so masking does not alter
					// what is sent. Every direct child of the root whose name ends in PASSWORD is
					// masked, which covers both API_PASSWORD and ACCOUNT_PASSWORD.
					var loggedParametersXML = new XDocument(ParametersXML);
					foreach (var secretElement in loggedParametersXML.Root.Elements().Where(e => e.Name.LocalName.EndsWith("PASSWORD", StringComparison.Ordinal)).ToList())
					{
						secretElement.Value = "********";
					}
					Log.Verbose("API Request, Body data: " + loggedParametersXML.ToString(SaveOptions.DisableFormatting));
				}
				else
				{
					// With logging off, only the action name is written, so no parameter values
					// reach the log.
					Log.Verbose("API Request, Body data: [" + ParametersXML.Root.Name.LocalName + "] Logging Disabled");
				}

				WithHeader ("X-VERSION-NAME", $"{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Major}.{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Minor}.{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Build}");
				WithHeader ("X-VERSION-NUMBER", $"{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Revision}");


				// The body is a single form field, xmlrequest=<encoded XML>, built when the
				// delegate runs.
				BodySerializer += () => new Body (Encoding.UTF8.GetBytes("xmlrequest=" + encodedParameters), "application/x-www-form-urlencoded; charset=utf-8");
			}

			
			/// <summary>
			/// Sets no headers and no body, and leaves ParametersXML null; GetFAQsAsync uses it for
			/// a plain GET.
			/// </summary>
			public APIRequest (HTTPMethod method, string url, AuthMethod authMethod) : base (method, new Uri(url))
			{
			}

			/// <summary>
			/// Builds an ordinary form post. Keys are appended as given and only values are
			/// encoded; for example {a=1, b=x y} becomes "a=1&amp;b=" plus the encoded "x y".
			/// requestParameters must not be null because it is enumerated directly.
			/// </summary>
			public APIRequest(HTTPMethod method, string url, APIRequestParameters requestParameters, AuthMethod authMethod) : base(method, new Uri(url))
			{
				{
					WithHeader("X-VERSION-NAME", $"{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Major}.{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Minor}");
					WithHeader("X-VERSION-NUMBER", $"{WelbeBex.Xplat.Bootstrapper.AppInfo.Version.Build}");
					
					var encodedParameters = "";

					foreach (var pair in requestParameters) {
						encodedParameters += ((encodedParameters.Length > 0) ? "&" : "") + pair.Key + "=" + EncodeQueryStringValue(pair.Value, true);
					}

					BodySerializer += () => new Body(Encoding.UTF8.GetBytes(encodedParameters), "application/x-www-form-urlencoded; charset=utf-8");
				}
			}

			/// <summary>
			/// Wraps the base call so chaining keeps the APIRequest type.
			/// </summary>
			public APIRequest WithBody(Func<Body> bodySerializer)
			{
				base.WithBody(bodySerializer);

				return this;
			}

			/// <summary>
			/// Hides rather than overrides the base method, so the reachability check runs only
			/// when called through an APIRequest reference, as every method here does. It throws
			/// before anything is sent.
			/// </summary>
			public new async Task<HTTPResult<T>> ExecuteAsync<T>() 
				where T:IHTTPResponseBodyType,new()
			{
				if (!Reachability.IsNetworkAvailable())
				{
					throw new NetworkReachabilityError();
				}

				return await base.ExecuteAsync<T>();
			}
		}

		/// <summary>
		/// Parameter names map to element names (XML requests) or form keys (JSON requests); a
		/// repeated key on Add throws, while the indexer overwrites.
		/// </summary>
		private class APIRequestParameters : Dictionary<string,string>
		{
		}
		
		/// <summary>
		/// Holds the decoded reply as an XDocument; it is never left unparsed, because markup that
		/// is not XML is wrapped instead.
		/// </summary>
		private class XmlResponseBodyType : IHTTPResponseBodyType
		{
			public XDocument Document {
				get;
				private set;
			}

			/// <summary>
			/// Decodes bytes to text, then parses; a decoding failure surfaces as a FriendlyError.
			/// </summary>
			public void Deserialize (byte[] bytes)
			{
				Encoding enc;
				try
				{
					// Windows code page 1252 is preferred; where the runtime has no such code
					// page, GetEncoding throws and UTF-8 is used.
					enc = Encoding.GetEncoding(1252);
				}
				catch
				{
					enc = Encoding.UTF8;
				}


				string xmlString;

				try
				{
					xmlString = enc.GetString(bytes);
				}
				catch (Exception ex)
				{
					Log.Error("Error getting string from bytes in XmlResponseBodyType");

					throw new FriendlyError(Strings.AlertTitleUnexpectedError, ex.Message);
				}
				// If the response body isn't XML (perhaps it's HTML), then parsing the XML will fail.
				// In this case, we'll capture whatever the raw output is, and wrap it in a big CDATA
				// We do this to provide a minimal set of information for our support team, and to
				// ensure that amazing fantastic people such as yourself aren't burnt by being
				// unable to support us.
				try {
					Document = XDocument.Parse (xmlString);
				} catch (System.Xml.XmlException) {
					// The XML_PARSE_ERROR root is neither OK nor FAIL, so ProcessXmlResult logs it
					// and reports it as an unexpected response.
					Document = new XDocument (new XElement ("XML_PARSE_ERROR", new XCData (xmlString)));
				}
			}
		}
		/// <summary>
		/// Used with string.Format and the invariant culture, so a date of birth of 7 March 1990 is
		/// sent as 1990-03-07.
		/// </summary>
		public static readonly string DateFormatForAPI = "yyyy-MM-dd";

		/// <summary>
		/// AddPrepaidBoltonAsync compares this against TotalMinutes and multiplies it by 60 for the
		/// final-minute countdown in seconds.
		/// </summary>
		private const int CallRepeatTimeout = 60; // calls block for 60 minutes

		#region CustomerCSharp.plans

		/// <summary>
		/// Passes loggingEnabled false to ProcessXmlResult, so the plan list reply is not written
		/// to the log, although the request is.
		/// </summary>
		public static async Task<XElement> GetPlansAsync ()
		{
			var apiParams = new APIRequestParameters () {
				{ "PREPAID", "1" }
			};
			var request = new APIRequest (APIEndpoint.Mobile, "GETPLANS", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();
			
			return await ProcessXmlResult(result, (xml) => xml, false);
		}

		/// <summary>
		/// Sends GETMOTD both as the action and as a parameter with value MOTD, and returns the
		/// whole OK root.
		/// </summary>
		public static async Task<XElement> GetMessageOfTheDayAsync ()
		{
			var apiParams = new APIRequestParameters () {
				{ "GETMOTD", "MOTD" }
			};
			var request = new APIRequest (APIEndpoint.Account, "GETMOTD", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		/// <summary>
		/// Expects a JSON array from a GET with no body; only ProcessResult runs, so no OK/FAIL
		/// check applies.
		/// </summary>
		public static async Task<JSONArray> GetFAQsAsync ()
		{
			var request = new APIRequest (HTTPMethod.GET, "https://www.carrier.example/help/dump-json", AuthMethod.None);

			var result = await request.ExecuteAsync<JSONArray>();

			return await ProcessResult(result);
		}

		#endregion
		#region Account methods

		/// <summary>
		/// Null arguments are sent as empty strings. Logging is not enabled, so only the action
		/// name is logged for the request.
		/// </summary>
		public static async Task<XElement> AuthenticateAsync (string mobileOrAccountNumber, string password)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", mobileOrAccountNumber ?? "" },
                { "ACCOUNT_PASSWORD", password ?? "" }
			};
			var request = new APIRequest (APIEndpoint.Account, "AUTHENTICATEACCOUNT", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType> ();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		/// <summary>
		/// CACHE_REFRESH TRUE is sent with every account lookup, as with services, balance and
		/// invoices.
		/// </summary>
		public static async Task<XElement> GetAccountAsync (string accountNumber,string password)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "CACHE_REFRESH", "TRUE" }
			};
			var request = new APIRequest (APIEndpoint.Account, "GETACCOUNTINFO", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType> ();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		/// <summary>
		/// Needs an account number; when given a phone number it first looks one up, so that path
		/// makes two requests.
		/// </summary>
		public static async Task SendAccountPasswordAsync (string mobileOrAccountNumber, bool isPhoneNumber)
		{
			var args = new APIRequestParameters();
			if (isPhoneNumber)
			{
				var getAccountNumberResult = await GetAccountNumberAsync(mobileOrAccountNumber);
				// The lookup reply root is expected to contain an ACCOUNT_NUMBER child; its text
				// becomes the parameter.
				var accountNumberElement = getAccountNumberResult.Element("ACCOUNT_NUMBER");
				args["ACCOUNT_NUMBER"] = accountNumberElement.Value;
			}
			else
			{
				args["ACCOUNT_NUMBER"] = mobileOrAccountNumber;
			}

			var request = new APIRequest(APIEndpoint.Account, "FORGOTPASSWORD", args, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			// The processor's return value is discarded; the task only completes when the reply
			// root is OK, and FAIL or other markup becomes a FriendlyError.
			await ProcessXmlResult(result, (xml) =>
			{
				return result.Body.ToString();
			});
		}

		public static async Task<XElement> GetAccountNumberAsync(string mobileNumber)
		{
			var apiParams = new APIRequestParameters();

			apiParams["SERVICE_MOBILENUMBER"] = mobileNumber;
			// CONTACT_DOB is sent with empty content.
			apiParams["CONTACT_DOB"] = "";

			var request = new APIRequest(APIEndpoint.Mobile,"GETACCOUNTNUMBER",apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		public static async Task<XElement> UpdateContactInfoAsync (string accountNumber, string password, AccountUpdate account)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "CONTACT_TITLE", account.Title },
				{ "CONTACT_FIRSTNAME", account.FirstName },
				{ "CONTACT_LASTNAME", account.LastName },
				{ "CONTACT_PHONE", account.Phone },
				{ "CONTACT_MOBILE", account.Mobile },
				{ "CONTACT_EMAIL", account.Email },
				{ "CONTACT_DOB", string.Format(CultureInfo.InvariantCulture, "{0:" + DateFormatForAPI + "}", account.DateOfBirth) }
			};
			var request = new APIRequest (APIEndpoint.Account, "UPDATECONTACTINFO", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType> ();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		public static async Task<XElement> UpdateContactAddressAsync (string accountNumber, string password, AddressUpdate addressUpdate)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "CONTACT_ADDRESS_STREETNUMBER", addressUpdate.StreetNumber },
				{ "CONTACT_ADDRESS_STREETNAME", addressUpdate.StreetName},
				{ "CONTACT_ADDRESS_STREETTYPE", addressUpdate.StreetType },
				{ "CONTACT_ADDRESS_SUBURB", addressUpdate.Suburb},
				{ "CONTACT_ADDRESS_STATE", addressUpdate.State },
				{ "CONTACT_ADDRESS_POSTCODE", addressUpdate.Postcode }
			};

			// Unit type and unit number are optional; they are added only when non-empty, so flats
			// send two more elements than houses.
			if (!string.IsNullOrEmpty(addressUpdate.UnitType))
			{
				apiParams.Add("CONTACT_ADDRESS_UNITTYPE", addressUpdate.UnitType);
			}
			if (!string.IsNullOrEmpty(addressUpdate.UnitNumber))
			{
				apiParams.Add("CONTACT_ADDRESS_UNIT", addressUpdate.UnitNumber);
			}
			var request = new APIRequest(APIEndpoint.Account, "UPDATECONTACTADDRESS", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		#endregion
		#region CustomerCSharp.services

		public static async Task<XElement> GetServicesAsync (string accountNumber, string password)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "CACHE_REFRESH", "TRUE" } 
			};
			// Request logging is on here even though ACCOUNT_PASSWORD is present; the constructor
			// masks it in the logged copy.
			var request = new APIRequest (APIEndpoint.Mobile, "GETSERVICES", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType> ();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		public static async Task<XElement> GetBalanceAsync (string mobileNumber, string accountNumber, string password)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "SERVICE_MOBILENUMBER", mobileNumber },
				{ "CACHE_REFRESH", "TRUE" },
				{ "IN_BYTES", "TRUE" },
			};
			// IN_BYTES TRUE is sent with every balance request; this call also refreshes the
			// cache.
			var request = new APIRequest (APIEndpoint.Mobile, "GETPREPAIDBALANCE", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		/// <summary>
		/// Sends no password; the service is identified by account number and the Service's
		/// ServiceNumber.
		/// </summary>
		public static async Task<XElement> UpdateNicknameAsync(string accountNumber, Service service, string newNickname)
		{
			var apiParams = new APIRequestParameters
			{
				{"ACCOUNT_NUMBER", accountNumber },
				{ "SERVICE_MOBILENUMBER", service.ServiceNumber},
				{ "SERVICE_NICKNAME", newNickname },
			};
			var request = new APIRequest(APIEndpoint.Mobile, "UPDATENICKNAME", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		public static async Task<XElement> GetSharedDataProviderAsync(string accountNumber)
		{
			var apiParams = new APIRequestParameters
			{
				{ "ACCOUNT_NUMBER", accountNumber }
			};

			// The only call posted to the shared-data account page.
			var request = new APIRequest(APIEndpoint.SharedDataAccount, "GETSHAREDDATAPROVIDER", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);

		}

		public static async Task<XElement> GetAllowedBoltonsAsync(string accountNumber, string mobileNumber, bool forFamilyPlan = false)
		{
			var apiParams = new APIRequestParameters{{"ACCOUNT_NUMBER", accountNumber},{"SERVICE_MOBILENUMBER", mobileNumber}};

			// SHARED_DATA_ONLY is sent only for family plans; otherwise the element is absent, not
			// FALSE.
			if (forFamilyPlan) {
				apiParams.Add ("SHARED_DATA_ONLY", "TRUE");
			}

			var request = new APIRequest(APIEndpoint.Mobile, "GETBOLTONSALLOWED", apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		public static async Task<XElement> UpdateAutoTopupTypeAsync(string accountNumber, AutoTopup autoTopup)
		{
			var apiParams = new APIRequestParameters{
				{ "ACCOUNT_NUMBER", accountNumber},
				{ "SERVICE_MOBILENUMBER", autoTopup.ServiceNumber},
				{ "AUTO_TOPUP_TYPE", ((int) autoTopup.AutoTopupType).ToString("D") }
			};

			if (autoTopup.IsBoltonUpdate)
			{
				apiParams.Add("BOLTON_CODE", autoTopup.BoltonCode);
			}

            // Bolton updates use a different action and also carry BOLTON_CODE; both go to the
            // mobile page.
            var requestName = autoTopup.IsBoltonUpdate ? "UPDATEBOLTONAUTOTOPUPTYPE" : "UPDATEAUTOTOPUPTYPE";

			var request = new APIRequest(APIEndpoint.Mobile, requestName, apiParams, loggingEnabled:true);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		/// <summary>
		/// Uses the same TOPUPPREPAIDSERVICE action as TopUpPrepaidServiceAsync; the service tells
		/// them apart by PIN_CODE versus PLAN_ID.
		/// </summary>
		public static async Task<XElement> TopUpPrepaidServiceWithVoucherAsync(string accountNumber, string password, string voucherCode, string mobileNumber)
		{
			var apiParams = new APIRequestParameters{
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "PIN_CODE", voucherCode },
				{ "SERVICE_MOBILENUMBER", mobileNumber },
				{ "SIGNUP_TRIGGER", "MOBILEAPP"}
			};

			// Device data from Settings is attached only when it is non-empty.
			if (!string.IsNullOrEmpty(Settings.BrainTreeDeviceData)) {
				apiParams.Add ("DEVICE_DATA", Settings.BrainTreeDeviceData);
			}

			var request = new APIRequest(APIEndpoint.Mobile, "TOPUPPREPAIDSERVICE", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		public static async Task<XElement> TopUpPrepaidServiceAsync(string accountNumber, string password, string planId, string mobileNumber)
		{
			var apiParams = new APIRequestParameters{
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "PLAN_ID", planId },
				{ "SERVICE_MOBILENUMBER", mobileNumber },
				{ "SIGNUP_TRIGGER", "MOBILEAPP"}
			};
            var request = new APIRequest(APIEndpoint.Mobile, "TOPUPPREPAIDSERVICE", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			return await ProcessXmlResult(result, (xml) => xml);
		}

		/// <summary>
		/// Buys a bolton, optionally refusing a repeat for the same service within
		/// CallRepeatTimeout minutes of the last successful purchase made with the check on.
		/// </summary>
		public static async Task<XElement> AddPrepaidBoltonAsync(string accountNumber, 
        string password, string boltonCode, string serviceNumber, decimal amountFromAvailableBalance, bool withLocalTimeoutCheck=false)
		{
			if (withLocalTimeoutCheck)
			{
				// Enforce hard rule that frequent duplicate calls must be blocked. 
				// - This service has increased security requirements from risk managers
				// - Must also block duplicte calls in case a user accidentally double paid in PRIDATRO app so as to not hurt customer from unwanted bolton
				//   charges
				var timeSinceLastCall = TimeSinceLastCall("ADDPREPAIDBOLTON-" + serviceNumber);
				// A service never recorded yields TimeSpan.MaxValue, so the first purchase is
				// never blocked.
				if (timeSinceLastCall.TotalMinutes <= CallRepeatTimeout)
				{
					// After 10.5 minutes the minutes branch gives 60 - 10 = 50 minutes; after 59.5
					// minutes (3570 seconds) the seconds branch gives 3600 - 3570 = 30 seconds.
					int callRepeatCountdown = (timeSinceLastCall.TotalMinutes >= CallRepeatTimeout - 1) ? CallRepeatTimeout * 60 - (int)timeSinceLastCall.TotalSeconds : CallRepeatTimeout - timeSinceLastCall.Minutes;
					// The unit is pluralised unless the countdown is below 2, so 1 prints "1
					// minute" and 50 prints "50 minutes".
					var repeatCountDownString = (timeSinceLastCall.TotalMinutes >= CallRepeatTimeout - 1) ? $"{callRepeatCountdown} second{((callRepeatCountdown < 2) ? "" : "s")}" : $"{callRepeatCountdown} minute{((callRepeatCountdown < 2) ? "" : "s")}";
					throw new FriendlyError(
						"Recharge Error",
						$"Your account was recharged in the last {CallRepeatTimeout} minutes.\n\r"
						+ $"Please wait {repeatCountDownString} and try again");
				}
			}

            var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER",accountNumber },
				{ "ACCOUNT_PASSWORD",password },
				{ "SERVICE_MOBILENUMBER", serviceNumber},
				{ "SIGNUP_TRIGGER", "MOBILEAPP"},
                { "TOPUP_BOLTON_CODE", boltonCode},
            };

			// If a usage balance is to be used to partially pay for the prepaid credit, then include this
			// 0 value does not mean no payment
			// < zero means no payment, straight through credit card payment
			if (amountFromAvailableBalance.CompareTo(0.00M) > 0)
			{
				// Only strictly positive amounts add the element, formatted with two decimals and
				// a dot; for example 5 becomes "5.00" and 0 or negative sends nothing.
				apiParams.Add("USE_REALMONEY_BALANCE", amountFromAvailableBalance.ToString("F2", CultureInfo.InvariantCulture));
			}

			if (!string.IsNullOrEmpty(Settings.BrainTreeDeviceData) )
			{
				apiParams.Add("DEVICE_DATA", Settings.BrainTreeDeviceData);
			}

			var request = new APIRequest(APIEndpoint.Mobile,"ADDPREPAIDBOLTON",apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType>();

			// If this throws or faults, the timestamp below is never stored, so a failed purchase
			// does not start the block.
			var response = await ProcessXmlResult(result, (xml) => xml);
			if (withLocalTimeoutCheck)
			{
				CacheTimeOfSuccessfulCall("ADDPREPAIDBOLTON-" + serviceNumber);
			}

			return response;
		}
		#endregion
		#region CustomerCSharp.invoices

		public static async Task<XElement> GetInvoicesAsync (string accountNumber, string password)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "CACHE_REFRESH", "TRUE" }
			};
			var request = new APIRequest (APIEndpoint.Account, "GETINVOICES", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType> ();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		public static async Task<XElement> GetInvoicePDFAsync (string accountNumber, string password, string invoiceID)
		{
			var apiParams = new APIRequestParameters {
				{ "ACCOUNT_NUMBER", accountNumber },
				{ "ACCOUNT_PASSWORD", password },
				{ "INVOICE_ID", invoiceID }
			};
			var request = new APIRequest (APIEndpoint.Account, "GETPDFINVOICE", apiParams);
			var result = await request.ExecuteAsync<XmlResponseBodyType> ();

			return await ProcessXmlResult (result, (xml) => xml);
		}

		#endregion
		#region CustomerCSharp.payment

		/// <summary>
		/// Posts a JSON-style form to the versioned payment page; credentials go as form fields,
		/// not XML, and the reply passes only through ProcessResult.
		/// </summary>
		public static async Task<JSONObject> UpdatePaymentInfoAsync(string accountNumber, string password, string paymentNonce)
		{
			var upValues = HTTPClient.APIRequest.GetUpValues();
			var apiParams = new APIRequestParameters
			{
				{"apiUsername", upValues.Item1},
				{"apiPassword", upValues.Item2},
				{ "accountId", accountNumber },
				{ "accountPassword", password },
				{ "paymentNonce", paymentNonce }
			};
			var url = "https://selfcare.carrier.example/api/v1/payment/add/";

			var request = new APIRequest(HTTPMethod.POST,url, apiParams, AuthMethod.None );
			var result = await request.ExecuteAsync<JSONObject>();

			return await ProcessResult(result);
		}

		/// <summary>
		/// Same form layout as UpdatePaymentInfoAsync without the nonce.
		/// </summary>
		public static async Task<JSONObject> RemovePaymentInfoAsync(string accountNumber, string password)
		{
			var upValues = HTTPClient.APIRequest.GetUpValues();
			var apiParams = new APIRequestParameters
			{
				{"apiUsername", upValues.Item1},
				{"apiPassword", upValues.Item2},
				{ "accountId", accountNumber },
				{ "accountPassword", password }
			};
			var url = "https://selfcare.carrier.example/api/v1/payment/delete/";

			var request = new APIRequest(HTTPMethod.POST, url, apiParams, AuthMethod.None);
			var result = await request.ExecuteAsync<JSONObject>();

			return await ProcessResult(result);
		}

		#endregion

		/// <summary>
		/// Returns an already completed task: faulted on an HTTP error, otherwise carrying the
		/// decoded body.
		/// </summary>
		private static Task<T> ProcessResult<T> (HTTPResult<T> result)
		{
			var tcs = new TaskCompletionSource<T> ();

			if (result.Error != null) {
				var errorCode = result.Error.Code;
				string errorTitle = null, errorMessage = null;

				// If it's an internal server error, then log this for debugging
				try
				{
					// Body decoding mirrors XmlResponseBodyType, with code page 1252 preferred and
					// UTF-8 as the fallback.
					Encoding enc;
					try
					{
						enc = Encoding.GetEncoding(1252);
					}
					catch
					{
						enc = Encoding.UTF8;
					}
					string resultBody;

					try {
						resultBody = enc.GetString (result.Response.Body);
					} catch (Exception) {
						Log.Error("Error getting string from bytes in XmlResponseBodyType");

						resultBody = "(error decoding body to string)";
					}
					if (resultBody == null) {
						resultBody = "(null)";
					}

					// The action label comes from the XML root; requests built without XML have no
					// ParametersXML.
					var sentRequest = result.Request as APIRequest;
					var requestAction = (sentRequest != null) ? sentRequest.ParametersXML.Root.Name.LocalName : "";
					// At most the first 20000 characters of the body are logged.
					Log.Error($"HTTP error from {sentRequest.URL.AbsolutePath}, action : {requestAction}, status code {result.Error.Code}, body :\n{new String (resultBody.Take (20000).ToArray ())}");
				}
				catch (Exception)
				{
					// Any failure while building the detailed log line falls back to logging only
					// the status code.
					Log.Error($"HTTP error with status code : {result.Error.Code}");
				}

				// Blocks the calling thread for one second before the error is reported.
				Thread.Sleep(1000);

				// A code of -1001 gets a timeout message, and any code of 500 or above gets a
				// service-unavailable message. Other codes pass the original error through, and no
				// title is set.
				if (errorCode == -1001) 
				{
					errorMessage = "The connection timed out. Please check your internet connection before trying again.";
				}
				else if (errorCode >= 500)
				{
					errorMessage = "The service is unavailable. Please try again later.";
				}
					
				if (errorMessage != null) {
					tcs.TrySetException (new FriendlyError (errorTitle, errorMessage));
				} else {
					tcs.TrySetException (result.Error);
				}
			} else {
				// Success
				tcs.TrySetResult (result.Body);
			}

			return tcs.Task;
		}

		/// <summary>
		/// Logs the reply and passes HTTP errors through ProcessResult. It then sorts the XML by
		/// root name: FAIL gives its ERROR or ACCOUNT_AUTH text, OK runs the processor, and
		/// anything else is an unexpected-response error. TrySet means only the first outcome is
		/// kept.
		/// </summary>
		private static Task<T> ProcessXmlResult<T> (HTTPResult<XmlResponseBodyType> result, Func<XElement, T> xmlBodyProcessor, bool loggingEnabled=true)
		{
			var tcs = new TaskCompletionSource<T> ();

			// The fault is recorded first, so later TrySet calls have no effect.
			if (xmlBodyProcessor == null) {
				tcs.TrySetException (new ArgumentNullException ("xmlBodyProcessor"));
			}

			var sentRequest = result.Request as APIRequest;
			var requestAction = (sentRequest != null) ? sentRequest.ParametersXML.Root.Name.LocalName : "";

			if (loggingEnabled)
			{
				// The first SERVICE_MOBILENUMBER element in the request, if any, tags the log line
				// with that number.
				var descendants = sentRequest.ParametersXML.DescendantNodes().Where(n => n is XElement).Cast<XElement>();
				var serviceMobileNumberElement = descendants.FirstOrDefault(n => n.Name.LocalName.Equals("SERVICE_MOBILENUMBER"));
				var userInformation = (serviceMobileNumberElement != null) ? $", {serviceMobileNumberElement.Value}" : "";

				Log.Verbose($"[{requestAction}{userInformation}] => XML Response: ({result.Response?.StatusCode}, {result.Response?.StatusMessage}) {(result.Error != null?($"⤶\nERROR: {result.Error.Message}. \n"):"")} {(result.Body?.Document != null?$"⤶\nBody: {result.Body.Document.ToString()}":"")}");
			}
			else
			{
				Log.Verbose("[" + requestAction + "] => XML Response:" + (result.Response != null ? $" ({result.Response.StatusCode}, {result.Response.StatusMessage})" : "") + " Logging disabled");
			}

			// Waits synchronously on the completed task; an HTTP error is rethrown here, so the
			// exception leaves this method directly instead of through the returned task.
			var xmlRoot = ProcessResult (result).GetAwaiter ().GetResult ()?.Document;

			// Exactly one of the three branches below applies: a null document or a root other
			// than OK or FAIL counts as unexpected, OK counts as success and FAIL counts as a
			// fault.
			var unexpectedMarkUPDocument = (xmlRoot == null); // true if empty file. false if unknown markup
			var isSuccessfulAPIMarkUPDocument = !(xmlRoot == null || xmlRoot.Root?.Name?.LocalName == null || xmlRoot.Root.Name.LocalName != "OK");
			var isFaultyAPIMarkUPDocument = (xmlRoot?.Root?.Name?.LocalName != null && xmlRoot.Root.Name.LocalName == "FAIL");		
			var isUnexpectedMarkUPDocument = (unexpectedMarkUPDocument || (!isSuccessfulAPIMarkUPDocument && !isFaultyAPIMarkUPDocument));

			// Next - test for standard API behavior (the responses are node specific)
			if (isFaultyAPIMarkUPDocument)
			{
				var possibleErrorElements = xmlRoot.Root.Elements("ERROR");
				if (possibleErrorElements.Count() == 0)
				{
					// PRIDATRO servers are inconsitent with how they will throw unauthorised errors.
					// Some times they will be in the ERROR Node - e.g. GETACCOUNT
					// Other times the unauthorised error is in the ACCOUNT_AUTH node - e.g GETINVOICES
					// In this case, nothing is in the ERROR node so we display the ACCOUNT_AUTH error line 
					possibleErrorElements = xmlRoot.Root.Elements("ACCOUNT_AUTH");
				}
				// When neither ERROR nor ACCOUNT_AUTH exists, the message is "Unknown error".
				var errorMessage = possibleErrorElements.FirstOrDefault()?.Value ?? "Unknown error";
				tcs.TrySetException (new FriendlyError (Strings.AlertTitleUnexpectedError, errorMessage));
			}

			// Third - if document containes a major error - just dump this on the user.
			// This is the server saying they are ruining their backend
			// A painful mess for the user and for us, but it is useful for debugging and bug fixing
			if (isUnexpectedMarkUPDocument)
			{
				// The whole unexpected document is logged unformatted, or "(empty XML document)"
				// when there is none.
				Log.Error($"Unexpected XML from {result.Request.URL.AbsolutePath}, action : {requestAction}, returned : {xmlRoot?.ToString(SaveOptions.DisableFormatting) ?? "(empty XML document)"}");

				// As in ProcessResult, the thread is held for one second before the failure is
				// reported.
				Thread.Sleep(1000);

				string errorTitle = null;
				tcs.TrySetException(new FriendlyError(errorTitle, "Unexpected response from server."));
			}

			// Fourth - all good and well understood - process results and fill out structures
			if (isSuccessfulAPIMarkUPDocument)
			{
			try {
				// The processor receives the OK root element; anything it throws becomes a generic
				// unexpected-response error with the reply logged.
				var processedResult = xmlBodyProcessor (xmlRoot.Root);
				tcs.TrySetResult (processedResult);
			} catch (Exception ex) {
				Log.Error("Unexpected XML in response: " + xmlRoot.ToString(SaveOptions.DisableFormatting), ex);

				string errorTitle = null;
				tcs.TrySetException(new FriendlyError(errorTitle, "Unexpected response from server."));
				}
			}
			
			return tcs.Task;
		}



		/// <summary>
		/// Caches a unix timestamp for a call
		/// </summary>
		/// <param name="call">Call.</param>
		public static void CacheTimeOfSuccessfulCall(string call)
		{
			// The offset of DateTime.Now is kept, so ToUnixTimeSeconds stores UTC seconds whatever
			// the device time zone.
			var now = new DateTimeOffset(DateTime.Now);
			
			Settings.PRIDATROSetLastCall (call, now.ToUnixTimeSeconds ());
		}

		/// <summary>
		/// Gets the time since the last successful call.
		/// </summary>
		/// <returns>The since last call.</returns>
		/// <param name="call">Call.</param>
		public static TimeSpan TimeSinceLastCall(string call)
		{
			// A stored value of -1 is treated as no previous call and returns TimeSpan.MaxValue.
			var lastCallTime = Settings.PRIDATROGetLastCall(call);
			if (lastCallTime != -1)
			{
				// FromUnixTimeSeconds gives UTC; ToLocalTime converts it back so it can be
				// subtracted from DateTime.Now.
				DateTime dateLastCall = DateTimeOffset.FromUnixTimeSeconds(lastCallTime).DateTime.ToLocalTime();
				TimeSpan components = DateTime.Now - dateLastCall;
				Log.Verbose ($"Last Call {call}: {components.TotalMinutes}");

				return components;
			}

			return TimeSpan.MaxValue;
		}

	}
}

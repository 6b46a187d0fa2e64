// Stand-in for the carrier's self-care API server and its help site: state from seed.json, changed by each request.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Xml;
using System.Xml.Linq;

namespace SelfcareServer
{
	public class Server
	{
		const string AccountActions = " AUTHENTICATEACCOUNT GETACCOUNTINFO FORGOTPASSWORD UPDATECONTACTINFO UPDATECONTACTADDRESS GETINVOICES GETPDFINVOICE GETMOTD ";
		const string NoAccountActions = " GETMOTD GETPLANS GETACCOUNTNUMBER ";
		static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
		HttpListener listener;
		JsonNode state;

		public Server()
		{
			Reset();
		}

		// When not 0, every API request gets the maintenance page with this status.
		public int MaintenanceStatus { get; set; }
		public XElement LastRequest { get; private set; }

		// Seed dates are written "today+N" / "today-N" days.
		public void Reset()
		{
			lock (this)
			{
				string seed = Regex.Replace(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")), @"today([+-]\d+)", m => Date(DateTime.Today.AddDays(int.Parse(m.Groups[1].Value))));
				state = JsonNode.Parse(seed, null, new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
				MaintenanceStatus = 0;
				LastRequest = null;
			}
		}

		public int Start(int port = 0)
		{
			if (port == 0)
			{
				var probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			listener = new HttpListener();
			listener.Prefixes.Add($"http://127.0.0.1:{port}/");
			listener.Start();
			Task.Run(ServeAsync);
			return port;
		}

		public void Stop() => listener.Close();

		async Task ServeAsync()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
				(int status, string type, string body) reply;
				lock (this)
				{
					reply = Answer(context.Request.Url.AbsolutePath, form);
				}
				byte[] bytes = Encoding.UTF8.GetBytes(reply.body);
				context.Response.StatusCode = reply.status;
				context.Response.ContentType = reply.type;
				context.Response.OutputStream.Write(bytes);
				context.Response.Close();
			}
		}

		(int, string, string) Answer(string path, NameValueCollection form)
		{
			if (path == "/help/dump-json")
			{
				return (200, "application/json", state["FAQ"].ToJsonString());
			}
			if (!path.StartsWith("/api/"))
			{
				return (404, "text/html", "<html><body><h1>Not Found</h1></body></html>");
			}
			if (MaintenanceStatus != 0)
			{
				return (MaintenanceStatus, "text/html", "<html><body><h1>Down for maintenance</h1><p>Self-care will be back shortly.</p></body></html>");
			}
			if (path == "/api/v1/payment/add/" || path == "/api/v1/payment/delete/")
			{
				return (200, "application/json", Payment(path, form).ToJsonString());
			}
			XElement reply;
			try
			{
				LastRequest = XElement.Parse(form["xmlrequest"] ?? "");
				reply = Handle(path, LastRequest);
			}
			catch (XmlException)
			{
				reply = Fail("ERROR", "Malformed request");
			}
			return (200, "text/xml; charset=utf-8", reply.ToString(SaveOptions.DisableFormatting));
		}

		// API_USERNAME and API_PASSWORD are taken as they come.
		XElement Handle(string path, XElement request)
		{
			string action = request.Name.LocalName;
			string Arg(string name) => request.Element(name)?.Value;
			string endpoint = AccountActions.Contains($" {action} ") ? "account" : action == "GETSHAREDDATAPROVIDER" ? "shareddataaccount" : "mobile";
			if (path != $"/api/{endpoint}.html")
			{
				return Fail("ERROR", $"Unknown request {action}");
			}

			JsonNode account = null, service = null, info = null, balance = null;
			if (!NoAccountActions.Contains($" {action} "))
			{
				// Some actions report a failed sign-in in ACCOUNT_AUTH rather than ERROR.
				string authElement = action.Contains("INVOICE") ? "ACCOUNT_AUTH" : "ERROR";
				account = FindAccount(Arg("ACCOUNT_NUMBER"));
				if (account == null)
				{
					return Fail(authElement, "Unknown account or mobile number");
				}
				if (Arg("ACCOUNT_PASSWORD") != null && Arg("ACCOUNT_PASSWORD") != Str(account["_PASSWORD"]))
				{
					return Fail(authElement, "Incorrect password");
				}
				info = account["ACCOUNT_INFO"];
				if (Arg("SERVICE_MOBILENUMBER") != null)
				{
					service = Services(account).FirstOrDefault(s => Str(s["SERVICE_NAME"]) == Arg("SERVICE_MOBILENUMBER"));
					if (service == null)
					{
						return Fail("ERROR", $"Service {Arg("SERVICE_MOBILENUMBER")} is not on this account");
					}
					balance = service["_BALANCE"];
				}
			}
			decimal credit = balance == null ? 0 : Money(balance["REAL_CREDIT"]);
			bool paymentOnFile = info != null && Str(info["PAY_METHOD"]) != "";

			switch (action)
			{
			case "AUTHENTICATEACCOUNT":
				return Ok(new XElement("ACCOUNT_NUMBER", Str(account["ACCOUNT_NUMBER"])), Xml("ACCOUNT_INFO", info).Single().Elements().Where(e => e.Name.LocalName.StartsWith("CONTACT_") && !e.Name.LocalName.StartsWith("CONTACT_ADDRESS")));
			case "UPDATECONTACTINFO":
				foreach (string field in new[] { "TITLE", "FIRSTNAME", "LASTNAME", "PHONE", "MOBILE", "EMAIL", "DOB" })
				{
					info["CONTACT_" + field] = Arg("CONTACT_" + field) ?? Str(info["CONTACT_" + field]);
				}
				return Ok(Xml("ACCOUNT_INFO", info));
			case "UPDATECONTACTADDRESS":
				string unit = Arg("CONTACT_ADDRESS_UNIT") == null ? "" : $"{Arg("CONTACT_ADDRESS_UNITTYPE")} {Arg("CONTACT_ADDRESS_UNIT")}".Trim();
				string street = $"{Arg("CONTACT_ADDRESS_STREETNUMBER")} {Arg("CONTACT_ADDRESS_STREETNAME")} {Arg("CONTACT_ADDRESS_STREETTYPE")}".Trim();
				info["CONTACT_ADDRESS_STREET1"] = unit == "" ? street : unit;
				info["CONTACT_ADDRESS_STREET2"] = unit == "" ? "" : street;
				foreach (string field in new[] { "SUBURB", "STATE", "POSTCODE" })
				{
					info["CONTACT_ADDRESS_" + field] = Arg("CONTACT_ADDRESS_" + field) ?? "";
				}
				return Ok(Xml("ACCOUNT_INFO", info));
			case "GETACCOUNTINFO":
				return Ok(Xml("ACCOUNT_INFO", info));
			case "FORGOTPASSWORD":
				return Ok(new XElement("MESSAGE", "Your password has been sent to the email address on your account."));
			case "GETACCOUNTNUMBER":
				account = Accounts().FirstOrDefault(a => Services(a).Any(s => Str(s["SERVICE_NAME"]) == Arg("SERVICE_MOBILENUMBER")));
				return account == null ? Fail("ERROR", "Mobile number not found") : Ok(new XElement("ACCOUNT_NUMBER", Str(account["ACCOUNT_NUMBER"])));
			case "GETINVOICES":
				return Ok(Xml("INVOICE", account["INVOICE"]));
			case "GETPDFINVOICE":
				JsonNode invoice = account["INVOICE"].AsArray().FirstOrDefault(i => Str(i["@ID"]) == Arg("INVOICE_ID"));
				if (invoice == null)
				{
					return Fail("ERROR", "Invoice not found");
				}
				return Ok(new XElement("INVOICE_PDF", Convert.ToBase64String(Pdf($"Invoice {Arg("INVOICE_ID")}", $"Account {Str(account["ACCOUNT_NUMBER"])}", $"Date {Str(invoice["INVOICE_DATE"])}", $"Amount ${Str(invoice["INVOICE_AMOUNT"])}"))));
			case "GETMOTD":
				return Ok(new XElement("MOTD", Str(state["MOTD"])));
			case "GETPLANS":
				return Ok(Plans().Where(p => Arg("PREPAID") != "1" || Str(p["PREPAID"]) == "1").SelectMany(p => Xml("PLAN", p)));
			case "GETSERVICES":
				return Ok(Services(account).SelectMany(s => Xml("SERVICE", s)));
			case "GETPREPAIDBALANCE":
				return Ok(new XElement("SERVICE_EXPIRY", Str(service["PREPAID_EXPIRY_DATE"])), Xml("BALANCE", balance).Single().Elements());
			case "UPDATENICKNAME":
				service["SERVICE_NICKNAME"] = Arg("SERVICE_NICKNAME") ?? "";
				return Ok();
			case "GETSHAREDDATAPROVIDER":
				JsonNode provider = Services(account).FirstOrDefault(s => Str(s["IS_FAMILY_PACK"]) == "1" && s["BOLTON"] != null);
				if (provider == null)
				{
					return Fail("ERROR", "This account has no shared data provider");
				}
				return Ok(new XElement("SHARED_DATA_PROVIDER", new XElement("SERVICE_MOBILENUMBER", Str(provider["SERVICE_NAME"])), new XElement("SERVICE_NICKNAME", Str(provider["SERVICE_NICKNAME"])), new XElement("BOLTON_CODE", Str(provider["BOLTON"]["BOLTON_CODE"]))));
			case "GETBOLTONSALLOWED":
				return Ok(Allowed(service, Arg("SHARED_DATA_ONLY") == "TRUE").SelectMany(b => Xml("BOLTON", b)));
			case "UPDATEAUTOTOPUPTYPE":
			case "UPDATEBOLTONAUTOTOPUPTYPE":
				if (!"012".Contains(Arg("AUTO_TOPUP_TYPE") ?? "x"))
				{
					return Fail("ERROR", "Invalid auto top-up type");
				}
				JsonNode target = service;
				if (action == "UPDATEBOLTONAUTOTOPUPTYPE")
				{
					target = service["BOLTON"];
					if (target == null || Str(target["BOLTON_CODE"]) != Arg("BOLTON_CODE"))
					{
						return Fail("ERROR", $"Bolton {Arg("BOLTON_CODE")} is not active on this service");
					}
					if (Str(target["ALLOW_AUTO_TOPUP"]) != "1")
					{
						return Fail("ERROR", "Auto top-up is not available for this bolton");
					}
				}
				target["AUTO_TOPUP_TYPE"] = Arg("AUTO_TOPUP_TYPE");
				return Ok();
			case "TOPUPPREPAIDSERVICE":
				if (Arg("PIN_CODE") != null)
				{
					JsonNode voucher = state["VOUCHER"].AsArray().FirstOrDefault(v => Str(v["PIN"]) == Arg("PIN_CODE"));
					if (voucher == null)
					{
						return Fail("ERROR", "Invalid voucher code");
					}
					if (Str(voucher["_USED_BY"]) != "")
					{
						return Fail("ERROR", "This voucher has already been used");
					}
					voucher["_USED_BY"] = Arg("SERVICE_MOBILENUMBER");
					credit += Money(voucher["VALUE"]);
				}
				else
				{
					JsonNode plan = Plans().FirstOrDefault(p => Str(p["@ID"]) == Arg("PLAN_ID") && Str(p["PREPAID"]) == "1");
					if (plan == null)
					{
						return Fail("ERROR", $"Unknown plan {Arg("PLAN_ID")}");
					}
					if (!paymentOnFile)
					{
						return Fail("ERROR", "No payment method on the account");
					}
					DateTime expiry = DateTime.TryParse(Str(service["PREPAID_EXPIRY_DATE"]), Invariant, out DateTime current) && current > DateTime.Today ? current : DateTime.Today;
					service["PLAN"] = new JsonObject { ["@ID"] = Str(plan["@ID"]), ["#text"] = Str(plan["PLAN_NAME"]) };
					service["PREPAID_EXPIRY_DATE"] = Date(expiry.AddDays(int.Parse(Str(plan["PLAN_DAYS"]))));
					credit += Money(plan["PLAN_FEE"]);
				}
				balance["REAL_CREDIT"] = credit.ToString("0.00", Invariant);
				return Ok(new XElement("REAL_CREDIT", Str(balance["REAL_CREDIT"])), new XElement("PREPAID_EXPIRY_DATE", Str(service["PREPAID_EXPIRY_DATE"])));
			case "ADDPREPAIDBOLTON":
				JsonNode bolton = Allowed(service, false).Concat(Str(service["IS_FAMILY_PACK"]) == "1" ? Allowed(service, true) : []).FirstOrDefault(b => Str(b["BOLTON_CODE"]) == Arg("TOPUP_BOLTON_CODE"));
				if (bolton == null)
				{
					return Fail("ERROR", $"Bolton {Arg("TOPUP_BOLTON_CODE")} is not available for this service");
				}
				decimal price = Money(bolton["BOLTON_PRICE"]);
				decimal fromCredit = Arg("USE_REALMONEY_BALANCE") == null ? 0 : decimal.Parse(Arg("USE_REALMONEY_BALANCE"), NumberStyles.Number, Invariant);
				if (fromCredit > credit || fromCredit > price)
				{
					return Fail("ERROR", "Not enough credit for the amount requested");
				}
				if (fromCredit < price && !paymentOnFile)
				{
					return Fail("ERROR", "No payment method on the account");
				}
				balance["REAL_CREDIT"] = (credit - fromCredit).ToString("0.00", Invariant);
				JsonNode added = bolton.DeepClone();
				added["BOLTON_STARTDATE"] = Date(DateTime.Today);
				added["BOLTON_EXPIRYDATE"] = Date(DateTime.Today.AddDays(int.Parse(Str(bolton["BOLTON_DAYS"]))));
				added["AUTO_TOPUP_TYPE"] = "0";
				service["BOLTON"] = added;
				JsonArray resources = balance["RESOURCE_BALANCE"].AsArray();
				foreach (JsonNode resource in bolton["_RESOURCES"].AsArray())
				{
					JsonNode item = resources.FirstOrDefault(r => Str(r["NAME"]) == Str(resource["NAME"]));
					if (item == null)
					{
						resources.Add(resource.DeepClone());
					}
					else
					{
						item["VALUE"] = long.TryParse(Str(item["VALUE"]), out long have) && long.TryParse(Str(resource["VALUE"]), out long more) ? (have + more).ToString(Invariant) : Str(resource["VALUE"]);
					}
				}
				return Ok(Xml("BOLTON", added), new XElement("REAL_CREDIT", Str(balance["REAL_CREDIT"])));
			default:
				return Fail("ERROR", $"Unknown request {action}");
			}
		}

		JsonObject Payment(string path, NameValueCollection form)
		{
			JsonNode account = FindAccount(form["accountId"]);
			if (account == null || form["accountPassword"] != Str(account["_PASSWORD"]))
			{
				return new JsonObject { ["status"] = "FAIL", ["error"] = "Unknown account or incorrect password" };
			}
			JsonNode info = account["ACCOUNT_INFO"];
			if (path.EndsWith("/add/"))
			{
				if (string.IsNullOrEmpty(form["paymentNonce"]))
				{
					return new JsonObject { ["status"] = "FAIL", ["error"] = "Missing payment nonce" };
				}
				info["PAY_METHOD"] = "CC";
				account["_PAYMENT_NONCE"] = form["paymentNonce"];
			}
			else
			{
				foreach (string field in new[] { "PAY_METHOD", "PAYMENT_CCARDNUMBER", "PAYMENT_CCARDEXPIRYMONTH", "PAYMENT_CCARDEXPIRYYEAR", "PAYPAL_EMAIL" })
				{
					info[field] = "";
				}
			}
			return new JsonObject { ["status"] = "OK" };
		}

		IEnumerable<JsonNode> Accounts() => state["ACCOUNT"].AsArray();

		IEnumerable<JsonNode> Plans() => state["PLAN"].AsArray();

		static IEnumerable<JsonNode> Services(JsonNode account) => account["SERVICE"].AsArray();

		// By account number, or by the mobile number of one of its services.
		JsonNode FindAccount(string number) => Accounts().FirstOrDefault(a => Str(a["ACCOUNT_NUMBER"]) == number || Services(a).Any(s => Str(s["SERVICE_NAME"]) == number));

		// The boltons the service's plan may add: family-only ones, or the others.
		IEnumerable<JsonNode> Allowed(JsonNode service, bool familyOnly) => state["BOLTON"].AsArray().Where(b => b["_PLANS"].AsArray().Any(p => Str(p) == Str(service["PLAN"]["@ID"])) && (Str(b["FAMILY_ONLY"]) == "1") == familyOnly);

		static string Str(JsonNode node) => node?.GetValue<string>() ?? "";

		static decimal Money(JsonNode node) => decimal.Parse(Str(node), Invariant);

		static string Date(DateTime date) => date.ToString("yyyy-MM-dd", Invariant);

		static XElement Ok(params object[] content) => new XElement("OK", content);

		static XElement Fail(string element, string message) => new XElement("FAIL", new XElement(element, message));

		// JSON to XML: arrays repeat the element, "@x" is an attribute, "#text" the text, "_x" is kept off the reply.
		static IEnumerable<XElement> Xml(string name, JsonNode node)
		{
			if (node is JsonArray array)
			{
				return array.SelectMany(item => Xml(name, item));
			}
			if (node is JsonObject obj)
			{
				return [new XElement(name, obj.Where(p => p.Key[0] != '_').SelectMany(p => p.Key == "#text" ? [new XText(Str(p.Value))] : p.Key[0] == '@' ? [new XAttribute(p.Key.Substring(1), Str(p.Value))] : Xml(p.Key, p.Value).Cast<XObject>()))];
			}
			return [new XElement(name, Str(node))];
		}

		static byte[] Pdf(params string[] lines)
		{
			string text = "BT /F1 12 Tf 16 TL 50 800 Td " + string.Join(" ", lines.Select(line => $"({line}) '")) + " ET";
			string[] objects = {
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
				$"<< /Length {text.Length} >>\nstream\n{text}\nendstream"
			};
			var pdf = new StringBuilder("%PDF-1.4\n");
			var offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
			offsets.ForEach(offset => pdf.Append($"{offset:D10} 00000 n \n"));
			pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
			return Encoding.ASCII.GetBytes(pdf.ToString());
		}
	}
}

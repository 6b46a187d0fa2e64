/*
 * Turns the account response into a record of contact and payment fields. LoadAsync fetches that
 * XML through HTTPClient and passes it to the constructor, which reads each field by an absolute
 * XPath and writes a debug log line for it. Setters are private, so the values stay fixed after
 * construction, and getting fresh details means calling LoadAsync again for a new instance.
 */
using System.Threading.Tasks;
using System.Xml.Linq;
using System.Xml.XPath;

namespace BririMex.Models
{
	/// <summary>
	/// Contact and payment details read from the account response, which has a root OK element
	/// holding ACCOUNT_INFO.
	/// </summary>
	public class Account
	{
		/// <summary>
		/// Fields are read in a fixed order, so a missing element stops construction at that point.
		/// An element that is present but empty gives an empty string, not null.
		/// </summary>
		public Account(XElement data)
		{
			{
				// Every path below is absolute, and a missing element makes .Value throw
				// NullReferenceException, so the response must contain every field.
				Title = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_TITLE").Value;
				Log.Debug("Account.Title: " + Title);
			}

			{
				FirstName = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_FIRSTNAME").Value;
				Log.Debug("Account.FirstName: " + FirstName);
			}

			{
				LastName = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_LASTNAME").Value;
				Log.Debug("Account.LastName: " + LastName);
			}

			{
				DateOfBirth = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_DOB").Value;
				Log.Debug("Account.DoB: " + DateOfBirth);
			}

			{
				Email = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_EMAIL").Value;
				Log.Debug("Account.Email: " + Email);
			}

			{
				Phone = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_PHONE").Value;
				Log.Debug("Account.Phone: " + Phone);
			}

			{
				Mobile = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_MOBILE").Value;
				Log.Debug("Account.Mobile: " + Mobile);
			}

			{
				AddressStreet1 = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_ADDRESS_STREET1").Value;
				Log.Debug("Account.AddressStreet1: " + AddressStreet1);
			}

			{
				// A second street line that is present but empty is stored as an empty string.
				AddressStreet2 = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_ADDRESS_STREET2").Value;
				Log.Debug("Account.AddressStreet2: " + AddressStreet2);
			}

			{
				Suburb = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_ADDRESS_SUBURB").Value;
				Log.Debug("Account.Suburb: " + Suburb);
			}

			{
				State = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_ADDRESS_STATE").Value;
				Log.Debug("Account.State: " + State);
			}

			{
				Postcode = data.XPathSelectElement("/OK/ACCOUNT_INFO/CONTACT_ADDRESS_POSTCODE").Value;
				Log.Debug("Account.Postcode: " + Postcode);
			}

			{
				CreditCardNumber = data.XPathSelectElement("/OK/ACCOUNT_INFO/PAYMENT_CCARDNUMBER").Value;
				// Only whether a card number is present is logged, never the number itself.
				Log.Debug("Account.CreditCardNumber: " + (string.IsNullOrEmpty(CreditCardNumber) ? "none" : "set"));
			}

			{
				// The expiry month and year are kept as the raw text, with no numeric parsing or
				// range check.
				CreditCardExpiryMonth = data.XPathSelectElement("/OK/ACCOUNT_INFO/PAYMENT_CCARDEXPIRYMONTH").Value;
				Log.Debug("Account.CCExpMonth: " + CreditCardExpiryMonth);
			}

			{
				CreditCardExpiryYear = data.XPathSelectElement("/OK/ACCOUNT_INFO/PAYMENT_CCARDEXPIRYYEAR").Value;
				Log.Debug("Account.CCExpYear: " + CreditCardExpiryYear);
			}

			{
				PayPalEmail = data.XPathSelectElement("/OK/ACCOUNT_INFO/PAYPAL_EMAIL").Value;
				Log.Debug("Account.PayPalEmail: " + PayPalEmail);
			}

			{
				// PayMethod is stored as the raw text and is not checked against PayPalEmail or
				// the card fields.
				PayMethod = data.XPathSelectElement("/OK/ACCOUNT_INFO/PAY_METHOD").Value;
				Log.Debug("Account.PayMethod: " + PayMethod);
			}

			// This line is written only when every field above was found.
			Log.Debug("Account Object Complete");
		}

		/// <summary>
		/// Every property is set once in the constructor and cannot be changed from outside the
		/// class.
		/// </summary>
		public string Title { get; private set; }
		public string FirstName { get; private set; }
		public string LastName { get; private set; }
		public string DateOfBirth { get; private set; }
		public string Email { get; private set; }
		public string Phone { get; private set; }
		public string Mobile { get; private set; }
		public string AddressStreet1 { get; private set; }
		public string AddressStreet2 { get; private set; }
		public string Suburb { get; private set; }
		public string Postcode { get; private set; }
		public string State { get; private set; }
		public string CreditCardNumber { get; private set; }
		public string CreditCardExpiryMonth { get; private set; }
		public string CreditCardExpiryYear { get; private set; }
		public string PayPalEmail { get; private set; }
		public string PayMethod { get; private set; }

		public static async Task<Account> LoadAsync()
		{
			// Retrieve can return null, so this throws unless credentials were stored. The account
			// number comes from the authenticated user, and only the password is taken from the
			// stored pair.
			AccountCredentials credentials = AccountCredentials.Retrieve();
			// AppUser.AuthenticatedUser must already be set here, or reading AccountNumber throws.
			XElement result = await HTTPClient.GetAccountAsync(AppUser.AuthenticatedUser.AccountNumber, credentials.Password);
			// Errors from the request or from parsing reach the caller, so the success log below
			// is written only for a fully built account.
			Account account = new Account(result);
			Log.Info("(Account) (Re)Loaded Success");
			return account;
		}
	}
}

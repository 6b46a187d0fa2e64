/*
 * Validates, trims and persists an account or mobile number with a password through Settings.
 * Store writes both values, Exist and Retrieve read them back, and Destroy clears them.
 */
using System;
using System.Xml;

namespace BririMex.Models
{
	public class AccountCredentials
	{
		public string AccountOrMobileNumber { get; private set; }
		public string Password { get; private set; }

		public AccountCredentials(string accountNumber, string password)
		{

			// A null, empty or whitespace-only value throws ArgumentNullException, even when it is
			// only blank.
			if (string.IsNullOrWhiteSpace(accountNumber))
			{
				throw new ArgumentNullException(nameof(accountNumber));
			}

			if (string.IsNullOrWhiteSpace(password))
			{
				throw new ArgumentNullException(nameof(password));
			}

			AccountOrMobileNumber = accountNumber.Trim();
			Password = password.Trim();
		}

		private AccountCredentials(XmlElement xml)
		{
		}

		public void Store()
		{
			Settings.MobileOrAccountNumber = AccountOrMobileNumber;
			Settings.Password = Password;
		}

		public static bool Exist()
		{
			return !string.IsNullOrWhiteSpace(Settings.MobileOrAccountNumber) &&
				   !string.IsNullOrWhiteSpace(Settings.Password);
		}

		public static AccountCredentials Retrieve()
		{
			string accountOrMobileNumber = Settings.MobileOrAccountNumber;
			string password = Settings.Password;

			// Retrieve returns null when either stored value is blank instead of letting the
			// constructor throw.
			if (string.IsNullOrWhiteSpace(accountOrMobileNumber) || string.IsNullOrWhiteSpace(password))
			{
				return null;
			}

			return new AccountCredentials(accountOrMobileNumber, password);
		}

		public static void Destroy()
		{
			Settings.MobileOrAccountNumber = null;
			Settings.Password = null;
		}
	}
}

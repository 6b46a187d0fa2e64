namespace BririMex.Models
{
	/// <summary>
	/// Who is signed in. AuthenticatedUser is null until someone signs in.
	/// </summary>
	public class AppUser
	{
		public static AppUser AuthenticatedUser { get; set; }

		public AppUser(string accountNumber)
		{
			AccountNumber = accountNumber;
		}

		public string AccountNumber { get; private set; }
	}
}

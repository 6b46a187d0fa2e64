using System.Xml.Linq;

namespace BririMex.Models
{
	/// <summary>
	/// Who is signed in, from the sign-in reply. AuthenticatedUser is null until someone signs in.
	/// </summary>
	public class AppUser
	{
		public static AppUser AuthenticatedUser { get; set; }

		public AppUser(XElement data)
		{
			AccountNumber = data.Element("ACCOUNT_NUMBER").Value;
		}

		public string AccountNumber { get; private set; }
	}
}

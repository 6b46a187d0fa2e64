/*
 * Fetches the boltons a service may add for the account of AppUser.AuthenticatedUser and collects
 * them into a list, one ServiceBolton per BOLTON element of the XML reply.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace BririMex.Models
{
	/// <summary>
	/// The boltons a service may add.
	/// </summary>
	public class BoltonList : List<ServiceBolton>
	{
		public static async Task<BoltonList> GetAllowedBoltonsAsync(string serviceNumber, bool forFamilyPlan)
		{
			XElement result = await HTTPClient.GetAllowedBoltonsAsync(AppUser.AuthenticatedUser.AccountNumber, serviceNumber, forFamilyPlan);
			BoltonList boltons = new BoltonList();
			// Only direct BOLTON children are read, in reply order; a reply with none gives an
			// empty list, not null.
			boltons.AddRange(result.Elements("BOLTON").Select(element => new ServiceBolton(element)));
			return boltons;
		}
	}
}

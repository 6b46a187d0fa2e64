namespace BririMex.Models
{
	/// <summary>
	/// Editable address fields. UnitType and UnitNumber are optional.
	/// </summary>
	public class AddressUpdate
	{
		public string UnitType { get; set; }
		public string UnitNumber { get; set; }
		public string StreetNumber { get; set; }
		public string StreetName { get; set; }
		public string StreetType { get; set; }
		public string Suburb { get; set; }
		public string State { get; set; }
		public string Postcode { get; set; }
	}
}

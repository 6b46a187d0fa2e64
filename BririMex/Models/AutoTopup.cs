namespace BririMex.Models
{
	/// <summary>
	/// An auto top-up change for a service's base plan, or for its bolton when BoltonCode is given.
	/// </summary>
	public class AutoTopup
	{
		public AutoTopup(string serviceNumber, AutoTopupType autoTopupType, string boltonCode = null)
		{
			ServiceNumber = serviceNumber;
			AutoTopupType = autoTopupType;
			BoltonCode = boltonCode;
		}

		public string ServiceNumber { get; private set; }
		public AutoTopupType AutoTopupType { get; private set; }
		public string BoltonCode { get; private set; }
		public bool IsBoltonUpdate => BoltonCode != null;
	}
}

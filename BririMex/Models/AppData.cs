using System.Collections.Generic;

namespace BririMex.Models
{
	/// <summary>
	/// Data shared across the app. Instance is null until the app creates it.
	/// </summary>
	public class AppData
	{
		public static AppData Instance { get; set; }

		public List<Plan> Plans { get; set; } = new List<Plan>();
	}
}

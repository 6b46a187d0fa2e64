namespace BririMex
{
	public static class Constants
	{
		/// <summary>
		/// Ten digits: an area code 02, 03, 07 or 08, then eight digits.
		/// </summary>
		public const string AustPhoneRegex = @"^0[2378]\d{8}$";

		/// <summary>
		/// Ten digits starting 04.
		/// </summary>
		public const string AustMobileRegex = @"^04\d{8}$";

		public const float CornerRadius = 4f;
	}
}

/*
 * Carries editable account fields as plain strings, with the date of birth also kept as text.
 */
namespace BririMex.Models
{
	public class AccountUpdate
	{
		public string Title { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string Phone { get; set; }
		public string Mobile { get; set; }
		public string Email { get; set; }
		public string DateOfBirth { get; set; }

		public AccountUpdate()
		{
		}
	}
}

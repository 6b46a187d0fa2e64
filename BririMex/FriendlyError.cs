using System;

namespace BririMex
{
	/// <summary>
	/// An error whose title and message can be shown to the user as they are.
	/// </summary>
	public class FriendlyError : Exception
	{
		public FriendlyError(string title, string message) : base(message)
		{
			Title = title;
		}

		public string Title { get; private set; }

		/// <summary>
		/// Shown after the message when set.
		/// </summary>
		public string DebugInfo { get; set; }
	}
}

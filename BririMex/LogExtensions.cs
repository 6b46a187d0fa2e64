namespace BririMex
{
	public static class LogExtensions
	{
		extension(Log)
		{
			/// <summary>
			/// Writes at the Information level.
			/// </summary>
			public static void Info(string message) => Log.Information(message);
		}
	}
}

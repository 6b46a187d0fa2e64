// Stand-in for WelbeBex.Serilog.XLog: the framework's logging calls, written to Serilog's static logger.
namespace WelbeBex.Serilog
{
	public static class XLog
	{
		public static void Debug(string message) => global::Serilog.Log.Debug(message);
		public static void Info(string message) => global::Serilog.Log.Information(message);
		public static void Error(string message) => global::Serilog.Log.Error(message);
	}
}

using Android.App;
using BririMex.Forms.Core.Providers;
using Serilog;

namespace BririMex.Droid
{
	[Application]
	public class App : Application, IDependencyService
	{
		/// <summary>
		/// The activity in front; LoginActivity sets itself here when it is created.
		/// </summary>
		public static Activity CurrentActivity { get; set; }

		public override void OnCreate()
		{
			base.OnCreate();

			// The console sink is wrapped by DynamicLevel, so LogDNADynamicWrapper.MinLogLevel decides
			// at run time which events are written.
			Log.Logger = new LoggerConfiguration()
				.MinimumLevel.Verbose()
				.WriteTo.DynamicLevel(writeTo => writeTo.Console())
				.CreateLogger();
			Log.Information("App created, log level {Level}", LogDNADynamicWrapper.MinLogLevel);
		}
	}
}

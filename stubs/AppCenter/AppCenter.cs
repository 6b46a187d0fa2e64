// Stand-in for Microsoft.AppCenter.AppCenter: records that the SDK was started, and with which services.
using System;

namespace Microsoft.AppCenter
{
	public static class AppCenter
	{
		public static bool Configured { get; private set; }
		public static Type[] Services { get; private set; } = Array.Empty<Type>();

		public static void Start(string appSecret, params Type[] services)
		{
			Configured = true;
			Services = services;
		}
	}
}

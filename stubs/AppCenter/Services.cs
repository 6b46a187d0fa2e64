// Stand-in for AppCenter's Analytics and Crashes services, which AppCenter.Start is given.
namespace Microsoft.AppCenter.Analytics
{
	public class Analytics
	{
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public class Crashes
	{
	}
}

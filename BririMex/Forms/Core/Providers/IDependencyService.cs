using Android.App;

namespace BririMex.Forms.Core.Providers
{
	/// <summary>
	/// The platform's services for the shared code. On Android the app's Application class provides
	/// them.
	/// </summary>
	public interface IDependencyService
	{
	}

	public static class DependencyServiceExtensions
	{
		public static IDependencyService GetDependencyService(this Activity activity)
		{
			return (IDependencyService)activity.Application;
		}
	}
}

// Stand-in for android.app.Application. Application.Context is the app's context once the host has
// created the [Application] class, and the device's context before that.
namespace Android.App
{
	public class Application : Android.Content.Context
	{
		static Android.Content.Context context;

		public static Android.Content.Context Context
		{
			get => context ??= new Android.Content.Context();
			set => context = value;
		}
	}
}

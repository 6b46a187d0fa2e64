// Stand-in for android.app.Application; Application.Context is the app once the host sets it, else the device's context.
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

		public virtual void OnCreate()
		{
		}
	}
}

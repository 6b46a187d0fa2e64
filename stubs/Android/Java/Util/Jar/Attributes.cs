// Stand-in for java.util.jar.Attributes: the attributes of a jar manifest.
namespace Java.Util.Jar
{
	public class Attributes : Java.Lang.Object
	{
	}
}

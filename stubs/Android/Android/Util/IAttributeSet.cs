// Stand-in for android.util.AttributeSet: the attributes of a view's element in an XML layout.
namespace Android.Util
{
	public interface IAttributeSet
	{
	}
}

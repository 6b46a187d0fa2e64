// Stand-in for java.lang.Integer as Xamarin.Android binds it: a boxed int that is a Java object.
namespace Java.Lang
{
	public sealed class Integer : Object
	{
		readonly int value;

		public Integer(int value) => this.value = value;

		public int IntValue() => value;

		public override string ToString() => value.ToString();
	}
}

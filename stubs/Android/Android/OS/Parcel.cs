// Stand-in for android.os.Parcel: values written to and read back from a byte buffer in order.
using System.IO;

namespace Android.OS
{
	public class Parcel : Java.Lang.Object
	{
		readonly MemoryStream data = new MemoryStream();
		readonly BinaryWriter writer;
		readonly BinaryReader reader;

		Parcel()
		{
			writer = new BinaryWriter(data);
			reader = new BinaryReader(data);
		}

		public static Parcel Obtain() => new Parcel();

		public void SetDataPosition(int pos) => data.Position = pos;

		public void WriteInt(int val) => writer.Write(val);

		public int ReadInt() => reader.ReadInt32();

		public void WriteString(string val)
		{
			writer.Write(val != null);
			if (val != null)
				writer.Write(val);
		}

		public string ReadString() => reader.ReadBoolean() ? reader.ReadString() : null;
	}
}

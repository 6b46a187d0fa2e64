// Stand-in for android.content.SharedPreferences: settings kept in an XML file, so they survive a restart.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
	}

	public interface ISharedPreferences
	{
		string GetString(string key, string defValue);
		long GetLong(string key, long defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutLong(string key, long value);
		ISharedPreferencesEditor Remove(string key);
		bool Commit();
	}

	class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		readonly string path;
		readonly Dictionary<string, XElement> values;

		internal SharedPreferences(string path)
		{
			this.path = path;
			values = System.IO.File.Exists(path)
				? XDocument.Load(path).Root.Elements().ToDictionary(e => (string)e.Attribute("name"))
				: new Dictionary<string, XElement>();
		}

		/// <summary>
		/// A stored value of another type gives defValue here, where Android throws
		/// ClassCastException.
		/// </summary>
		public string GetString(string key, string defValue) =>
			values.TryGetValue(key, out var e) && e.Name == "string" ? e.Value : defValue;

		public long GetLong(string key, long defValue) =>
			values.TryGetValue(key, out var e) && e.Name == "long" ? (long)e.Attribute("value") : defValue;

		/// <summary>
		/// The editor is this same object, so a put shows in reads before Commit, unlike Android,
		/// where edits show only once committed.
		/// </summary>
		public ISharedPreferencesEditor Edit() => this;

		public ISharedPreferencesEditor PutString(string key, string value)
		{
			if (value == null)
			{
				return Remove(key);
			}
			values[key] = new XElement("string", new XAttribute("name", key), value);
			return this;
		}

		public ISharedPreferencesEditor PutLong(string key, long value)
		{
			values[key] = new XElement("long", new XAttribute("name", key), new XAttribute("value", value));
			return this;
		}

		public ISharedPreferencesEditor Remove(string key)
		{
			values.Remove(key);
			return this;
		}

		public bool Commit()
		{
			new XDocument(new XElement("map", values.Values)).Save(path);
			return true;
		}
	}
}

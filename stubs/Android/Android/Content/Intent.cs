// Stand-in for android.content.Intent: the activity to start and the extras it carries.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Type Component { get; }

		/// <summary>
		/// packageContext is ignored here, and only the type is kept.
		/// </summary>
		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent PutExtra(string name, Android.Runtime.IJavaObject value)
		{
			extras[name] = value;
			return this;
		}

		public Java.Lang.Object GetParcelableExtra(string name) => extras.GetValueOrDefault(name) as Java.Lang.Object;
		public object GetSerializableExtra(string name) => extras.GetValueOrDefault(name);
	}
}

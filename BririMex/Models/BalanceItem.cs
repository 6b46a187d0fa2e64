using System.Xml.Linq;

namespace BririMex.Models
{
	/// <summary>
	/// One balance from a RESOURCE_BALANCE or BONUS_BALANCE element. Data values are in bytes.
	/// </summary>
	public class BalanceItem : ICloneable<BalanceItem>
	{
		public enum ItemKind
		{
			DataRemaining,
			DataRollover,
			InternationalMins,
			InternationalSms,
			Other
		}

		public BalanceItem(XElement data) : this(data.Element("NAME").Value, data.Element("VALUE").Value)
		{
		}

		private BalanceItem(string name, string value)
		{
			Name = name;
			Value = value;
			string upperName = name.ToUpper();
			IsData = upperName.Contains("DATA");
			if (IsData)
			{
				Kind = upperName.Contains("ROLLOVER") ? ItemKind.DataRollover : ItemKind.DataRemaining;
			}
			else if (upperName.Contains("INTERNATIONAL"))
			{
				Kind = upperName.Contains("SMS") ? ItemKind.InternationalSms : upperName.Contains("MINUTES") ? ItemKind.InternationalMins : ItemKind.Other;
			}
			else
			{
				Kind = ItemKind.Other;
			}
		}

		public string Name { get; private set; }
		public string Value { get; private set; }
		public ItemKind Kind { get; private set; }
		public bool IsData { get; private set; }

		public string DisplayFriendlyName => Name;

		public string DisplayFriendlyValue => OnlyDataAsFriendlyValue;

		/// <summary>
		/// Data sizes read as bytes are shown human readable; other values as they came.
		/// </summary>
		public string OnlyDataAsFriendlyValue => IsData && long.TryParse(Value, out long bytes) ? bytes.HumanReadableByteCount(true) : Value;

		public BalanceItem Clone() => new BalanceItem(Name, Value);
	}
}

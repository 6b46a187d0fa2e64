/*
 * Parses a balance XML element into base credit and lists of resource and bonus items, then
 * arranges those items into two display panels. GetUnBalancedPanelsData sorts items by name into a
 * data side and a minutes/SMS side. GetLengthBalancedPanelsData builds on it by moving trailing
 * rows until the two sides are nearly even. GetAllData instead lists every item by its raw name.
 * LoadAsync fetches the XML over HTTP and runs the parsing constructor, which is the only
 * constructor that creates the item lists.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace BririMex.Models
{
	public class Balance
	{
		private string ServiceExpiry { get; set; }
		public string RealCredit { get; set; }
		public double? RealCreditValue { get; set; }
		public List<BalanceItem> ResourceItems { get; private set; }
		public List<BalanceItem> BonusItems { get; private set; }
		public List<BalanceItem> CreditItems { get; private set; }
		public System.DateTime LastUpdated { get; private set; }

		/// <summary>
		/// Returns the first matching resource item, or null when none matches.
		/// </summary>
		public BalanceItem DataRemainingItem => ResourceItems.FirstOrDefault(item => item.Kind == BalanceItem.ItemKind.DataRemaining);

		public BalanceItem DataRolloverItem => ResourceItems.FirstOrDefault(item => item.Kind == BalanceItem.ItemKind.DataRollover);

		public List<BalanceItem> InternationalItems => ResourceItems.Where(item => item.Kind == BalanceItem.ItemKind.InternationalMins || item.Kind == BalanceItem.ItemKind.InternationalSms).ToList();

		public Balance(XElement xml)
		{
			ResourceItems = new List<BalanceItem>();
			BonusItems = new List<BalanceItem>();
			CreditItems = new List<BalanceItem>();
			// SERVICE_EXPIRY is required; if it is missing, reading Value throws.
			ServiceExpiry = xml.Element("SERVICE_EXPIRY").Value;
			RealCredit = xml.Element("REAL_CREDIT") != null ? xml.Element("REAL_CREDIT").Value : "0.00";

			// Valid text is rewritten to two decimals, so "12.5" becomes "12.50". Unparsable text
			// stays as it is, and RealCreditValue becomes null.
			try
			{
				RealCreditValue = double.Parse(RealCredit, CultureInfo.InvariantCulture);
				RealCredit = $"{RealCreditValue:0.00}";
			}
			catch
			{
				RealCreditValue = null;

			}

			Log.Debug("Base Balance Loaded " + RealCredit + ", " + ServiceExpiry);

			// Only RESOURCE_BALANCE and BONUS_BALANCE children are read here, so CreditItems stays
			// empty after this constructor.
			IEnumerable<XElement> resourceElements = xml.Elements("RESOURCE_BALANCE");
			foreach (XElement resourceElement in resourceElements)
			{
				BalanceItem item = new BalanceItem(resourceElement);
				ResourceItems.Add(item);
				Log.Debug("Balance.ResourceItem added " + item.Name + ", " + item.Value);
			}

			IEnumerable<XElement> bonusElements = xml.Elements("BONUS_BALANCE");
			foreach (XElement bonusElement in bonusElements)
			{
				BalanceItem item = new BalanceItem(bonusElement);
				BonusItems.Add(item);
				Log.Debug("Balance.BonusItem added " + item.Name + ", " + item.Value);
			}

			// LastUpdated records the local time of parsing, not a time taken from the XML.
			LastUpdated = System.DateTime.Now;
		}

		/// <summary>
		/// This constructor leaves the item lists null, so the item properties and panel methods
		/// need an instance built from XML.
		/// </summary>
		public Balance()
		{
			RealCredit = "0";
		}

		public OrderedDictionary<string, string>[] GetLengthBalancedPanelsData()
		{
			OrderedDictionary<string, string>[] panelData = GetUnBalancedPanelsData();
			// The left count gets +1, allowing for one extra row shown on that side. For example,
			// left 5 and right 2 give diff 4, so 2 items move right.
			int diff = (panelData[0].Count + 1) - panelData[1].Count;
			Log.Debug($"Panel Data: Length Diff: {diff} (left {panelData[0].Count + 1}, right {panelData[1].Count})");

			int diffLimit = 1;

			// Moves the last items across until the difference is within 1; each one moved narrows it
			// by 2. A key already present on the other side makes Add throw.
			if (diff > diffLimit)
			{
				// The count moved is diff / 2 in integer division, so diff 3 moves one row and
				// leaves diff 1. ToList copies the chosen rows before the loop changes the
				// dictionary. Moved rows are appended to the end of the other side.
				foreach (KeyValuePair<string, string> item in panelData[0].TakeLast((diff - diffLimit + 1) / 2).ToList())
				{
					panelData[0].Remove(item.Key);
					panelData[1].Add(item.Key, item.Value);
				}
			}
			else if (diff < (diffLimit * -1))
			{
				// Mirror case where the right side is longer. Left 1 (counted as 2) and right 6
				// give diff -4, so (4 - 1 + 1) / 2 = 2 rows move left, leaving 3 and 4.
				foreach (KeyValuePair<string, string> item in panelData[1].TakeLast(((diff * -1) - diffLimit + 1) / 2).ToList())
				{
					panelData[1].Remove(item.Key);
					panelData[0].Add(item.Key, item.Value);
				}
			}

			return panelData;
		}

		public OrderedDictionary<string, string>[] GetUnBalancedPanelsData()
		{
			// The clone list tracks which items are still unplaced. Removing from it leaves the
			// item lists themselves untouched.
			List<BalanceItem> balanceItems = ResourceItems.Concat(BonusItems).Concat(CreditItems).ToList();
			List<BalanceItem> balanceItemsClone = balanceItems.ConvertAll(balanceItem => balanceItem.Clone()).ToList();

			OrderedDictionary<string, string>[] panelDataResults = new OrderedDictionary<string, string>[2];
			OrderedDictionary<string, string> panelDataL = new OrderedDictionary<string, string>();
			foreach (BalanceItem balanceItem in balanceItems)
			{
				// Names are matched case-insensitively. A name containing both "DATA" and "SMS"
				// goes only to the left side, because it is then removed from the unplaced items.
				if (balanceItem.Name.ToUpper().Contains("DATA") || balanceItem.Name.ToUpper().Contains("SUPER PACK"))
				{
					// Rows are keyed by DisplayFriendlyName, so the first item with a given
					// friendly name wins. A later duplicate is skipped and stays among the
					// unplaced items, where the right pass can still take it.
					if (!panelDataL.ContainsKey(balanceItem.DisplayFriendlyName))
					{

						panelDataL.Add(balanceItem.DisplayFriendlyName, balanceItem.DisplayFriendlyValue);
						balanceItemsClone.Remove(balanceItemsClone.FirstOrDefault(bi => bi.DisplayFriendlyName == balanceItem.DisplayFriendlyName));
						Log.Debug($"Adding Left Panel Data: {balanceItem.DisplayFriendlyName}, {balanceItem.DisplayFriendlyValue} (Remaining items: {balanceItemsClone.Count})");
					}
				}
			}

			// The right pass sees only items that the left pass did not place.
			balanceItems = balanceItemsClone.ConvertAll(balanceItem => balanceItem.Clone()).ToList();
			OrderedDictionary<string, string> panelDataR = new OrderedDictionary<string, string>();
			foreach (BalanceItem balanceItem in balanceItems)
			{
				if (balanceItem.Name.ToUpper().Contains("MINUTES") || balanceItem.Name.ToUpper().Contains("SMS"))
				{
					if (!panelDataR.ContainsKey(balanceItem.DisplayFriendlyName))
					{

						panelDataR.Add(balanceItem.DisplayFriendlyName, balanceItem.DisplayFriendlyValue);
						balanceItemsClone.Remove(balanceItemsClone.FirstOrDefault(bi => bi.DisplayFriendlyName == balanceItem.DisplayFriendlyName));
						Log.Debug($"Adding Right Panel Data: {balanceItem.DisplayFriendlyName}, {balanceItem.DisplayFriendlyValue} (Remaining items: {balanceItemsClone.Count})");
					}
				}
			}

			// Items matching neither side are not returned; they are only logged.
			balanceItems = balanceItemsClone.ConvertAll(balanceItem => balanceItem.Clone()).ToList();

			panelDataResults[0] = panelDataL;
			panelDataResults[1] = panelDataR;

			Log.Info($"Number of items remaining in Balance dataset: {balanceItems.Count}");
			foreach (BalanceItem balanceItem in balanceItems)
			{
				Log.Debug("Data not displayed in Service Panel: " + balanceItem.DisplayFriendlyName + ", " + balanceItem.DisplayFriendlyValue);

			}

			return panelDataResults;
		}

		/// <summary>
		/// Keys are raw item names, and a duplicate name keeps its first value.
		/// </summary>
		public OrderedDictionary<string, string> GetAllData()
		{
			OrderedDictionary<string, string> panelData = new OrderedDictionary<string, string>();

			IEnumerable<BalanceItem> balanceItems = ResourceItems.Concat(BonusItems).Concat(CreditItems);
			foreach (BalanceItem balanceItem in balanceItems)
			{
				if (!panelData.ContainsKey(balanceItem.Name))
				{

					panelData.Add(balanceItem.Name, balanceItem.OnlyDataAsFriendlyValue);
				}
			}

			return panelData;
		}

		/// <summary>
		/// Errors from the HTTP call or from parsing propagate to the caller.
		/// </summary>
		public static async Task<Balance> LoadAsync(string serviceNumber, string accountNumber, string password)
		{
			XElement result = await HTTPClient.GetBalanceAsync(serviceNumber, accountNumber, password);
			Balance balance = new Balance(result);
			Log.Info("Balance (Re)Loaded for: " + serviceNumber);
			return balance;
		}
	}
}

/*
 * Models one service parsed from XML: its plan, status, expiry dates, auto top-up setting and
 * optional bolton. From builds the service and then preloads its list of purchasable boltons.
 * Bolton download errors are logged rather than thrown, so a Service is returned either way.
 * Setting Nickname or AutoTopUpType raises ServiceUpdated, and refreshing the bolton list raises
 * AvailableBoltonsRefreshed. Day counts and display dates are derived from the expiry strings on
 * each read. Plan details come from the shared AppData plan list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using WelbeBex.Xplat.UI;

namespace BririMex.Models
{
	public class Service
	{
		private string? nickname;
		private AutoTopupType autoTopUpType;

		public static async Task<Service> From(XElement data)
		{
			Service service = new Service(data);
			await service.PreloadAsync();
			return service;
		}

		public event EventHandler<EventArgs>? AvailableBoltonsRefreshed;
		public event EventHandler<EventArgs>? ServiceUpdated;

		public Service(XElement data)
		{
			// The ID attribute and the SERVICE_NAME, PLAN (with its ID), SERVICE_STARTDATE,
			// SERVICE_STATUS, PREPAID_EXPIRY_DATE and AUTO_TOPUP_TYPE elements are required, and a
			// missing one throws. The nickname, BOLTON and IS_FAMILY_PACK elements are optional.
			ID = data.Attribute("ID").Value;
			ServiceNumber = data.Element("SERVICE_NAME").Value;
			Nickname = data.Element("SERVICE_NICKNAME")?.Value;
			PlanID = data.Element("PLAN").Attribute("ID").Value;
			PlanName = data.Element("PLAN").Value;
			StartDate = data.Element("SERVICE_STARTDATE").Value;
			Status = data.Element("SERVICE_STATUS").Value;
			// The comparison ignores case, so "ACTIVE" also counts as active.
			IsActive = Status?.Equals("Active", StringComparison.OrdinalIgnoreCase) == true;
			PrepaidExpiryDate = data.Element("PREPAID_EXPIRY_DATE").Value;

			try
			{
				// Only the exact year-month-day layout parses. Any other layout leaves
				// PrepaidExpiryDateTime null while the raw string is kept.
				PrepaidExpiryDateTime = DateTime.ParseExact(PrepaidExpiryDate, "yyyy-MM-dd", null);
			}
			catch
			{

				PrepaidExpiryDateTime = null;
			}

			string autoTopUp = data.Element("AUTO_TOPUP_TYPE").Value;
			// A non-numeric value falls back to Unknown. For example, "" gives Unknown and "1"
			// gives OnceOnlyUponExpiry.
			AutoTopUpType = Int32.TryParse(autoTopUp, out int tempAutoTopUpType) ? (AutoTopupType)tempAutoTopUpType : AutoTopupType.Unknown;

			if (data.Element("BOLTON") != null)
			{
				XElement boltonElement = data.Element("BOLTON");
				this.Bolton = new ServiceBolton(boltonElement);
			}

			Log.Verbose($"Service Created ({ID}: {Nickname}), Number: {ServiceNumber}, Plan: ({PlanID}: {PlanName}), StartDate: {StartDate:yyyy-MM-dd}, PrePaidExpDate: {PrepaidExpiryDate:yyyy-MM-dd}, IsActive? {IsActive}, BaseAutoTopUp: {AutoTopUpType}, Days Left: {BasePlanDaysLeft}");

			if (HasBolton)
			{
				Log.Verbose($"\t cont. servc ({ID}: {Nickname}) Has bolton => ({Bolton.Code}: {Bolton.Name}), Start Date: {Bolton.StartDate}, Exp Date: {Bolton.ExpiryDate}, BoltonAutoTopup: {Bolton.AutoTopUpType}, BoltonDaysLeft: {BoltonDaysLeft}, Allow AutoTopup: {(Bolton.AllowAutoTopUp.HasValue ? $"{Bolton.AllowAutoTopUp}" : "null")}");
			}

			// Only the exact value "1" marks a family pack.
			if (data.Element("IS_FAMILY_PACK") != null && data.Element("IS_FAMILY_PACK").Value == "1")
			{
				IsFamilyPack = true;
			}
		}

		public string ID { get; private set; }
		public string ServiceNumber { get; private set; }
		public string Nickname
		{
			get
			{
				// The raw value is stored, and encoded characters are converted on every read.
				return nickname?.ConvertEncodedChars();
			}
			set
			{
				nickname = value;
				ServiceUpdated?.Invoke(this, EventArgs.Empty);
			}
		}
		public string PlanID { get; private set; }
		public string PlanName { get; private set; }

		public string PlanNameFriendly => PlanFromId?.FriendlyName;

		public string PlanFeeFriendly => PlanFromId?.FriendlyFeeName;

		public string StartDate { get; private set; }
		public string Status { get; private set; }

		public AutoTopupType AutoTopUpType
		{
			get
			{
				return autoTopUpType;
			}
			set
			{
				autoTopUpType = value;
				ServiceUpdated?.Invoke(this, EventArgs.Empty);
			}
		}

		public string? BalanceLoadError { get; set; }
		public string PrepaidExpiryDate { get; private set; }
		public DateTime? PrepaidExpiryDateTime { get; private set; }
		public bool IsActive { get; private set; }
		public bool SignedInWithPhoneNumber { get; set; }
		public int? DisplayOrder { get; set; }
		public ServiceBolton? Bolton { get; set; }
		public BoltonList? AvailableBoltons { get; private set; }
		public bool IsFamilyPack { get; private set; }
		/// <summary>
		/// Any bolton object rules out PAYG, even one without a name, whereas HasBolton also
		/// requires a Name.
		/// </summary>
		public bool IsPAYG => Bolton == null;
		public bool HasUnlimitedInternationalStandardCallsSmsMms => Bolton?.HasUnlimitedInternationalStandardCalls ?? false;
		public int BasePlanDaysLeft => DaysLeftFromExpiryString(PrepaidExpiryDate);
		public int BoltonDaysLeft
		{
			get
			{
				if (Bolton != null)
				{
					return DaysLeftFromExpiryString(Bolton.ExpiryDate);
				}
				// -1 means there is no bolton, or no date that can be parsed.
				return -1;
			}
		}

		public string BasePlanExpiryDateFormatted => ExpiryDateFormattedFromExpiryString(PrepaidExpiryDate);

		public string BoltonExpiryDateFormatted
		{
			get
			{
				if (Bolton != null)
				{

					return ExpiryDateFormattedFromExpiryString(Bolton.ExpiryDate);
				}
				return null;
			}
		}

		public bool HasBolton
		{
			get
			{
				if (Bolton != null && Bolton.Name != null)
				{
					return true;
				}
				return false;
			}
		}

		public string BaseValueFromPlanID => PlanFromId?.Fee;

		public double? BaseValueNumberFromPlanID => PlanFromId?.FeeValue;

		public Plan PlanFromId
		{
			get
			{
				if (AppData.Instance != null)
				{
					// Returns null when AppData is not yet available or no plan has this ID. The
					// friendly name, fee and value properties then return null too.
					return AppData.Instance.Plans.FirstOrDefault(plan => plan.ID == this.PlanID);
				}
				return null;
			}
		}

		public Colour PlanColourFromBoltonName
		{
			get
			{
				if (Bolton == null || Bolton.Name == null)
				{
					return BrandColour.PayGo15Blue;
				}

				return Bolton.Colour;
			}
		}

		public Colour Colour
		{
			get
			{
				if (HasBolton)
				{
					return PlanColourFromBoltonName;
				}
				else
				{
					// The colour falls back to the brand blue when no plan matches.
					return PlanFromId?.Colour ?? BrandColour.PayGo15Blue;
				}
			}
		}

		public bool IsExpiredFamilyPack
		{
			get
			{
				if (IsFamilyPack && Bolton == null)
				{
					return true;
				}

				return false;
			}
		}

		public async Task PreloadAsync()
		{
			try
			{
				// The family-plan list is requested for a family-pack bolton and also for a family
				// pack whose bolton has lapsed.
				await GetAvailableBoltonsAsync(Bolton?.Type == BoltonType.FamilyPack || IsExpiredFamilyPack);
			}
			catch (Exception ex)
			{
				Log.Error("Failed downloading boltons during Service model preload.", ex);
			}
		}

		private int DaysLeftFromExpiryString(string expiryDateString)
		{
			if (!String.IsNullOrEmpty(expiryDateString))
			{
				DateTime expDT;
				if (!DateTime.TryParse(expiryDateString, out expDT))
				{
					return -1;
				}
				// TimeSpan.Days truncates toward zero, and the +1 counts the expiry day itself.
				// With a date-only expiry (midnight), noon on the day before gives 12h, so 0 + 1 =
				// 1. Noon on the expiry day gives -12h, which also yields 1, and noon a day later
				// gives -1 + 1 = 0.
				return expDT.Subtract(DateTime.Now).Days + 1;
			}
			return -1;
		}

		private string ExpiryDateFormattedFromExpiryString(string expiryDateString)
		{
			if (!String.IsNullOrEmpty(expiryDateString))
			{
				DateTime expDT;
				if (!DateTime.TryParse(expiryDateString, out expDT))
				{
					return null;
				}
				// This uses the current culture's day and short-month format, with any dots
				// removed.
				return expDT.ToString("d MMM").Replace(".", String.Empty);
			}
			return null;
		}

		public bool HasUnlimitedStandardCallsSmsMms()
		{
			if (!HasBolton)
			{
				return false;
			}

			// HasBolton already guarantees a bolton. Only the value, super and family pack types
			// count as unlimited.
			return Bolton != null && (Bolton.Type == BoltonType.ValuePack || Bolton.Type == BoltonType.SuperPack || Bolton.Type == BoltonType.FamilyPack);
		}

		public async Task GetAvailableBoltonsAsync(bool forFamilyPlan = false)
		{
			// If the fetch throws, the previous list stays and no event is raised.
			AvailableBoltons = await BoltonList.GetAllowedBoltonsAsync(ServiceNumber, forFamilyPlan);
			AvailableBoltonsRefreshed?.Invoke(this, EventArgs.Empty);
		}
	}
}

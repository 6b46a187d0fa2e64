// Stand-in for the payment SDK's Java class com.belvitia.api.GooglePayRequest: the Google Pay settings
// kept as set, written out as Google Pay's payment data request and to a Parcel (its CREATOR reads
// them back).
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Wallet;
using Android.OS;
using Java.Interop;
using Org.Json;

namespace Belvitia.Api
{
	[JavaClass("com/belvitia/api/GooglePayRequest", "android/os/Parcelable")]
	class GooglePayRequest : JavaVMObject
	{
		[JavaMember("CREATOR.Landroid/os/Parcelable$Creator;")]
		static readonly JavaVMObject Creator = new GooglePayRequestCreator();

		// Per payment method type, in the order first given: the method's parameters, its card
		// networks, its auth methods and its tokenization specification.
		const int Parameters = 0, CardNetworks = 1, AuthMethods = 2, Tokenization = 3;
		readonly Dictionary<string, JavaVMObject[]> types = new Dictionary<string, JavaVMObject[]>();

		JavaVMObject transactionInfo, shippingAddressRequirements;
		string environment, googleMerchantId, googleMerchantName, countryCode;
		bool allowPrepaidCards = true, allowCreditCards = true, billingAddressRequired, emailRequired, payPalEnabled, phoneNumberRequired, shippingAddressRequired;
		int billingAddressFormat;

		[JavaMember("getAllowPrepaidCards.()Z")] bool GetAllowPrepaidCards() => allowPrepaidCards;
		[JavaMember("setAllowPrepaidCards.(Z)V")] void SetAllowPrepaidCards(bool value) => allowPrepaidCards = value;
		[JavaMember("getBillingAddressFormat.()I")] int GetBillingAddressFormat() => billingAddressFormat;
		[JavaMember("setBillingAddressFormat.(I)V")] void SetBillingAddressFormat(int value) => billingAddressFormat = value;
		[JavaMember("isBillingAddressRequired.()Z")] bool IsBillingAddressRequired() => billingAddressRequired;
		[JavaMember("setBillingAddressRequired.(Z)V")] void SetBillingAddressRequired(bool value) => billingAddressRequired = value;
		[JavaMember("getCountryCode.()Ljava/lang/String;")] string GetCountryCode() => countryCode;
		[JavaMember("setCountryCode.(Ljava/lang/String;)V")] void SetCountryCode(string value) => countryCode = value;
		[JavaMember("isEmailRequired.()Z")] bool IsEmailRequired() => emailRequired;
		[JavaMember("setEmailRequired.(Z)V")] void SetEmailRequired(bool value) => emailRequired = value;
		[JavaMember("getEnvironment.()Ljava/lang/String;")] string GetEnvironment() => environment;
		[JavaMember("setEnvironment.(Ljava/lang/String;)V")] void SetEnvironment(string value) => environment = value;
		[JavaMember("getGoogleMerchantId.()Ljava/lang/String;")] string GetGoogleMerchantId() => googleMerchantId;
		[JavaMember("setGoogleMerchantId.(Ljava/lang/String;)V")] void SetGoogleMerchantId(string value) => googleMerchantId = value;
		[JavaMember("getGoogleMerchantName.()Ljava/lang/String;")] string GetGoogleMerchantName() => googleMerchantName;
		[JavaMember("setGoogleMerchantName.(Ljava/lang/String;)V")] void SetGoogleMerchantName(string value) => googleMerchantName = value;
		[JavaMember("isCreditCardsAllowed.()Z")] bool IsCreditCardsAllowed() => allowCreditCards;
		[JavaMember("setAllowCreditCards.(Z)V")] void SetAllowCreditCards(bool value) => allowCreditCards = value;
		[JavaMember("isPayPalEnabled.()Z")] bool IsPayPalEnabled() => payPalEnabled;
		[JavaMember("setPayPalEnabled.(Z)V")] void SetPayPalEnabled(bool value) => payPalEnabled = value;
		[JavaMember("isPhoneNumberRequired.()Z")] bool IsPhoneNumberRequired() => phoneNumberRequired;
		[JavaMember("setPhoneNumberRequired.(Z)V")] void SetPhoneNumberRequired(bool value) => phoneNumberRequired = value;
		[JavaMember("isShippingAddressRequired.()Z")] bool IsShippingAddressRequired() => shippingAddressRequired;
		[JavaMember("setShippingAddressRequired.(Z)V")] void SetShippingAddressRequired(bool value) => shippingAddressRequired = value;
		[JavaMember("getShippingAddressRequirements.()Lcom/google/android/gms/wallet/ShippingAddressRequirements;")] JavaVMObject GetShippingAddressRequirements() => shippingAddressRequirements;
		[JavaMember("setShippingAddressRequirements.(Lcom/google/android/gms/wallet/ShippingAddressRequirements;)V")] void SetShippingAddressRequirements(JavaVMObject value) => shippingAddressRequirements = value;
		[JavaMember("getTransactionInfo.()Lcom/google/android/gms/wallet/TransactionInfo;")] JavaVMObject GetTransactionInfo() => transactionInfo;
		[JavaMember("setTransactionInfo.(Lcom/google/android/gms/wallet/TransactionInfo;)V")] void SetTransactionInfo(JavaVMObject value) => transactionInfo = value;
		[JavaMember("describeContents.()I")] int DescribeContents() => 0;

		[JavaMember("billingAddressFormatToString.()Ljava/lang/String;")]
		string BillingAddressFormatToString() => billingAddressFormat == 1 ? "FULL" : "MIN";

		JavaVMObject Get(string type, int slot) => types.GetValueOrDefault(type)?[slot];

		void Set(string type, int slot, JavaVMObject value)
		{
			if (!types.TryGetValue(type, out var slots))
				types.Add(type, slots = new JavaVMObject[4]);
			slots[slot] = value;
		}

		[JavaMember("getAllowedPaymentMethod.(Ljava/lang/String;)Lorg/json/JSONObject;")] JavaVMObject GetAllowedPaymentMethod(string type) => Get(type, Parameters);
		[JavaMember("setAllowedPaymentMethod.(Ljava/lang/String;Lorg/json/JSONObject;)V")] void SetAllowedPaymentMethod(string type, JavaVMObject value) => Set(type, Parameters, value);
		[JavaMember("getAllowedCardNetworksForType.(Ljava/lang/String;)Lorg/json/JSONArray;")] JavaVMObject GetAllowedCardNetworksForType(string type) => Get(type, CardNetworks);
		[JavaMember("setAllowedCardNetworks.(Ljava/lang/String;Lorg/json/JSONArray;)V")] void SetAllowedCardNetworks(string type, JavaVMObject value) => Set(type, CardNetworks, value);
		[JavaMember("getAllowedAuthMethodsForType.(Ljava/lang/String;)Lorg/json/JSONArray;")] JavaVMObject GetAllowedAuthMethodsForType(string type) => Get(type, AuthMethods);
		[JavaMember("setAllowedAuthMethods.(Ljava/lang/String;Lorg/json/JSONArray;)V")] void SetAllowedAuthMethods(string type, JavaVMObject value) => Set(type, AuthMethods, value);
		[JavaMember("getTokenizationSpecificationForType.(Ljava/lang/String;)Lorg/json/JSONObject;")] JavaVMObject GetTokenizationSpecificationForType(string type) => Get(type, Tokenization);
		[JavaMember("setTokenizationSpecificationForType.(Ljava/lang/String;Lorg/json/JSONObject;)V")] void SetTokenizationSpecificationForType(string type, JavaVMObject value) => Set(type, Tokenization, value);

		/// <summary>
		/// Google Pay's payment data request: the allowed payment methods per type (cards only when
		/// credit cards are allowed), the transaction, the fields asked for and the merchant.
		/// </summary>
		[JavaMember("toJson.()Ljava/lang/String;")]
		string ToJson()
		{
			var methods = new JSONArray();
			foreach (var (type, slots) in types)
			{
				if (type == "CARD" && !allowCreditCards)
					continue;
				var parameters = new JSONObject(slots[Parameters]?.Peer.ToString() ?? "{}");
				if (slots[CardNetworks] != null)
					parameters.Put("allowedCardNetworks", (JSONArray)slots[CardNetworks].Peer);
				if (slots[AuthMethods] != null)
					parameters.Put("allowedAuthMethods", (JSONArray)slots[AuthMethods].Peer);
				if (type == "CARD")
				{
					parameters.Put("allowPrepaidCards", allowPrepaidCards).Put("billingAddressRequired", billingAddressRequired);
					if (billingAddressRequired)
						parameters.Put("billingAddressParameters", new JSONObject().Put("format", BillingAddressFormatToString()).Put("phoneNumberRequired", phoneNumberRequired));
				}
				var method = new JSONObject().Put("type", type).Put("parameters", parameters);
				if (slots[Tokenization] != null)
					method.Put("tokenizationSpecification", (JSONObject)slots[Tokenization].Peer);
				methods.Put(method);
			}
			var json = new JSONObject().Put("apiVersion", 2).Put("apiVersionMinor", 0).Put("allowedPaymentMethods", methods)
				.Put("emailRequired", emailRequired).Put("shippingAddressRequired", shippingAddressRequired);
			if (transactionInfo?.Peer is TransactionInfo info)
			{
				var transaction = new JSONObject().Put("totalPriceStatus", info.TotalPriceStatus switch { 3 => "FINAL", 2 => "ESTIMATED", _ => "NOT_CURRENTLY_KNOWN" })
					.Put("totalPrice", info.TotalPrice).Put("currencyCode", info.CurrencyCode);
				json.Put("transactionInfo", countryCode == null ? transaction : transaction.Put("countryCode", countryCode));
			}
			if (shippingAddressRequired && shippingAddressRequirements?.Peer is ShippingAddressRequirements shipping)
			{
				var countries = new JSONArray();
				foreach (var code in shipping.AllowedCountryCodes)
					countries.Put(code);
				json.Put("shippingAddressParameters", new JSONObject().Put("allowedCountryCodes", countries).Put("phoneNumberRequired", phoneNumberRequired));
			}
			var merchant = new JSONObject();
			if (googleMerchantId != null)
				merchant.Put("merchantId", googleMerchantId);
			if (googleMerchantName != null)
				merchant.Put("merchantName", googleMerchantName);
			return json.Put("merchantInfo", merchant).ToString();
		}

		[JavaMember("writeToParcel.(Landroid/os/Parcel;I)V")]
		void WriteToParcel(JavaVMObject dest, int flags)
		{
			var parcel = (Parcel)dest.Peer;
			var info = transactionInfo?.Peer as TransactionInfo;
			parcel.WriteInt(info == null ? 0 : 1);
			if (info != null)
			{
				parcel.WriteString(info.TotalPrice);
				parcel.WriteInt(info.TotalPriceStatus);
				parcel.WriteString(info.CurrencyCode);
			}
			var codes = (shippingAddressRequirements?.Peer as ShippingAddressRequirements)?.AllowedCountryCodes;
			parcel.WriteInt(codes?.Count ?? -1);
			foreach (var code in codes ?? new List<string>())
				parcel.WriteString(code);
			foreach (var text in new[] { environment, googleMerchantId, googleMerchantName, countryCode })
				parcel.WriteString(text);
			foreach (var flag in new[] { allowPrepaidCards, allowCreditCards, billingAddressRequired, emailRequired, payPalEnabled, phoneNumberRequired, shippingAddressRequired })
				parcel.WriteInt(flag ? 1 : 0);
			parcel.WriteInt(billingAddressFormat);
			parcel.WriteInt(types.Count);
			foreach (var (type, slots) in types)
			{
				parcel.WriteString(type);
				foreach (var json in slots)
					parcel.WriteString(json?.Peer.ToString());
			}
		}

		internal static GooglePayRequest ReadFromParcel(Parcel parcel)
		{
			var request = new GooglePayRequest();
			if (parcel.ReadInt() == 1)
				request.transactionInfo = JavaVM.ObjectOf(TransactionInfo.NewBuilder().SetTotalPrice(parcel.ReadString()).SetTotalPriceStatus(parcel.ReadInt()).SetCurrencyCode(parcel.ReadString()).Build());
			int count = parcel.ReadInt();
			if (count >= 0)
			{
				var builder = ShippingAddressRequirements.NewBuilder();
				for (int i = 0; i < count; i++)
					builder.AddAllowedCountryCode(parcel.ReadString());
				request.shippingAddressRequirements = JavaVM.ObjectOf(builder.Build());
			}
			request.environment = parcel.ReadString();
			request.googleMerchantId = parcel.ReadString();
			request.googleMerchantName = parcel.ReadString();
			request.countryCode = parcel.ReadString();
			var flags = Enumerable.Range(0, 7).Select(_ => parcel.ReadInt() == 1).ToArray();
			(request.allowPrepaidCards, request.allowCreditCards, request.billingAddressRequired, request.emailRequired, request.payPalEnabled, request.phoneNumberRequired, request.shippingAddressRequired) =
				(flags[0], flags[1], flags[2], flags[3], flags[4], flags[5], flags[6]);
			request.billingAddressFormat = parcel.ReadInt();
			for (int types = parcel.ReadInt(); types > 0; types--)
			{
				var type = parcel.ReadString();
				for (int slot = 0; slot < 4; slot++)
					if (parcel.ReadString() is { } json)
						request.Set(type, slot, JavaVM.ObjectOf(slot is CardNetworks or AuthMethods ? new JSONArray(json) : new JSONObject(json)));
			}
			return request;
		}
	}

	/// <summary>
	/// Only createFromParcel is mapped here, though Android's Parcelable.Creator interface also
	/// declares newArray.
	/// </summary>
	[JavaClass("com/belvitia/api/GooglePayRequest$1", "android/os/Parcelable$Creator")]
	class GooglePayRequestCreator : JavaVMObject
	{
		[JavaMember("createFromParcel.(Landroid/os/Parcel;)Ljava/lang/Object;")]
		JavaVMObject CreateFromParcel(JavaVMObject source) => GooglePayRequest.ReadFromParcel((Parcel)source.Peer);
	}
}

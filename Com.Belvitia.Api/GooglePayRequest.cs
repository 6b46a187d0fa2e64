/*
 * Wraps a Java payment-request object so managed code can read and set its Google Pay options,
 * look up and set per-payment-method JSON settings, serialize it to JSON and write it to a parcel.
 * Each managed member calls the Java method named by its JNI name-and-signature string, and all of
 * them go through the shared _members table. Calls also run the other way. Each Register attribute
 * names a handler method that lazily builds and caches a delegate to an n_ callback, and Java
 * invokes that callback. The callback finds the managed peer through FromNative and forwards to
 * the virtual member, so managed overrides also answer calls made from Java. Small private helpers
 * hold the argument marshalling and local-reference cleanup that the members share.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

/// <summary>
/// Contains the parameters required to make a Google Pay payment request.
/// </summary>
[Register ("com/belvitia/api/GooglePayRequest", DoNotGenerateAcw = true)]
public partial class GooglePayRequest : Java.Lang.Object, Android.OS.IParcelable
{
    /// <summary>
    /// Peer-member table for the named Java class; every Java call in this class, and the CREATOR
    /// read in the other part of the class, goes through it, so the class name must match the Java
    /// class exactly.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/GooglePayRequest", typeof (GooglePayRequest));

    /// <summary>
    /// Cached callback delegates, one per Java method that can call into managed code; each starts
    /// null, is filled on first request by its Get...Handler method and is then reused.
    /// </summary>
    static Delegate cb_getAllowPrepaidCards;
    static Delegate cb_setAllowPrepaidCards_Z;
    static Delegate cb_getBillingAddressFormat;
    static Delegate cb_setBillingAddressFormat_I;
    static Delegate cb_isBillingAddressRequired;
    static Delegate cb_setBillingAddressRequired_Z;
    static Delegate cb_getCountryCode;
    static Delegate cb_setCountryCode_Ljava_lang_String_;
    static Delegate cb_isEmailRequired;
    static Delegate cb_setEmailRequired_Z;
    static Delegate cb_getEnvironment;
    static Delegate cb_setEnvironment_Ljava_lang_String_;
    static Delegate cb_getGoogleMerchantId;
    static Delegate cb_setGoogleMerchantId_Ljava_lang_String_;
    static Delegate cb_getGoogleMerchantName;
    static Delegate cb_setGoogleMerchantName_Ljava_lang_String_;
    /// <summary>
    /// Getter-only slot: unlike the other flags, the credit-card setting has no paired
    /// property-setter delegate, and its write path is cb_setAllowCreditCards_Z.
    /// </summary>
    static Delegate cb_isCreditCardsAllowed;
    static Delegate cb_isPayPalEnabled;
    static Delegate cb_setPayPalEnabled_Z;
    static Delegate cb_isPhoneNumberRequired;
    static Delegate cb_setPhoneNumberRequired_Z;
    static Delegate cb_isShippingAddressRequired;
    static Delegate cb_setShippingAddressRequired_Z;
    static Delegate cb_getShippingAddressRequirements;
    static Delegate cb_setShippingAddressRequirements_Lcom_google_android_gms_wallet_ShippingAddressRequirements_;
    static Delegate cb_getTransactionInfo;
    static Delegate cb_setTransactionInfo_Lcom_google_android_gms_wallet_TransactionInfo_;
    static Delegate cb_billingAddressFormatToString;
    static Delegate cb_describeContents;
    static Delegate cb_getAllowedAuthMethodsForType_Ljava_lang_String_;
    static Delegate cb_getAllowedCardNetworksForType_Ljava_lang_String_;
    static Delegate cb_getAllowedPaymentMethod_Ljava_lang_String_;
    static Delegate cb_getTokenizationSpecificationForType_Ljava_lang_String_;
    /// <summary>
    /// Setter delegate for the credit-card flag, kept apart from cb_isCreditCardsAllowed because
    /// the write is a method, not a property setter.
    /// </summary>
    static Delegate cb_setAllowCreditCards_Z;
    static Delegate cb_setAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_;
    static Delegate cb_setAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_;
    static Delegate cb_setAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_;
    static Delegate cb_setTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_;
    static Delegate cb_toJson;
    static Delegate cb_writeToParcel_Landroid_os_Parcel_I;

    /// <summary>
    /// Raw JNI handle of the Java class, read from the peer table on each access rather than stored
    /// in a field.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Gives the base class the shared peer table; hidden from the debugger and editor because it
    /// carries binding state, not payment data.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Java class for this binding level, taken from the same peer table; together with
    /// ThresholdType it identifies this level to the base class.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Managed type registered with the peer table, paired with ThresholdClass.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Used when a managed wrapper is made for an existing Java object; transfer tells whether this
    /// wrapper takes over the given reference or leaves it with the caller.
    /// </summary>
    protected GooglePayRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    /// <summary>
    /// Creates a new Java object through its no-argument constructor, unless a handle is already
    /// set.
    /// </summary>
    [Register (".ctor", "()V", "")]
    public unsafe GooglePayRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // JNI signature of a constructor that takes no arguments and returns void; the same string
        // must be given to both the start and the finish call.
        const string constructorSignature = "()V";

        // A nonzero handle means this peer was already bound to a Java object during base
        // construction, so creating a second Java instance must be skipped.
        if (Handle != IntPtr.Zero)
            return;

        // Passes the runtime type rather than the declared class, so a managed subclass is taken
        // into account when the Java instance is created.
        JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (constructorSignature, GetType (), null);
        // TransferLocalRef lets the peer take ownership of the new local reference, so nothing in
        // this constructor deletes it.
        SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
        // Completes construction; it comes after SetHandle so that it acts on the handle just
        // bound.
        _members.InstanceMethods.FinishCreateInstance (constructorSignature, this, null);
    }

    /// <summary>
    /// Resolves the managed peer for the Java object a callback was invoked on; DoNotTransfer,
    /// because that reference belongs to the JNI caller and is valid only for the call.
    /// </summary>
    static GooglePayRequest FromNative (IntPtr jnienv, IntPtr native__this)
    {
        return GetObject<GooglePayRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    }

    /// <summary>
    /// Shared body for every one-argument boolean setter: it packs the value into a single JNI
    /// argument and calls the named void method.
    /// </summary>
    unsafe void InvokeBooleanSetter (string method, bool value)
    {
        // Stack buffer sized to the one argument; it only has to live for this call.
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        args [0] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeVirtualVoidMethod (method, this, args);
    }

    /// <summary>
    /// Shared body for string getters: it calls a no-argument method that returns a Java string,
    /// and TransferLocalRef lets GetString free the local reference after copying the text.
    /// </summary>
    unsafe string InvokeStringGetter (string method)
    {
        JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, null);
        return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Shared body for string setters: it makes a Java string from value, passes it, then deletes
    /// that local reference.
    /// </summary>
    unsafe void InvokeStringSetter (string method, string value)
    {
        IntPtr nativeValue = JNIEnv.NewString (value);
        try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (nativeValue);
            _members.InstanceMethods.InvokeVirtualVoidMethod (method, this, args);
        } finally {
            // Runs even when the Java call throws, so repeated setter calls do not pile up local
            // references.
            JNIEnv.DeleteLocalRef (nativeValue);
        }
    }

    /// <summary>
    /// Shared body for object setters; a null value reaches Java as a null reference.
    /// </summary>
    unsafe void InvokeObjectSetter (string method, Java.Lang.Object value)
    {
        try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (method, this, args);
        } finally {
            // Keeps value reachable until the Java call returns, so its handle stays valid while
            // Java reads it.
            GC.KeepAlive (value);
        }
    }

    /// <summary>
    /// Shared body for the per-type lookups; the constraint lets GetObject wrap the result as any
    /// Java-object type, JSONArray or JSONObject in this class.
    /// </summary>
    unsafe T InvokeTypeLookup<T> (string method, string type) where T : class, IJavaObject
    {
        IntPtr nativeType = JNIEnv.NewString (type);
        try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (nativeType);
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod (method, this, args);
            // The wrapper takes over the returned local reference; a null Java result gives null.
            return GetObject<T> (result.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
            // Only the type string is deleted here, because the result reference already belongs
            // to the wrapper.
            JNIEnv.DeleteLocalRef (nativeType);
        }
    }

    /// <summary>
    /// Shared body for the two-argument setters: a payment method type string, then a JSON value,
    /// in the order of the Java signatures that start with String.
    /// </summary>
    unsafe void InvokeTypeSetter (string method, string paymentMethodType, Java.Lang.Object value)
    {
        IntPtr nativeType = JNIEnv.NewString (paymentMethodType);
        try {
            // Two slots, matching the two parameters in each signature passed in, such as
            // (Ljava/lang/String;Lorg/json/JSONArray;)V.
            JniArgumentValue* args = stackalloc JniArgumentValue [2];
            args [0] = new JniArgumentValue (nativeType);
            args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod (method, this, args);
        } finally {
            // Frees the type string and keeps the JSON value reachable, whether or not the call
            // throws.
            JNIEnv.DeleteLocalRef (nativeType);
            GC.KeepAlive (value);
        }
    }

    /// <summary>
    /// Returns the delegate named in the getter's Register attribute; ??= builds it on first use
    /// and returns the cached one afterwards.
    /// </summary>
    static Delegate GetGetAllowPrepaidCardsHandler ()
    {
        return cb_getAllowPrepaidCards ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetAllowPrepaidCards);
    }

    /// <summary>
    /// Called from Java: it finds the managed peer and reads the property, so an override of
    /// AllowPrepaidCards in a subclass is what Java sees.
    /// </summary>
    static bool n_GetAllowPrepaidCards (IntPtr jnienv, IntPtr native__this)
    {
        return FromNative (jnienv, native__this).AllowPrepaidCards;
    }

    static Delegate GetSetAllowPrepaidCards_ZHandler ()
    {
        // The delegate type in the cast must fit n_SetAllowPrepaidCards_Z's parameters and return
        // type, or the conversion will not compile.
        return cb_setAllowPrepaidCards_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowPrepaidCards_Z);
    }

    static void n_SetAllowPrepaidCards_Z (IntPtr jnienv, IntPtr native__this, bool allowPrepaidCards)
    {
        FromNative (jnienv, native__this).AllowPrepaidCards = allowPrepaidCards;
    }

    /// <summary>
    /// Whether prepaid cards are allowed.
    /// </summary>
    public virtual unsafe bool AllowPrepaidCards {
        // The JNI name string is the method name, a dot, then its signature: ()Z means no
        // arguments and a boolean result.
        [Register ("getAllowPrepaidCards", "()Z", "GetGetAllowPrepaidCardsHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAllowPrepaidCards.()Z", this, null);
        // (Z)V means one boolean argument and no result, the shape InvokeBooleanSetter expects.
        [Register ("setAllowPrepaidCards", "(Z)V", "GetSetAllowPrepaidCards_ZHandler")]
        set => InvokeBooleanSetter ("setAllowPrepaidCards.(Z)V", value);
    }

    static Delegate GetGetBillingAddressFormatHandler ()
    {
        return cb_getBillingAddressFormat ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBillingAddressFormat);
    }

    /// <summary>
    /// Returns the int straight to Java; primitives need no reference handling.
    /// </summary>
    static int n_GetBillingAddressFormat (IntPtr jnienv, IntPtr native__this)
    {
        return FromNative (jnienv, native__this).BillingAddressFormat;
    }

    static Delegate GetSetBillingAddressFormat_IHandler ()
    {
        // Int-taking callback, so it uses a delegate type different from the boolean setters' one.
        return cb_setBillingAddressFormat_I ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBillingAddressFormat_I);
    }

    static void n_SetBillingAddressFormat_I (IntPtr jnienv, IntPtr native__this, int billingAddressFormat)
    {
        FromNative (jnienv, native__this).BillingAddressFormat = billingAddressFormat;
    }

    /// <summary>
    /// The format of the billing address that will be returned.
    /// </summary>
    public virtual unsafe int BillingAddressFormat {
        [Register ("getBillingAddressFormat", "()I", "GetGetBillingAddressFormatHandler")]
        get => _members.InstanceMethods.InvokeVirtualInt32Method ("getBillingAddressFormat.()I", this, null);
        [Register ("setBillingAddressFormat", "(I)V", "GetSetBillingAddressFormat_IHandler")]
        set {
            // This is the class's only int setter, so its marshalling is written inline rather
            // than through a helper.
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setBillingAddressFormat.(I)V", this, args);
        }
    }

    static Delegate GetIsBillingAddressRequiredHandler ()
    {
        return cb_isBillingAddressRequired ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsBillingAddressRequired);
    }

    /// <summary>
    /// Java's isBillingAddressRequired maps to the BillingAddressRequired property; the callback
    /// name keeps the Java form.
    /// </summary>
    static bool n_IsBillingAddressRequired (IntPtr jnienv, IntPtr native__this)
    {
        return FromNative (jnienv, native__this).BillingAddressRequired;
    }

    static Delegate GetSetBillingAddressRequired_ZHandler ()
    {
        return cb_setBillingAddressRequired_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetBillingAddressRequired_Z);
    }

    static void n_SetBillingAddressRequired_Z (IntPtr jnienv, IntPtr native__this, bool billingAddressRequired)
    {
        FromNative (jnienv, native__this).BillingAddressRequired = billingAddressRequired;
    }

    /// <summary>
    /// Whether Google Pay returns a billing address.
    /// </summary>
    public virtual unsafe bool BillingAddressRequired {
        [Register ("isBillingAddressRequired", "()Z", "GetIsBillingAddressRequiredHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBillingAddressRequired.()Z", this, null);
        [Register ("setBillingAddressRequired", "(Z)V", "GetSetBillingAddressRequired_ZHandler")]
        set => InvokeBooleanSetter ("setBillingAddressRequired.(Z)V", value);
    }

    static Delegate GetGetCountryCodeHandler ()
    {
        return cb_getCountryCode ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCountryCode);
    }

    static IntPtr n_GetCountryCode (IntPtr jnienv, IntPtr native__this)
    {
        // NewString makes a new local reference from the managed string; Java receives it as the
        // return value, so it is not deleted here.
        return JNIEnv.NewString (FromNative (jnienv, native__this).CountryCode);
    }

    static Delegate GetSetCountryCode_Ljava_lang_String_Handler ()
    {
        return cb_setCountryCode_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCountryCode_Ljava_lang_String_);
    }

    static void n_SetCountryCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_countryCode)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        // DoNotTransfer copies the text while leaving the argument reference owned by the JNI
        // caller.
        string countryCode = JNIEnv.GetString (native_countryCode, JniHandleOwnership.DoNotTransfer);
        request.CountryCode = countryCode;
    }

    /// <summary>
    /// The country code.
    /// </summary>
    public virtual unsafe string CountryCode {
        // ()Ljava/lang/String; means no arguments and a java.lang.String result; the L...; form
        // names a class.
        [Register ("getCountryCode", "()Ljava/lang/String;", "GetGetCountryCodeHandler")]
        get => InvokeStringGetter ("getCountryCode.()Ljava/lang/String;");
        // (Ljava/lang/String;)V takes one string and returns nothing, the shape InvokeStringSetter
        // expects.
        [Register ("setCountryCode", "(Ljava/lang/String;)V", "GetSetCountryCode_Ljava_lang_String_Handler")]
        set => InvokeStringSetter ("setCountryCode.(Ljava/lang/String;)V", value);
    }

    static Delegate GetIsEmailRequiredHandler ()
    {
        return cb_isEmailRequired ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEmailRequired);
    }

    static bool n_IsEmailRequired (IntPtr jnienv, IntPtr native__this)
    {
        return FromNative (jnienv, native__this).EmailRequired;
    }

    static Delegate GetSetEmailRequired_ZHandler ()
    {
        return cb_setEmailRequired_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEmailRequired_Z);
    }

    static void n_SetEmailRequired_Z (IntPtr jnienv, IntPtr native__this, bool emailRequired)
    {
        FromNative (jnienv, native__this).EmailRequired = emailRequired;
    }

    /// <summary>
    /// Whether the user's email is required.
    /// </summary>
    public virtual unsafe bool EmailRequired {
        [Register ("isEmailRequired", "()Z", "GetIsEmailRequiredHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isEmailRequired.()Z", this, null);
        [Register ("setEmailRequired", "(Z)V", "GetSetEmailRequired_ZHandler")]
        set => InvokeBooleanSetter ("setEmailRequired.(Z)V", value);
    }

    static Delegate GetGetEnvironmentHandler ()
    {
        return cb_getEnvironment ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEnvironment);
    }

    static IntPtr n_GetEnvironment (IntPtr jnienv, IntPtr native__this)
    {
        // Same string-return path as n_GetCountryCode: the managed value becomes a new Java string
        // for the caller.
        return JNIEnv.NewString (FromNative (jnienv, native__this).Environment);
    }

    static Delegate GetSetEnvironment_Ljava_lang_String_Handler ()
    {
        return cb_setEnvironment_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEnvironment_Ljava_lang_String_);
    }

    static void n_SetEnvironment_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_environment)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        // Converted before the property is set, so an overriding setter receives a managed string,
        // not a raw handle.
        string environment = JNIEnv.GetString (native_environment, JniHandleOwnership.DoNotTransfer);
        request.Environment = environment;
    }

    /// <summary>
    /// The Google Pay environment to use.
    /// </summary>
    public virtual unsafe string Environment {
        [Register ("getEnvironment", "()Ljava/lang/String;", "GetGetEnvironmentHandler")]
        get => InvokeStringGetter ("getEnvironment.()Ljava/lang/String;");
        [Register ("setEnvironment", "(Ljava/lang/String;)V", "GetSetEnvironment_Ljava_lang_String_Handler")]
        set => InvokeStringSetter ("setEnvironment.(Ljava/lang/String;)V", value);
    }

    /// <summary>
    /// Marked obsolete like the property it serves, so referring to that property here raises no
    /// obsolete warning.
    /// </summary>
    [Obsolete]
    static Delegate GetGetGoogleMerchantIdHandler ()
    {
        return cb_getGoogleMerchantId ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGoogleMerchantId);
    }

    [Obsolete]
    static IntPtr n_GetGoogleMerchantId (IntPtr jnienv, IntPtr native__this)
    {
        // A deprecated property is still reachable from Java through this callback.
        return JNIEnv.NewString (FromNative (jnienv, native__this).GoogleMerchantId);
    }

    [Obsolete]
    static Delegate GetSetGoogleMerchantId_Ljava_lang_String_Handler ()
    {
        return cb_setGoogleMerchantId_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGoogleMerchantId_Ljava_lang_String_);
    }

    [Obsolete]
    static void n_SetGoogleMerchantId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantId)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer);
        // Forwards to the obsolete property; a managed override of GoogleMerchantId still receives
        // writes made from Java.
        request.GoogleMerchantId = merchantId;
    }

    /// <summary>
    /// The Google merchant id.
    /// </summary>
    [Obsolete ("deprecated")]
    public virtual unsafe string GoogleMerchantId {
        [Register ("getGoogleMerchantId", "()Ljava/lang/String;", "GetGetGoogleMerchantIdHandler")]
        get => InvokeStringGetter ("getGoogleMerchantId.()Ljava/lang/String;");
        [Register ("setGoogleMerchantId", "(Ljava/lang/String;)V", "GetSetGoogleMerchantId_Ljava_lang_String_Handler")]
        set => InvokeStringSetter ("setGoogleMerchantId.(Ljava/lang/String;)V", value);
    }

    static Delegate GetGetGoogleMerchantNameHandler ()
    {
        return cb_getGoogleMerchantName ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGoogleMerchantName);
    }

    static IntPtr n_GetGoogleMerchantName (IntPtr jnienv, IntPtr native__this)
    {
        // Same string-return path as the other string getters.
        return JNIEnv.NewString (FromNative (jnienv, native__this).GoogleMerchantName);
    }

    static Delegate GetSetGoogleMerchantName_Ljava_lang_String_Handler ()
    {
        return cb_setGoogleMerchantName_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetGoogleMerchantName_Ljava_lang_String_);
    }

    static void n_SetGoogleMerchantName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_merchantName)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string merchantName = JNIEnv.GetString (native_merchantName, JniHandleOwnership.DoNotTransfer);
        request.GoogleMerchantName = merchantName;
    }

    /// <summary>
    /// The merchant name registered with Google Pay.
    /// </summary>
    public virtual unsafe string GoogleMerchantName {
        [Register ("getGoogleMerchantName", "()Ljava/lang/String;", "GetGetGoogleMerchantNameHandler")]
        get => InvokeStringGetter ("getGoogleMerchantName.()Ljava/lang/String;");
        [Register ("setGoogleMerchantName", "(Ljava/lang/String;)V", "GetSetGoogleMerchantName_Ljava_lang_String_Handler")]
        set => InvokeStringSetter ("setGoogleMerchantName.(Ljava/lang/String;)V", value);
    }

    static Delegate GetIsCreditCardsAllowedHandler ()
    {
        return cb_isCreditCardsAllowed ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCreditCardsAllowed);
    }

    static bool n_IsCreditCardsAllowed (IntPtr jnienv, IntPtr native__this)
    {
        // Reads through the peer, so Java sees a managed override of the read-only property.
        return FromNative (jnienv, native__this).IsCreditCardsAllowed;
    }

    /// <summary>
    /// Whether Google Pay returns card information.
    /// </summary>
    public virtual unsafe bool IsCreditCardsAllowed {
        // Read-only here: the only credit-card write in this class is SetAllowCreditCards.
        [Register ("isCreditCardsAllowed", "()Z", "GetIsCreditCardsAllowedHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isCreditCardsAllowed.()Z", this, null);
    }

    static Delegate GetIsPayPalEnabledHandler ()
    {
        return cb_isPayPalEnabled ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPayPalEnabled);
    }

    static bool n_IsPayPalEnabled (IntPtr jnienv, IntPtr native__this)
    {
        return FromNative (jnienv, native__this).PayPalEnabled;
    }

    static Delegate GetSetPayPalEnabled_ZHandler ()
    {
        return cb_setPayPalEnabled_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPayPalEnabled_Z);
    }

    static void n_SetPayPalEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enablePayPal)
    {
        // The boolean arrives already as a managed bool and is assigned directly.
        FromNative (jnienv, native__this).PayPalEnabled = enablePayPal;
    }

    /// <summary>
    /// Whether the PayPal payment method is enabled for the Google Pay request.
    /// </summary>
    public virtual unsafe bool PayPalEnabled {
        [Register ("isPayPalEnabled", "()Z", "GetIsPayPalEnabledHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPayPalEnabled.()Z", this, null);
        [Register ("setPayPalEnabled", "(Z)V", "GetSetPayPalEnabled_ZHandler")]
        set => InvokeBooleanSetter ("setPayPalEnabled.(Z)V", value);
    }

    static Delegate GetIsPhoneNumberRequiredHandler ()
    {
        return cb_isPhoneNumberRequired ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPhoneNumberRequired);
    }

    static bool n_IsPhoneNumberRequired (IntPtr jnienv, IntPtr native__this)
    {
        // Same getter-callback pattern: resolve the peer, then read the virtual property.
        return FromNative (jnienv, native__this).PhoneNumberRequired;
    }

    static Delegate GetSetPhoneNumberRequired_ZHandler ()
    {
        return cb_setPhoneNumberRequired_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetPhoneNumberRequired_Z);
    }

    static void n_SetPhoneNumberRequired_Z (IntPtr jnienv, IntPtr native__this, bool phoneNumberRequired)
    {
        FromNative (jnienv, native__this).PhoneNumberRequired = phoneNumberRequired;
    }

    /// <summary>
    /// Whether Google Pay returns a phone number.
    /// </summary>
    public virtual unsafe bool PhoneNumberRequired {
        [Register ("isPhoneNumberRequired", "()Z", "GetIsPhoneNumberRequiredHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPhoneNumberRequired.()Z", this, null);
        [Register ("setPhoneNumberRequired", "(Z)V", "GetSetPhoneNumberRequired_ZHandler")]
        set => InvokeBooleanSetter ("setPhoneNumberRequired.(Z)V", value);
    }

    static Delegate GetIsShippingAddressRequiredHandler ()
    {
        return cb_isShippingAddressRequired ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShippingAddressRequired);
    }

    static bool n_IsShippingAddressRequired (IntPtr jnienv, IntPtr native__this)
    {
        // Same getter-callback pattern for the shipping-address flag.
        return FromNative (jnienv, native__this).ShippingAddressRequired;
    }

    static Delegate GetSetShippingAddressRequired_ZHandler ()
    {
        return cb_setShippingAddressRequired_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShippingAddressRequired_Z);
    }

    static void n_SetShippingAddressRequired_Z (IntPtr jnienv, IntPtr native__this, bool shippingAddressRequired)
    {
        // Assigns through the virtual setter, which then calls the Java setter unless a subclass
        // overrides it.
        FromNative (jnienv, native__this).ShippingAddressRequired = shippingAddressRequired;
    }

    /// <summary>
    /// Whether Google Pay returns a shipping address.
    /// </summary>
    public virtual unsafe bool ShippingAddressRequired {
        [Register ("isShippingAddressRequired", "()Z", "GetIsShippingAddressRequiredHandler")]
        get => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isShippingAddressRequired.()Z", this, null);
        [Register ("setShippingAddressRequired", "(Z)V", "GetSetShippingAddressRequired_ZHandler")]
        set => InvokeBooleanSetter ("setShippingAddressRequired.(Z)V", value);
    }

    static Delegate GetGetShippingAddressRequirementsHandler ()
    {
        return cb_getShippingAddressRequirements ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetShippingAddressRequirements);
    }

    static IntPtr n_GetShippingAddressRequirements (IntPtr jnienv, IntPtr native__this)
    {
        // ToLocalJniHandle returns a new local reference to the peer's Java object for Java to
        // receive, or a null reference when the property is null.
        return JNIEnv.ToLocalJniHandle (FromNative (jnienv, native__this).ShippingAddressRequirements);
    }

    static Delegate GetSetShippingAddressRequirements_Lcom_google_android_gms_wallet_ShippingAddressRequirements_Handler ()
    {
        return cb_setShippingAddressRequirements_Lcom_google_android_gms_wallet_ShippingAddressRequirements_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetShippingAddressRequirements_Lcom_google_android_gms_wallet_ShippingAddressRequirements_);
    }

    static void n_SetShippingAddressRequirements_Lcom_google_android_gms_wallet_ShippingAddressRequirements_ (IntPtr jnienv, IntPtr native__this, IntPtr native_shippingAddressRequirements)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        // Wraps the incoming Java object without taking its reference; a null argument gives null,
        // which the setter passes on to Java as null.
        var shippingAddressRequirements = GetObject<Android.Gms.Wallet.ShippingAddressRequirements> (native_shippingAddressRequirements, JniHandleOwnership.DoNotTransfer);
        request.ShippingAddressRequirements = shippingAddressRequirements;
    }

    /// <summary>
    /// The shipping address requirements.
    /// </summary>
    public virtual unsafe Android.Gms.Wallet.ShippingAddressRequirements ShippingAddressRequirements {
        // The return part of the signature,
        // Lcom/google/android/gms/wallet/ShippingAddressRequirements;, must match the type the
        // getter wraps.
        [Register ("getShippingAddressRequirements", "()Lcom/google/android/gms/wallet/ShippingAddressRequirements;", "GetGetShippingAddressRequirementsHandler")]
        get {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getShippingAddressRequirements.()Lcom/google/android/gms/wallet/ShippingAddressRequirements;", this, null);
            // TransferLocalRef hands the returned local reference to the wrapper.
            return GetObject<Android.Gms.Wallet.ShippingAddressRequirements> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        // Goes through InvokeObjectSetter, so the value object stays alive until Java has received
        // it.
        [Register ("setShippingAddressRequirements", "(Lcom/google/android/gms/wallet/ShippingAddressRequirements;)V", "GetSetShippingAddressRequirements_Lcom_google_android_gms_wallet_ShippingAddressRequirements_Handler")]
        set => InvokeObjectSetter ("setShippingAddressRequirements.(Lcom/google/android/gms/wallet/ShippingAddressRequirements;)V", value);
    }

    static Delegate GetGetTransactionInfoHandler ()
    {
        return cb_getTransactionInfo ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransactionInfo);
    }

    static IntPtr n_GetTransactionInfo (IntPtr jnienv, IntPtr native__this)
    {
        // Same object-return path as n_GetShippingAddressRequirements.
        return JNIEnv.ToLocalJniHandle (FromNative (jnienv, native__this).TransactionInfo);
    }

    static Delegate GetSetTransactionInfo_Lcom_google_android_gms_wallet_TransactionInfo_Handler ()
    {
        return cb_setTransactionInfo_Lcom_google_android_gms_wallet_TransactionInfo_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTransactionInfo_Lcom_google_android_gms_wallet_TransactionInfo_);
    }

    static void n_SetTransactionInfo_Lcom_google_android_gms_wallet_TransactionInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transactionInfo)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        // Wrapped without taking the reference, as with the shipping requirements.
        var transactionInfo = GetObject<Android.Gms.Wallet.TransactionInfo> (native_transactionInfo, JniHandleOwnership.DoNotTransfer);
        request.TransactionInfo = transactionInfo;
    }

    /// <summary>
    /// The transaction info.
    /// </summary>
    public virtual unsafe Android.Gms.Wallet.TransactionInfo TransactionInfo {
        [Register ("getTransactionInfo", "()Lcom/google/android/gms/wallet/TransactionInfo;", "GetGetTransactionInfoHandler")]
        get {
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTransactionInfo.()Lcom/google/android/gms/wallet/TransactionInfo;", this, null);
            // The wrapper takes the returned local reference; a null Java result gives null.
            return GetObject<Android.Gms.Wallet.TransactionInfo> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        // Shares InvokeObjectSetter with ShippingAddressRequirements; only the method string
        // differs.
        [Register ("setTransactionInfo", "(Lcom/google/android/gms/wallet/TransactionInfo;)V", "GetSetTransactionInfo_Lcom_google_android_gms_wallet_TransactionInfo_Handler")]
        set => InvokeObjectSetter ("setTransactionInfo.(Lcom/google/android/gms/wallet/TransactionInfo;)V", value);
    }

    static Delegate GetBillingAddressFormatToStringHandler ()
    {
        return cb_billingAddressFormatToString ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BillingAddressFormatToString);
    }

    static IntPtr n_BillingAddressFormatToString (IntPtr jnienv, IntPtr native__this)
    {
        // Converts the managed result to a new Java string for the caller.
        return JNIEnv.NewString (FromNative (jnienv, native__this).BillingAddressFormatToString ());
    }

    /// <summary>
    /// Returns the name of the billing address format.
    /// </summary>
    [Register ("billingAddressFormatToString", "()Ljava/lang/String;", "GetBillingAddressFormatToStringHandler")]
    public virtual unsafe string BillingAddressFormatToString ()
    {
        // Uses the string-getter helper because this is a no-argument method that returns a Java
        // string, the same shape as getCountryCode.
        return InvokeStringGetter ("billingAddressFormatToString.()Ljava/lang/String;");
    }

    static Delegate GetDescribeContentsHandler ()
    {
        return cb_describeContents ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_DescribeContents);
    }

    static int n_DescribeContents (IntPtr jnienv, IntPtr native__this)
    {
        // Returns the int from the managed method, so an override decides what Java receives.
        return FromNative (jnienv, native__this).DescribeContents ();
    }

    [Register ("describeContents", "()I", "GetDescribeContentsHandler")]
    public virtual unsafe int DescribeContents ()
    {
        // Part of the Parcelable contract declared on the class; the Java method's int is passed
        // through unchanged.
        return _members.InstanceMethods.InvokeVirtualInt32Method ("describeContents.()I", this, null);
    }

    static Delegate GetGetAllowedAuthMethodsForType_Ljava_lang_String_Handler ()
    {
        return cb_getAllowedAuthMethodsForType_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllowedAuthMethodsForType_Ljava_lang_String_);
    }

    static IntPtr n_GetAllowedAuthMethodsForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
        // The type arrives as a Java string and is converted before the lookup; the JSONArray
        // result goes back as a new local reference.
        return JNIEnv.ToLocalJniHandle (request.GetAllowedAuthMethodsForType (type));
    }

    /// <summary>
    /// Returns the allowed payment auth methods for a given payment method type.
    /// </summary>
    [Register ("getAllowedAuthMethodsForType", "(Ljava/lang/String;)Lorg/json/JSONArray;", "GetGetAllowedAuthMethodsForType_Ljava_lang_String_Handler")]
    public virtual unsafe Org.Json.JSONArray GetAllowedAuthMethodsForType (string type)
    {
        // Both JSONArray lookups share InvokeTypeLookup; only the method string and the result
        // type differ.
        return InvokeTypeLookup<Org.Json.JSONArray> ("getAllowedAuthMethodsForType.(Ljava/lang/String;)Lorg/json/JSONArray;", type);
    }

    static Delegate GetGetAllowedCardNetworksForType_Ljava_lang_String_Handler ()
    {
        return cb_getAllowedCardNetworksForType_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllowedCardNetworksForType_Ljava_lang_String_);
    }

    static IntPtr n_GetAllowedCardNetworksForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
        // Same conversion path as the auth-methods lookup, for the card-network list.
        return JNIEnv.ToLocalJniHandle (request.GetAllowedCardNetworksForType (type));
    }

    /// <summary>
    /// Returns the allowed payment card networks for a given payment method type.
    /// </summary>
    [Register ("getAllowedCardNetworksForType", "(Ljava/lang/String;)Lorg/json/JSONArray;", "GetGetAllowedCardNetworksForType_Ljava_lang_String_Handler")]
    public virtual unsafe Org.Json.JSONArray GetAllowedCardNetworksForType (string type)
    {
        return InvokeTypeLookup<Org.Json.JSONArray> ("getAllowedCardNetworksForType.(Ljava/lang/String;)Lorg/json/JSONArray;", type);
    }

    static Delegate GetGetAllowedPaymentMethod_Ljava_lang_String_Handler ()
    {
        return cb_getAllowedPaymentMethod_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAllowedPaymentMethod_Ljava_lang_String_);
    }

    static IntPtr n_GetAllowedPaymentMethod_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
        // Returns a JSONObject rather than an array; ToLocalJniHandle handles either wrapper.
        return JNIEnv.ToLocalJniHandle (request.GetAllowedPaymentMethod (type));
    }

    /// <summary>
    /// Returns the allowed payment method of the requested type.
    /// </summary>
    [Register ("getAllowedPaymentMethod", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetAllowedPaymentMethod_Ljava_lang_String_Handler")]
    public virtual unsafe Org.Json.JSONObject GetAllowedPaymentMethod (string type)
    {
        // Same helper with JSONObject as T; the signature's return part, Lorg/json/JSONObject;,
        // must agree with T.
        return InvokeTypeLookup<Org.Json.JSONObject> ("getAllowedPaymentMethod.(Ljava/lang/String;)Lorg/json/JSONObject;", type);
    }

    static Delegate GetGetTokenizationSpecificationForType_Ljava_lang_String_Handler ()
    {
        return cb_getTokenizationSpecificationForType_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTokenizationSpecificationForType_Ljava_lang_String_);
    }

    static IntPtr n_GetTokenizationSpecificationForType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
        // Same conversion path as the other per-type lookups.
        return JNIEnv.ToLocalJniHandle (request.GetTokenizationSpecificationForType (type));
    }

    /// <summary>
    /// Returns the tokenization specification for a given payment method type.
    /// </summary>
    [Register ("getTokenizationSpecificationForType", "(Ljava/lang/String;)Lorg/json/JSONObject;", "GetGetTokenizationSpecificationForType_Ljava_lang_String_Handler")]
    public virtual unsafe Org.Json.JSONObject GetTokenizationSpecificationForType (string type)
    {
        // Same JSONObject lookup shape as GetAllowedPaymentMethod.
        return InvokeTypeLookup<Org.Json.JSONObject> ("getTokenizationSpecificationForType.(Ljava/lang/String;)Lorg/json/JSONObject;", type);
    }

    static Delegate GetSetAllowCreditCards_ZHandler ()
    {
        return cb_setAllowCreditCards_Z ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetAllowCreditCards_Z);
    }

    static void n_SetAllowCreditCards_Z (IntPtr jnienv, IntPtr native__this, bool allowCreditCards)
    {
        // Forwards to a method rather than a property because the class has no credit-card
        // property setter.
        FromNative (jnienv, native__this).SetAllowCreditCards (allowCreditCards);
    }

    /// <summary>
    /// Sets whether credit cards are allowed on the payment method.
    /// </summary>
    [Register ("setAllowCreditCards", "(Z)V", "GetSetAllowCreditCards_ZHandler")]
    public virtual unsafe void SetAllowCreditCards (bool allowCreditCards)
    {
        // Reuses the boolean setter helper, since (Z)V is one boolean argument and no result.
        InvokeBooleanSetter ("setAllowCreditCards.(Z)V", allowCreditCards);
    }

    static Delegate GetSetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
    {
        // The two-argument setters cast to a delegate type that fits four-parameter callbacks.
        return cb_setAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_);
    }

    static void n_SetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_authMethods)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
        // Both arguments are converted without taking ownership and passed on in the same order:
        // type first, then the JSON array.
        var authMethods = GetObject<Org.Json.JSONArray> (native_authMethods, JniHandleOwnership.DoNotTransfer);
        request.SetAllowedAuthMethods (paymentMethodType, authMethods);
    }

    /// <summary>
    /// Sets the allowed payment auth methods for a given payment method type.
    /// </summary>
    [Register ("setAllowedAuthMethods", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "GetSetAllowedAuthMethods_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
    public virtual unsafe void SetAllowedAuthMethods (string paymentMethodType, Org.Json.JSONArray authMethods)
    {
        // Order matters: InvokeTypeSetter puts the type string in the first JNI slot and the JSON
        // value in the second.
        InvokeTypeSetter ("setAllowedAuthMethods.(Ljava/lang/String;Lorg/json/JSONArray;)V", paymentMethodType, authMethods);
    }

    static Delegate GetSetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_Handler ()
    {
        return cb_setAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_);
    }

    static void n_SetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_cardNetworks)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
        var cardNetworks = GetObject<Org.Json.JSONArray> (native_cardNetworks, JniHandleOwnership.DoNotTransfer);
        // Passes the converted arguments to the virtual method, so an override receives them.
        request.SetAllowedCardNetworks (paymentMethodType, cardNetworks);
    }

    /// <summary>
    /// Sets the allowed card networks for a given payment method type.
    /// </summary>
    [Register ("setAllowedCardNetworks", "(Ljava/lang/String;Lorg/json/JSONArray;)V", "GetSetAllowedCardNetworks_Ljava_lang_String_Lorg_json_JSONArray_Handler")]
    public virtual unsafe void SetAllowedCardNetworks (string paymentMethodType, Org.Json.JSONArray cardNetworks)
    {
        // Same two-argument path as SetAllowedAuthMethods, with a card-network array.
        InvokeTypeSetter ("setAllowedCardNetworks.(Ljava/lang/String;Lorg/json/JSONArray;)V", paymentMethodType, cardNetworks);
    }

    static Delegate GetSetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
    {
        return cb_setAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_);
    }

    static void n_SetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_parameters)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
        // A JSONObject wrapper this time; the conversion is the same as for arrays.
        var parameters = GetObject<Org.Json.JSONObject> (native_parameters, JniHandleOwnership.DoNotTransfer);
        request.SetAllowedPaymentMethod (paymentMethodType, parameters);
    }

    /// <summary>
    /// Sets an allowed payment method with its parameters.
    /// </summary>
    [Register ("setAllowedPaymentMethod", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSetAllowedPaymentMethod_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
    public virtual unsafe void SetAllowedPaymentMethod (string paymentMethodType, Org.Json.JSONObject parameters)
    {
        // The second slot carries a JSONObject; the signature string must say
        // Lorg/json/JSONObject; to match.
        InvokeTypeSetter ("setAllowedPaymentMethod.(Ljava/lang/String;Lorg/json/JSONObject;)V", paymentMethodType, parameters);
    }

    static Delegate GetSetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
    {
        return cb_setTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_);
    }

    static void n_SetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paymentMethodType, IntPtr native_parameters)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        string paymentMethodType = JNIEnv.GetString (native_paymentMethodType, JniHandleOwnership.DoNotTransfer);
        var parameters = GetObject<Org.Json.JSONObject> (native_parameters, JniHandleOwnership.DoNotTransfer);
        // Same forwarding pattern as the other two-argument callbacks.
        request.SetTokenizationSpecificationForType (paymentMethodType, parameters);
    }

    /// <summary>
    /// Sets the tokenization specification for a given payment method type.
    /// </summary>
    [Register ("setTokenizationSpecificationForType", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetSetTokenizationSpecificationForType_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
    public virtual unsafe void SetTokenizationSpecificationForType (string paymentMethodType, Org.Json.JSONObject parameters)
    {
        // Same helper and argument order as SetAllowedPaymentMethod.
        InvokeTypeSetter ("setTokenizationSpecificationForType.(Ljava/lang/String;Lorg/json/JSONObject;)V", paymentMethodType, parameters);
    }

    static Delegate GetToJsonHandler ()
    {
        return cb_toJson ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
    }

    static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
    {
        // The serialized JSON text goes back to Java as a new string reference.
        return JNIEnv.NewString (FromNative (jnienv, native__this).ToJson ());
    }

    /// <summary>
    /// Marshals the request into a JSON string.
    /// </summary>
    [Register ("toJson", "()Ljava/lang/String;", "GetToJsonHandler")]
    public virtual unsafe string ToJson ()
    {
        // Delegates serialization to the Java toJson method; this class builds no JSON itself.
        return InvokeStringGetter ("toJson.()Ljava/lang/String;");
    }

    static Delegate GetWriteToParcel_Landroid_os_Parcel_IHandler ()
    {
        return cb_writeToParcel_Landroid_os_Parcel_I ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_WriteToParcel_Landroid_os_Parcel_I);
    }

    static void n_WriteToParcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, IntPtr native_dest, int native_flags)
    {
        GooglePayRequest request = FromNative (jnienv, native__this);
        var dest = GetObject<Android.OS.Parcel> (native_dest, JniHandleOwnership.DoNotTransfer);
        // Flags arrive as a plain int and are cast to the flag enum; the cast keeps any bits,
        // including ones with no named value.
        var flags = (Android.OS.ParcelableWriteFlags) native_flags;
        // Calls the virtual method, so a managed override controls what Java writes to the parcel.
        request.WriteToParcel (dest, flags);
    }

    [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "GetWriteToParcel_Landroid_os_Parcel_IHandler")]
    public virtual unsafe void WriteToParcel (Android.OS.Parcel dest, [GeneratedEnum] Android.OS.ParcelableWriteFlags flags)
    {
        try {
            JniArgumentValue* args = stackalloc JniArgumentValue [2];
            // A null parcel reaches Java as a null reference.
            args [0] = new JniArgumentValue (dest == null ? IntPtr.Zero : dest.Handle);
            args [1] = new JniArgumentValue ((int) flags);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
        } finally {
            // Keeps the parcel wrapper alive until writeToParcel returns, so its handle is valid
            // for the call.
            GC.KeepAlive (dest);
        }
    }
}

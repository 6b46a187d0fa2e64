/*
 * Wraps a Java object implementing the tokenization-parameters callback so managed code can call
 * its onResult, and holds the static entry point that routes Java calls to a managed
 * implementation. The constructor validates the handle, then keeps the object's concrete class as
 * a global reference for method lookups and for Dispose. Outgoing calls copy the integer
 * collection into a temporary Java collection and release it afterwards.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

/// <summary>
/// Java type wrapper for interface 'com.belvitia.api.GooglePayGetTokenizationParametersCallback'
/// </summary>
[Android.Runtime.Register ("com/belvitia/api/GooglePayGetTokenizationParametersCallback", DoNotGenerateAcw=true)]
internal class IGooglePayGetTokenizationParametersCallbackInvoker : Java.Lang.Object, IGooglePayGetTokenizationParametersCallback {
	/// <summary>
	/// Peer-member table keyed on the Java interface name; java_class_ref below resolves the
	/// interface's class handle from it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/GooglePayGetTokenizationParametersCallback", typeof (IGooglePayGetTokenizationParametersCallbackInvoker));

	static IntPtr java_class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Global reference to the wrapped instance's concrete Java class, set in the constructor and
	/// released in Dispose; method IDs are looked up on this class rather than on the interface.
	/// </summary>
	IntPtr class_ref;

	public static new IGooglePayGetTokenizationParametersCallback? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IGooglePayGetTokenizationParametersCallback> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Runs inside the base-constructor argument list, so a handle whose object does not
		// implement the interface throws InvalidCastException before the base class takes it over.
		if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.GooglePayGetTokenizationParametersCallback"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Zeroing after the delete makes a second Dispose skip the delete instead of freeing the
		// same global reference twice.
		if (this.class_ref != IntPtr.Zero)
			Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IGooglePayGetTokenizationParametersCallbackInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// GetObjectClass returns a local reference that is valid only in the current JNI frame, so
		// it is promoted to a global reference and the local one is dropped at once.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

#pragma warning disable 0169
#pragma warning restore 0169

	/// <summary>
	/// Marshaling delegate for the Java-to-managed path, built on first request by the handler
	/// method below and reused afterwards.
	/// </summary>
	static Delegate? cb_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_;
#pragma warning disable 0169
	static Delegate GetOnResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_Handler ()
	{
		if (cb_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_ is null)
			cb_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_);
		return cb_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_;
	}

	/// <summary>
	/// Entry point from Java: wraps the receiver and the parameters object with DoNotTransfer, so
	/// the Java caller keeps ownership of its references, wraps the collection handle as an
	/// ICollection of Integer, and forwards both to the managed implementation.
	/// </summary>
	static void n_OnResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Belvitia.Api.IGooglePayGetTokenizationParametersCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayGetTokenizationParametersCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Android.Gms.Wallet.PaymentMethodTokenizationParameters? p0 = global::Java.Lang.Object.GetObject<global::Android.Gms.Wallet.PaymentMethodTokenizationParameters> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::System.Collections.Generic.ICollection<global::Java.Lang.Integer> p1 = global::Android.Runtime.JavaCollection<Java.Lang.Integer>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
		__this.OnResult (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Cached per instance; zero means the method ID has not been looked up yet.
	/// </summary>
	IntPtr id_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_;
	public unsafe void OnResult (global::Android.Gms.Wallet.PaymentMethodTokenizationParameters? p0, global::System.Collections.Generic.ICollection<global::Java.Lang.Integer> p1)
	{
		if (id_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_ == IntPtr.Zero)
			id_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/google/android/gms/wallet/PaymentMethodTokenizationParameters;Ljava/util/Collection;)V");
		// Converts the managed collection into a new local Java reference, which this method owns
		// and deletes after the call.
		IntPtr native_p1 = global::Android.Runtime.JavaCollection<Java.Lang.Integer>.ToLocalJniHandle (p1);
		// Arguments go into a stack-allocated JValue array in the order of the JNI signature:
		// parameters object first, collection handle second.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (native_p1);
		JNIEnv.CallVoidMethod  (Handle, id_onResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_, __args);
		JNIEnv.DeleteLocalRef (native_p1);
	}

}

/*
 * Wraps a Java object implementing the activity-result callback so managed code can call onResult
 * with a nonce and an exception, and forwards Java-originated calls to a managed implementation.
 * The object's concrete class is held as a global reference from construction to Dispose and
 * serves the lazy method-ID lookup. Both arguments are passed as object references, with no
 * temporary JNI references.
 */
using Android.App;
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

[Android.Runtime.Register ("com/belvitia/api/GooglePayOnActivityResultCallback", DoNotGenerateAcw=true)]
internal class IGooglePayOnActivityResultCallbackInvoker : Java.Lang.Object, IGooglePayOnActivityResultCallback {
	/// <summary>
	/// Peer members tied to the activity-result callback interface; java_class_ref reads its class
	/// handle for Validate.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/GooglePayOnActivityResultCallback", typeof (IGooglePayOnActivityResultCallbackInvoker));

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
	/// Global reference to the wrapped object's runtime class; lookups use it so the method is
	/// resolved on the concrete implementation.
	/// </summary>
	IntPtr class_ref;

	public static new IGooglePayOnActivityResultCallback? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IGooglePayOnActivityResultCallback> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Throws InvalidCastException naming the instance's class when it does not implement the
		// activity-result callback, before any state is set up.
		if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.GooglePayOnActivityResultCallback"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Releases the global class reference only if it is still set, then clears it so a
		// repeated Dispose skips the delete.
		if (this.class_ref != IntPtr.Zero)
			Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IGooglePayOnActivityResultCallbackInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference is turned into a global one before being deleted, so class_ref
		// stays valid across later JNI calls.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

#pragma warning disable 0169
#pragma warning restore 0169

	/// <summary>
	/// Static delegate wrapping n_OnResult, built on first request and returned unchanged
	/// afterwards.
	/// </summary>
	static Delegate? cb_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_;
#pragma warning disable 0169
	static Delegate GetOnResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_Handler ()
	{
		if (cb_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_ is null)
			cb_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_);
		return cb_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_;
	}

	/// <summary>
	/// The nonce and the exception both arrive as handles and are wrapped with DoNotTransfer before
	/// the managed OnResult receives them in the same order.
	/// </summary>
	static void n_OnResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Com.Belvitia.Api.IGooglePayOnActivityResultCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayOnActivityResultCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Com.Belvitia.Api.PaymentMethodNonce? p0 = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.PaymentMethodNonce> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Exception? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.OnResult (p0, p1);
	}
#pragma warning restore 0169

	/// <summary>
	/// Zero until the first outgoing OnResult call resolves it.
	/// </summary>
	IntPtr id_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_;
	public unsafe void OnResult (global::Com.Belvitia.Api.PaymentMethodNonce? p0, global::Java.Lang.Exception? p1)
	{
		if (id_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_ == IntPtr.Zero)
			id_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/belvitia/api/PaymentMethodNonce;Ljava/lang/Exception;)V");
		// Two-slot stack array: nonce first, exception second, matching the JNI signature.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod  (Handle, id_onResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_, __args);
	}

}

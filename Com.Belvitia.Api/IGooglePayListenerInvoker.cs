/*
 * Wraps a Java object implementing the Google Pay listener so managed code can call its failure
 * and success callbacks, and provides the static entry points that carry calls from Java into a
 * managed listener. The constructor validates the handle and keeps the concrete Java class as a
 * global reference. Both outgoing methods use that reference to resolve their method IDs lazily,
 * and Dispose releases it. Each callback has one object argument, so no temporary references are
 * created.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

[Register ("com/belvitia/api/GooglePayListener", DoNotGenerateAcw=true)]
internal class IGooglePayListenerInvoker : Java.Lang.Object, IGooglePayListener {
	/// <summary>
	/// Member table bound to the listener interface name; its class handle is what Validate checks
	/// instances against.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/GooglePayListener", typeof (IGooglePayListenerInvoker));

	static IntPtr java_class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports the instance's concrete class rather than the interface class.
		get { return class_ref; }
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	IntPtr class_ref;

	public static new IGooglePayListener? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IGooglePayListener> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Rejects a handle whose object is not a listener before the base constructor takes it,
		// reporting the actual class name in the InvalidCastException.
		if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.GooglePayListener"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Guarded and then zeroed so that repeated Dispose calls release the global class
		// reference once.
		if (this.class_ref != IntPtr.Zero)
			Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IGooglePayListenerInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The local class reference from GetObjectClass is promoted to a global one, since it must
		// outlive this JNI frame, and then deleted.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

#pragma warning disable 0169
#pragma warning restore 0169

	/// <summary>
	/// Delegate for Java-to-managed failure calls, built on first request and cached in this static
	/// field.
	/// </summary>
	static Delegate? cb_onGooglePayFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
	static Delegate GetOnGooglePayFailure_Ljava_lang_Exception_Handler ()
	{
		if (cb_onGooglePayFailure_Ljava_lang_Exception_ is null)
			cb_onGooglePayFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGooglePayFailure_Ljava_lang_Exception_);
		return cb_onGooglePayFailure_Ljava_lang_Exception_;
	}

	/// <summary>
	/// Java calls this with raw handles; both are wrapped without taking ownership, and the
	/// exception is passed to the managed listener's OnGooglePayFailure.
	/// </summary>
	static void n_OnGooglePayFailure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Belvitia.Api.IGooglePayListener? __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Exception? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.OnGooglePayFailure (p0);
	}
#pragma warning restore 0169

	IntPtr id_onGooglePayFailure_Ljava_lang_Exception_;
	public unsafe void OnGooglePayFailure (global::Java.Lang.Exception? p0)
	{
		// The method ID is resolved against class_ref on the first call and kept for this
		// instance.
		if (id_onGooglePayFailure_Ljava_lang_Exception_ == IntPtr.Zero)
			id_onGooglePayFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onGooglePayFailure", "(Ljava/lang/Exception;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_onGooglePayFailure_Ljava_lang_Exception_, __args);
	}

	/// <summary>
	/// Success-path delegate, cached the same way as the failure one.
	/// </summary>
	static Delegate? cb_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_;
#pragma warning disable 0169
	static Delegate GetOnGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_Handler ()
	{
		if (cb_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_ is null)
			cb_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_);
		return cb_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_;
	}

	/// <summary>
	/// Wraps the nonce handle as a PaymentMethodNonce without taking ownership and forwards it to
	/// the managed OnGooglePaySuccess.
	/// </summary>
	static void n_OnGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Belvitia.Api.IGooglePayListener? __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Com.Belvitia.Api.PaymentMethodNonce? p0 = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.PaymentMethodNonce> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.OnGooglePaySuccess (p0);
	}
#pragma warning restore 0169

	IntPtr id_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_;
	public unsafe void OnGooglePaySuccess (global::Com.Belvitia.Api.PaymentMethodNonce? p0)
	{
		if (id_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_ == IntPtr.Zero)
			id_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_ = JNIEnv.GetMethodID (class_ref, "onGooglePaySuccess", "(Lcom/belvitia/api/PaymentMethodNonce;)V");
		// Single-argument call: the nonce is placed in a one-element stack array matching the
		// signature that takes a PaymentMethodNonce and returns void.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_onGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_, __args);
	}

}

/*
 * Wraps a Java object implementing the request-payment callback, whose single onResult takes an
 * exception, so managed code can invoke it and Java calls can reach a managed implementation. The
 * constructor validates the handle and keeps the concrete class globally for method lookup until
 * Dispose releases it.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

[Register ("com/belvitia/api/GooglePayRequestPaymentCallback", DoNotGenerateAcw=true)]
internal class IGooglePayRequestPaymentCallbackInvoker : Java.Lang.Object, IGooglePayRequestPaymentCallback {
	/// <summary>
	/// Member table keyed on the request-payment callback interface name.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/GooglePayRequestPaymentCallback", typeof (IGooglePayRequestPaymentCallbackInvoker));

	static IntPtr java_class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
	/// Set once in the constructor from the object's runtime class; cleared in Dispose.
	/// </summary>
	IntPtr class_ref;

	public static new IGooglePayRequestPaymentCallback? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IGooglePayRequestPaymentCallback> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// A handle that is not a request-payment callback is rejected with InvalidCastException
		// before the base class takes ownership.
		if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.GooglePayRequestPaymentCallback"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// Deletes the global class reference at most once; zeroing prevents a double delete on
		// repeated Dispose.
		if (this.class_ref != IntPtr.Zero)
			Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IGooglePayRequestPaymentCallbackInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// Global promotion is needed because the local class reference would not outlive the
		// current JNI frame.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

#pragma warning disable 0169
#pragma warning restore 0169

	/// <summary>
	/// Cached marshaling delegate for Java-to-managed onResult calls, created lazily on first
	/// request.
	/// </summary>
	static Delegate? cb_onResult_Ljava_lang_Exception_;
#pragma warning disable 0169
	static Delegate GetOnResult_Ljava_lang_Exception_Handler ()
	{
		if (cb_onResult_Ljava_lang_Exception_ is null)
			cb_onResult_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResult_Ljava_lang_Exception_);
		return cb_onResult_Ljava_lang_Exception_;
	}

	/// <summary>
	/// Wraps the receiver and exception handles without taking ownership, then calls the managed
	/// OnResult with the exception.
	/// </summary>
	static void n_OnResult_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Com.Belvitia.Api.IGooglePayRequestPaymentCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayRequestPaymentCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Exception? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.OnResult (p0);
	}
#pragma warning restore 0169

	IntPtr id_onResult_Ljava_lang_Exception_;
	public unsafe void OnResult (global::Java.Lang.Exception? p0)
	{
		// Resolves onResult with the single-Exception signature against class_ref on the first
		// call; later calls reuse the ID.
		if (id_onResult_Ljava_lang_Exception_ == IntPtr.Zero)
			id_onResult_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Ljava/lang/Exception;)V");
		// One JValue on the stack holds the exception for the void call.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (p0);
		JNIEnv.CallVoidMethod  (Handle, id_onResult_Ljava_lang_Exception_, __args);
	}

}

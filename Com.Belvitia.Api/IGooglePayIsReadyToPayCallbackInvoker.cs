/*
 * Wraps a Java object implementing the ready-to-pay callback so managed code can call onResult
 * with a flag and an optional exception, and routes calls arriving from Java to a managed
 * implementation. Construction validates the handle and holds the concrete class globally until
 * Dispose; no argument here needs a temporary JNI reference.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

/// <summary>
/// Java type wrapper for interface 'com.belvitia.api.GooglePayIsReadyToPayCallback'
/// </summary>
[Android.Runtime.Register ("com/belvitia/api/GooglePayIsReadyToPayCallback", DoNotGenerateAcw=true)]
internal class IGooglePayIsReadyToPayCallbackInvoker : Java.Lang.Object, IGooglePayIsReadyToPayCallback {
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/GooglePayIsReadyToPayCallback", typeof (IGooglePayIsReadyToPayCallbackInvoker));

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
	/// Concrete class of the wrapped object as a global reference; zero before construction
	/// finishes and after Dispose.
	/// </summary>
	IntPtr class_ref;

	public static new IGooglePayIsReadyToPayCallback? GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
	{
		return Java.Lang.Object.GetObject<IGooglePayIsReadyToPayCallback> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// Fails with InvalidCastException, naming the actual Java class, when the object does not
		// implement the ready-to-pay interface.
		if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.GooglePayIsReadyToPayCallback"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		if (this.class_ref != IntPtr.Zero)
			Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IGooglePayIsReadyToPayCallbackInvoker (IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The class reference from GetObjectClass is local to this JNI frame; keeping a global
		// copy lets later OnResult calls look up the method ID on it.
		IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass (Handle);
		this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
		Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
	}

#pragma warning disable 0169
#pragma warning restore 0169

	/// <summary>
	/// Created once by the handler getter below and reused on every later request.
	/// </summary>
	static Delegate? cb_onResult_ZLjava_lang_Exception_;
#pragma warning disable 0169
	static Delegate GetOnResult_ZLjava_lang_Exception_Handler ()
	{
		if (cb_onResult_ZLjava_lang_Exception_ is null)
			cb_onResult_ZLjava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_OnResult_ZLjava_lang_Exception_);
		return cb_onResult_ZLjava_lang_Exception_;
	}

	/// <summary>
	/// The boolean arrives as a primitive and is passed through unchanged; only the receiver and
	/// the exception handle are wrapped, without taking ownership of them.
	/// </summary>
	static void n_OnResult_ZLjava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
	{
		global::Com.Belvitia.Api.IGooglePayIsReadyToPayCallback? __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayIsReadyToPayCallback> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Java.Lang.Exception? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.OnResult (p0, p1);
	}
#pragma warning restore 0169

	IntPtr id_onResult_ZLjava_lang_Exception_;
	public unsafe void OnResult (bool p0, global::Java.Lang.Exception? p1)
	{
		// Looks up onResult by name and JNI signature (boolean, then Exception) on first use only;
		// later calls reuse the cached ID.
		if (id_onResult_ZLjava_lang_Exception_ == IntPtr.Zero)
			id_onResult_ZLjava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onResult", "(ZLjava/lang/Exception;)V");
		// The boolean goes straight into a JValue, so unlike the tokenization callback no local
		// reference has to be created or deleted around the call.
		JValue* __args = stackalloc JValue [2];
		__args [0] = new JValue (p0);
		__args [1] = new JValue (p1);
		JNIEnv.CallVoidMethod  (Handle, id_onResult_ZLjava_lang_Exception_, __args);
	}

}

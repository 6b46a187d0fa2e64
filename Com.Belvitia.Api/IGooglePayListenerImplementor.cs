/*
 * Java-side listener object whose callbacks raise managed EventHandler delegates, passing the
 * stored sender and wrapping each argument in its event-args class. The constructor creates the
 * Java instance through StartCreateInstance and FinishCreateInstance with the no-argument
 * signature before storing the sender.
 */
using System;
using Android.Runtime;
using Com.Belvitia.Api;

namespace Com.Belvitia.Api;

[Register ("mono/com/belvitia/api/GooglePayListenerImplementor")]
internal sealed class IGooglePayListenerImplementor : global::Java.Lang.Object, Com.Belvitia.Api.IGooglePayListener {

    object sender;

    public IGooglePayListenerImplementor (object sender) : base (
        global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/belvitia/api/GooglePayListenerImplementor", "()V"),
        JniHandleOwnership.TransferLocalRef)
    {
        global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
        this.sender = sender;
    }

	
	#pragma warning disable 0169
	public EventHandler<GooglePayFailureEventArgs>? OnGooglePayFailureHandler;
	#pragma warning restore 0169

	
	public void OnGooglePayFailure (global::Java.Lang.Exception? p0)
	{
		
		// Copying the delegate into a local first means a handler removed between the null check
		// and the call cannot cause a null invocation.
		var __h = OnGooglePayFailureHandler;
		if (__h is not null)
			__h (sender, new GooglePayFailureEventArgs (p0));
	}

	#pragma warning disable 0169
	public EventHandler<GooglePaySuccessEventArgs>? OnGooglePaySuccessHandler;
	#pragma warning restore 0169

	
	public void OnGooglePaySuccess (global::Com.Belvitia.Api.PaymentMethodNonce? p0)
	{
		
		var __h = OnGooglePaySuccessHandler;
		if (__h is not null)
			__h (sender, new GooglePaySuccessEventArgs (p0));
	}

	/// <summary>
	/// True only when neither handler is set.
	/// </summary>
	internal static bool __IsEmpty (IGooglePayListenerImplementor value)
	{
		return value.OnGooglePayFailureHandler is null && value.OnGooglePaySuccessHandler is null;
	}
}

/*
 * Event-argument classes for the two listener outcomes: one carries a Java exception on failure,
 * the other a payment method nonce on success. Each is stored as given and exposed read-only
 * through P0.
 */
using System;
using Android.Runtime;
using Com.Belvitia.Api;

namespace Com.Belvitia.Api;


public class GooglePayFailureEventArgs : global::System.EventArgs {
	
	public GooglePayFailureEventArgs (global::Java.Lang.Exception p0)
	{
		this.p0 = p0;
	}
	
	global::Java.Lang.Exception p0;
	public global::Java.Lang.Exception P0 {
		get { return p0; }
	}
}

public class GooglePaySuccessEventArgs : global::System.EventArgs {
	
	public GooglePaySuccessEventArgs (global::Com.Belvitia.Api.PaymentMethodNonce p0)
	{
		this.p0 = p0;
	}
	
	global::Com.Belvitia.Api.PaymentMethodNonce p0;
	public global::Com.Belvitia.Api.PaymentMethodNonce P0 {
		get { return p0; }
	}
}

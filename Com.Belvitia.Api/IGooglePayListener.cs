/*
 * Binds a Java listener with separate failure and success methods, one taking an Exception and the
 * other a PaymentMethodNonce. A managed implementation receives each call through the handler
 * named in that method's Register attribute, which is resolved in the listener's invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='GooglePayListener']"
[Register ("com/belvitia/api/GooglePayListener", "", "Com.Belvitia.Api.IGooglePayListenerInvoker")]
public interface IGooglePayListener : IJavaObject, IDisposable, IJavaPeerable {
	[Register ("onGooglePayFailure", "(Ljava/lang/Exception;)V", "GetOnGooglePayFailure_Ljava_lang_Exception_Handler:Com.Belvitia.Api.IGooglePayListenerInvoker, Com.Belvitia.Api")]
	void OnGooglePayFailure (global::Java.Lang.Exception? p0);

	[Register ("onGooglePaySuccess", "(Lcom/belvitia/api/PaymentMethodNonce;)V", "GetOnGooglePaySuccess_Lcom_belvitia_api_PaymentMethodNonce_Handler:Com.Belvitia.Api.IGooglePayListenerInvoker, Com.Belvitia.Api")]
	void OnGooglePaySuccess (global::Com.Belvitia.Api.PaymentMethodNonce? p0);
}

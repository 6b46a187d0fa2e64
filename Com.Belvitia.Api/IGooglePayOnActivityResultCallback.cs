/*
 * Binds a Java callback whose single onResult method receives a PaymentMethodNonce and an
 * Exception, both nullable. Java reaches a managed implementation through the handler that the
 * Register attribute names in the invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='GooglePayOnActivityResultCallback']"
[Register ("com/belvitia/api/GooglePayOnActivityResultCallback", "", "Com.Belvitia.Api.IGooglePayOnActivityResultCallbackInvoker")]
public interface IGooglePayOnActivityResultCallback : IJavaObject, IDisposable, IJavaPeerable {
	[Register ("onResult", "(Lcom/belvitia/api/PaymentMethodNonce;Ljava/lang/Exception;)V", "GetOnResult_Lcom_belvitia_api_PaymentMethodNonce_Ljava_lang_Exception_Handler:Com.Belvitia.Api.IGooglePayOnActivityResultCallbackInvoker, Com.Belvitia.Api")]
	void OnResult (global::Com.Belvitia.Api.PaymentMethodNonce? p0, global::Java.Lang.Exception? p1);
}

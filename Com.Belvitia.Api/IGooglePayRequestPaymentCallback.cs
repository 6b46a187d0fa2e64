/*
 * Binds a Java callback whose onResult takes only a possibly null Exception and returns nothing,
 * as the signature (Ljava/lang/Exception;)V states. Managed implementations receive the call
 * through the named handler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='GooglePayRequestPaymentCallback']"
[Register ("com/belvitia/api/GooglePayRequestPaymentCallback", "", "Com.Belvitia.Api.IGooglePayRequestPaymentCallbackInvoker")]
public interface IGooglePayRequestPaymentCallback : IJavaObject, IDisposable, IJavaPeerable {
	[Register ("onResult", "(Ljava/lang/Exception;)V", "GetOnResult_Ljava_lang_Exception_Handler:Com.Belvitia.Api.IGooglePayRequestPaymentCallbackInvoker, Com.Belvitia.Api")]
	void OnResult (global::Java.Lang.Exception? p0);
}

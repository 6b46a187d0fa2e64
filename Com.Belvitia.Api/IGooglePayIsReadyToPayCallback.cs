/*
 * Binds a Java callback whose onResult receives a boolean and an Exception that may be null; in
 * the JNI signature (ZLjava/lang/Exception;)V, the Z maps to bool p0.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='GooglePayIsReadyToPayCallback']"
[Register ("com/belvitia/api/GooglePayIsReadyToPayCallback", "", "Com.Belvitia.Api.IGooglePayIsReadyToPayCallbackInvoker")]
public interface IGooglePayIsReadyToPayCallback : IJavaObject, IDisposable, IJavaPeerable {
	[Register ("onResult", "(ZLjava/lang/Exception;)V", "GetOnResult_ZLjava_lang_Exception_Handler:Com.Belvitia.Api.IGooglePayIsReadyToPayCallbackInvoker, Com.Belvitia.Api")]
	void OnResult (bool p0, global::Java.Lang.Exception? p1);
}

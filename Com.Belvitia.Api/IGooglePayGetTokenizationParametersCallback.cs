/*
 * Binds a Java callback that receives Google Pay tokenization parameters and a collection of Java
 * integers. A managed implementation gets onResult through the handler that the Register attribute
 * names. The Java Collection of Integer arrives as an ICollection of Java.Lang.Integer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='GooglePayGetTokenizationParametersCallback']"
[Register ("com/belvitia/api/GooglePayGetTokenizationParametersCallback", "", "Com.Belvitia.Api.IGooglePayGetTokenizationParametersCallbackInvoker")]
public interface IGooglePayGetTokenizationParametersCallback : IJavaObject, IDisposable, IJavaPeerable {
	[Register ("onResult", "(Lcom/google/android/gms/wallet/PaymentMethodTokenizationParameters;Ljava/util/Collection;)V", "GetOnResult_Lcom_google_android_gms_wallet_PaymentMethodTokenizationParameters_Ljava_util_Collection_Handler:Com.Belvitia.Api.IGooglePayGetTokenizationParametersCallbackInvoker, Com.Belvitia.Api")]
	void OnResult (global::Android.Gms.Wallet.PaymentMethodTokenizationParameters? p0, global::System.Collections.Generic.ICollection<global::Java.Lang.Integer> p1);
}

/*
 * Declares the C# form of the Java DropInListener, with one callback for when drop-in fails and
 * one for when it succeeds. Each Register attribute ties its method to the Java name and signature
 * and to the IDropInListenerInvoker handler getter that lets Java call a C# implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='DropInListener']"
	[Register ("com/belvitia/api/DropInListener", "", "Com.Belvitia.Api.IDropInListenerInvoker")]
	public interface IDropInListener : IJavaObject, IDisposable, IJavaPeerable {

		[Register ("onDropInFailure", "(Ljava/lang/Exception;)V", "GetOnDropInFailure_Ljava_lang_Exception_Handler:Com.Belvitia.Api.IDropInListenerInvoker, Com.Belvitia.Api")]
		void OnDropInFailure (global::Java.Lang.Exception? p0);

		[Register ("onDropInSuccess", "(Lcom/belvitia/api/DropInResult;)V", "GetOnDropInSuccess_Lcom_belvitia_api_DropInResult_Handler:Com.Belvitia.Api.IDropInListenerInvoker, Com.Belvitia.Api")]
		void OnDropInSuccess (global::Com.Belvitia.Api.DropInResult? p0);
	}
}

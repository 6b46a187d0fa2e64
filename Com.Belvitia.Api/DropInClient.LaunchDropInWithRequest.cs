/*
 * Connects the Java launchDropIn method that takes a DropInRequest with C#, in both directions.
 * LaunchDropIn passes a managed call through JNI. The handler and n_ method route a call made on
 * the Java side into the virtual C# method, so an override runs. The class's shared _members
 * supplies the method lookup.
 */
using System;
using Android.Runtime;
using AndroidX.Fragment.App;
using Java.Interop;
namespace Com.Belvitia.Api {
	public partial class DropInClient {

		static Delegate cb_launchDropIn_Lcom_belvitia_api_DropInRequest_;
		static Delegate GetLaunchDropIn_Lcom_belvitia_api_DropInRequest_Handler ()
		{
			// The delegate is built on the first request and then reused. The Register attribute
			// on LaunchDropIn names this method as the way to get it.
			if (cb_launchDropIn_Lcom_belvitia_api_DropInRequest_ == null)
				cb_launchDropIn_Lcom_belvitia_api_DropInRequest_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_LaunchDropIn_Lcom_belvitia_api_DropInRequest_));
			return cb_launchDropIn_Lcom_belvitia_api_DropInRequest_;
		}

		static void n_LaunchDropIn_Lcom_belvitia_api_DropInRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
		{
			// DoNotTransfer: the references belong to the Java caller, so wrapping them takes no
			// ownership.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			__this.LaunchDropIn (request);
		}

		// metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInClient']/method[@name='launchDropIn' and count(parameter)=1 and parameter[1][@type='com.belvitia.api.DropInRequest']]"
		[Register ("launchDropIn", "(Lcom/belvitia/api/DropInRequest;)V", "GetLaunchDropIn_Lcom_belvitia_api_DropInRequest_Handler")]
		public virtual unsafe void LaunchDropIn (global::Com.Belvitia.Api.DropInRequest request)
		{
			const string __id = "launchDropIn.(Lcom/belvitia/api/DropInRequest;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null request is sent as a null Java reference.
				__args [0] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps request reachable until the Java call returns, so its handle stays valid
				// during the call.
				System.GC.KeepAlive (request);
			}
		}

	}
}

/*
 * Exposes a Java payment client class to C# by relaying each managed call into the Java object
 * over JNI, and each Java call to an overridden method back into managed code. Every public method
 * packs its arguments into a stack-allocated JNI argument array and invokes the Java method by
 * name and signature through the shared static _members table. For calls coming from Java, each
 * method has a lazily cached static delegate. That delegate points at an n_ method, which turns
 * the incoming JNI handles back into managed wrappers and calls the virtual C# method, so a
 * managed subclass's override runs. The constructors create the Java instance only when no handle
 * is attached yet, and every method keeps its managed arguments alive until the JNI call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.belvitia.api']/class[contains(@abstract,'false') and (not(@visibility) or @visibility='public') and @name='GooglePayClient']"
	[global::Android.Runtime.Register ("com/belvitia/api/GooglePayClient", DoNotGenerateAcw=true)]
	public partial class GooglePayClient : global::Java.Lang.Object {

		/// <summary>
		/// The Register attribute links each constant to the Java field named in it. Because these
		/// are const, their values are copied into any subclass that reads them at compile time.
		/// </summary>
		[Register ("EXTRA_ENVIRONMENT")]
		protected const string ExtraEnvironment = "com.belvitia.api.EXTRA_ENVIRONMENT";
		[Register ("EXTRA_PAYMENT_DATA_REQUEST")]
		protected const string ExtraPaymentDataRequest = "com.belvitia.api.EXTRA_PAYMENT_DATA_REQUEST";

		/// <summary>
		/// Returns the JNI class reference held by _members, the same handle that ThresholdClass
		/// reports. The new modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value
		/// tells the base class whether it now owns javaReference.
		/// </summary>
		protected GooglePayClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the single member table shared by all instances, built from the Java class name
		/// and this managed type. Every invocation in this class and the class_ref, ThresholdClass
		/// and JniPeerMembers properties go through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/belvitia/api/GooglePayClient", typeof (GooglePayClient));
		/// <summary>
		/// Starts with no handle through the base call. If the base constructor has already
		/// attached a Java object, that object is kept and no second one is made. Otherwise the
		/// Java constructor taking a fragment and a client is run, and a null argument reaches Java
		/// as a null reference.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/BraintreeClient;)V", "")]
		public unsafe GooglePayClient (global::AndroidX.Fragment.App.Fragment? fragment, BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack. It stays valid only inside this try
				// block, which holds both creation calls.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The argument is cast to Java.Lang.Object only to read its JNI handle. A null
				// fragment becomes IntPtr.Zero, which JNI reads as Java null.
				__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
				// Passing GetType() rather than typeof(GooglePayClient) lets a managed subclass be
				// created with the Java type that belongs to it.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/BraintreeClient;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance, so the new Java object is
				// already linked to this instance when the constructor step runs. TransferLocalRef
				// hands ownership of the returned local reference to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/BraintreeClient;)V", this, __args);
			} finally {
				// Only raw handles went into the argument array. Keeping the managed wrappers
				// reachable until here stops them from being collected, and their Java references
				// from being released, while JNI still uses the handles.
				global::System.GC.KeepAlive (fragment);
				global::System.GC.KeepAlive (braintreeClient);
			}
		}

		/// <summary>
		/// Works like the fragment overload, but passes a FragmentActivity as the first Java
		/// constructor argument. The same early return applies when a handle is already attached.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/BraintreeClient;)V", "")]
		public unsafe GooglePayClient (global::AndroidX.Fragment.App.FragmentActivity? activity, BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/BraintreeClient;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/BraintreeClient;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (braintreeClient);
			}
		}

		/// <summary>
		/// This deprecated overload passes only the client argument, so the argument array holds
		/// one slot. A null client reaches the Java constructor as null.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register (".ctor", "(Lcom/belvitia/api/BraintreeClient;)V", "")]
		public unsafe GooglePayClient (BraintreeClient? braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/belvitia/api/BraintreeClient;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/belvitia/api/BraintreeClient;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (braintreeClient);
			}
		}

		/// <summary>
		/// Stays null until the runtime first asks for the handler below. After that it holds the
		/// delegate, so the delegate is built only once.
		/// </summary>
		static Delegate? cb_getTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on GetTokenizationParameters names this method. The runtime uses
		/// the delegate it returns as the native implementation when a managed subclass overrides
		/// the Java method.
		/// </summary>
		static Delegate GetGetTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_Handler ()
		{
			if (cb_getTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_ == null)
				cb_getTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_);
			return cb_getTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_;
		}

		/// <summary>
		/// Runs when Java calls getTokenizationParameters on a Java object that has a managed peer.
		/// It looks up the managed instance and callback for the incoming handles without taking
		/// ownership, because JNI still owns those local references. It then makes a virtual call,
		/// so a C# override is the code that runs.
		/// </summary>
		static void n_GetTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayGetTokenizationParametersCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.GetTokenizationParameters (callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='getTokenizationParameters' and count(parameter)=1 and parameter[1][@type='com.belvitia.api.GooglePayGetTokenizationParametersCallback']]"
		[global::Android.Runtime.Register ("getTokenizationParameters", "(Lcom/belvitia/api/GooglePayGetTokenizationParametersCallback;)V", "GetGetTokenizationParameters_Lcom_belvitia_api_GooglePayGetTokenizationParametersCallback_Handler")]
		public virtual unsafe void GetTokenizationParameters (global::Com.Belvitia.Api.IGooglePayGetTokenizationParametersCallback? callback)
		{
			// Calls the Java method through a virtual dispatch, so an override on the Java side is
			// honoured. The method returns nothing, and any result can only arrive through the
			// callback object.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casting the interface to Java.Lang.Object throws InvalidCastException when a
				// non-null callback does not derive from Java.Lang.Object. Callback
				// implementations therefore have to be Java-backed objects. A null callback is
				// passed as Java null.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) callback)?.Handle ?? IntPtr.Zero);
				// The key is the Java method name and its JNI signature joined by a dot. The
				// member table uses that key to find and cache the method ID.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getTokenizationParameters.(Lcom/belvitia/api/GooglePayGetTokenizationParametersCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Caches the delegate for the two-argument isReadyToPay overload, separately from the
		/// three-argument overload's cache.
		/// </summary>
		static Delegate? cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PPLL_V cast fixes the native shape: an environment pointer, the this
		/// handle and two object handles, with no return value.
		/// </summary>
		static Delegate GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_Handler ()
		{
			if (cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_ == null)
				cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_);
			return cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_;
		}

		/// <summary>
		/// A Java null activity comes through as null. The ! on the call only silences the nullable
		/// warning and does not check anything. The callback is likewise not checked for null.
		/// </summary>
		static void n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayIsReadyToPayCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.IsReadyToPay (activity!, callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='isReadyToPay' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.belvitia.api.GooglePayIsReadyToPayCallback']]"
		[global::Android.Runtime.Register ("isReadyToPay", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayIsReadyToPayCallback;)V", "GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_Handler")]
		public virtual unsafe void IsReadyToPay (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Belvitia.Api.IGooglePayIsReadyToPayCallback? callback)
		{
			// Forwards the activity and callback to the two-argument Java isReadyToPay. Each null
			// argument turns into a Java null handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) callback)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("isReadyToPay.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayIsReadyToPayCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Caches the delegate for the isReadyToPay overload that also takes a
		/// ReadyForGooglePayRequest.
		/// </summary>
		static Delegate? cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_;
#pragma warning disable 0169
		static Delegate GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_Handler ()
		{
			// Three object handles plus the environment and this pointers give the PPLLL_V marshal
			// shape used here.
			if (cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_ == null)
				cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_);
			return cb_isReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_;
		}

		/// <summary>
		/// Unlike the activity, the request is handed on without a null-forgiving operator. A null
		/// request from Java reaches the C# override as null.
		/// </summary>
		static void n_IsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.ReadyForGooglePayRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			var callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayIsReadyToPayCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.IsReadyToPay (activity!, request, callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='isReadyToPay' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.belvitia.api.ReadyForGooglePayRequest'] and parameter[3][@type='com.belvitia.api.GooglePayIsReadyToPayCallback']]"
		[global::Android.Runtime.Register ("isReadyToPay", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ReadyForGooglePayRequest;Lcom/belvitia/api/GooglePayIsReadyToPayCallback;)V", "GetIsReadyToPay_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_ReadyForGooglePayRequest_Lcom_belvitia_api_GooglePayIsReadyToPayCallback_Handler")]
		public virtual unsafe void IsReadyToPay (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Belvitia.Api.ReadyForGooglePayRequest? request, global::Com.Belvitia.Api.IGooglePayIsReadyToPayCallback? callback)
		{
			// Builds three slots in Java parameter order: activity, request, callback. The order
			// has to match the signature string below, or JNI would read the handles as the wrong
			// types.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object?) callback)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("isReadyToPay.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ReadyForGooglePayRequest;Lcom/belvitia/api/GooglePayIsReadyToPayCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cache for the deprecated onActivityResult handler. It is filled on first use like the
		/// others.
		/// </summary>
		static Delegate? cb_onActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetOnActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_Handler ()
		{
			if (cb_onActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_ == null)
				cb_onActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_);
			return cb_onActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_;
		}

		/// <summary>
		/// The resultCode arrives as a plain int and is passed straight through. Only the Intent
		/// and the callback need handles turned back into managed wrappers.
		/// </summary>
		[Obsolete]
		static void n_OnActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_ (IntPtr jnienv, IntPtr native__this, int resultCode, IntPtr native_data, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_data, JniHandleOwnership.DoNotTransfer);
			var callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayOnActivityResultCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.OnActivityResult (resultCode, data!, callback);
		}
#pragma warning restore 0169

		[Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.content.Intent'] and parameter[3][@type='com.belvitia.api.GooglePayOnActivityResultCallback']]"
		[global::Android.Runtime.Register ("onActivityResult", "(ILandroid/content/Intent;Lcom/belvitia/api/GooglePayOnActivityResultCallback;)V", "GetOnActivityResult_ILandroid_content_Intent_Lcom_belvitia_api_GooglePayOnActivityResultCallback_Handler")]
		public virtual unsafe void OnActivityResult (int resultCode, global::Android.Content.Intent? data, global::Com.Belvitia.Api.IGooglePayOnActivityResultCallback? callback)
		{
			// Only data and callback are kept alive afterwards. The resultCode is copied into the
			// argument array as a value, so there is no object for the collector to free.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (resultCode);
				__args [1] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object?) callback)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onActivityResult.(ILandroid/content/Intent;Lcom/belvitia/api/GooglePayOnActivityResultCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (data);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cache for the two-argument requestPayment handler, which takes no callback argument.
		/// </summary>
		static Delegate? cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_;
#pragma warning disable 0169
		static Delegate GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Handler ()
		{
			if (cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_ == null)
				cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_);
			return cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_;
		}

		/// <summary>
		/// A Java null request reaches the C# override as null. The ! on the activity does not
		/// check its value.
		/// </summary>
		static void n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.GooglePayRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			__this.RequestPayment (activity!, request);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='requestPayment' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.belvitia.api.GooglePayRequest']]"
		[global::Android.Runtime.Register ("requestPayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayRequest;)V", "GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Handler")]
		public virtual unsafe void RequestPayment (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Belvitia.Api.GooglePayRequest? request)
		{
			// Forwards the activity and payment request to Java. This overload takes no callback,
			// so nothing is passed back through its arguments.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayRequest;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (request);
			}
		}

		/// <summary>
		/// Cache for the deprecated three-argument requestPayment handler. It is separate from the
		/// two-argument cache because the JNI signatures differ.
		/// </summary>
		static Delegate? cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_;
#pragma warning disable 0169
		[Obsolete]
		static Delegate GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_Handler ()
		{
			if (cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_ == null)
				cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_);
			return cb_requestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_;
		}

		/// <summary>
		/// Turns the activity, request and callback handles back into managed objects, then calls
		/// the deprecated overload on the managed instance.
		/// </summary>
		[Obsolete]
		static void n_RequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native_request, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
			var request = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.GooglePayRequest> (native_request, JniHandleOwnership.DoNotTransfer);
			var callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayRequestPaymentCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
			__this.RequestPayment (activity!, request, callback);
		}
#pragma warning restore 0169

		[Obsolete ("deprecated")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='requestPayment' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.FragmentActivity'] and parameter[2][@type='com.belvitia.api.GooglePayRequest'] and parameter[3][@type='com.belvitia.api.GooglePayRequestPaymentCallback']]"
		[global::Android.Runtime.Register ("requestPayment", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayRequest;Lcom/belvitia/api/GooglePayRequestPaymentCallback;)V", "GetRequestPayment_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_GooglePayRequest_Lcom_belvitia_api_GooglePayRequestPaymentCallback_Handler")]
		public virtual unsafe void RequestPayment (global::AndroidX.Fragment.App.FragmentActivity? activity, global::Com.Belvitia.Api.GooglePayRequest? request, global::Com.Belvitia.Api.IGooglePayRequestPaymentCallback? callback)
		{
			// Passes activity, request and callback in that order. As with the other callbacks, a
			// non-null callback has to derive from Java.Lang.Object, or the cast below throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((request == null) ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
				__args [2] = new JniArgumentValue (((global::Java.Lang.Object?) callback)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("requestPayment.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/GooglePayRequest;Lcom/belvitia/api/GooglePayRequestPaymentCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (request);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Cache for the setListener handler delegate.
		/// </summary>
		static Delegate? cb_setListener_Lcom_belvitia_api_GooglePayListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_belvitia_api_GooglePayListener_Handler ()
		{
			if (cb_setListener_Lcom_belvitia_api_GooglePayListener_ == null)
				cb_setListener_Lcom_belvitia_api_GooglePayListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_belvitia_api_GooglePayListener_);
			return cb_setListener_Lcom_belvitia_api_GooglePayListener_;
		}

		/// <summary>
		/// A null listener handle from Java reaches the C# override as null without any check.
		/// </summary>
		static void n_SetListener_Lcom_belvitia_api_GooglePayListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<GooglePayClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IGooglePayListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='GooglePayClient']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.belvitia.api.GooglePayListener']]"
		[global::Android.Runtime.Register ("setListener", "(Lcom/belvitia/api/GooglePayListener;)V", "GetSetListener_Lcom_belvitia_api_GooglePayListener_Handler")]
		public virtual unsafe void SetListener (global::Com.Belvitia.Api.IGooglePayListener? listener)
		{
			// Hands the listener's Java handle to setListener. Passing null sends a Java null
			// reference.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) listener)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/belvitia/api/GooglePayListener;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Returns a new IGooglePayListenerImplementor constructed with this client as its
		/// argument. The attribute only silences a trimming analysis warning and does not change
		/// what the method does.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.JniPeerTypeManager.CreateInstance(String, JniHandleOwnership, Object[])' which has 'RequiresUnreferencedCodeAttribute'. Message: 'Types preserved with [Register] can be deleted by the linker, use alternative UnmanagedCallersAttribute binding approach or preserve the type'", Justification = "Please update this code and stop calling the constructor!")]
		IGooglePayListenerImplementor __CreateIGooglePayListenerImplementor ()
		{
			return new IGooglePayListenerImplementor (this);
		}
	}
}

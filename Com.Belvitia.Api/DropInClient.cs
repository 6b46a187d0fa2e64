/*
 * Presents a Java DropInClient object as a C# class. Every constructor and method goes through the
 * one static _members table, which is keyed by the JNI class name. Each public constructor creates
 * the Java object in three steps: start, take the handle, finish. It skips all of this when the
 * peer already has a handle. Each public virtual method packs its arguments into a stack array of
 * JNI values and makes a virtual Java call. Its static handler and n_ method let Java calls reach
 * a C# override. String arguments become Java local references that are freed afterwards, and
 * object arguments are kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInClient']"
	[Register ("com/belvitia/api/DropInClient", DoNotGenerateAcw=true)]
	public partial class DropInClient : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member of this partial class, including LaunchDropIn(request) in the
		/// other file. It resolves and caches the JNI method and constructor IDs, found by name
		/// plus signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/DropInClient", typeof (DropInClient));

		/// <summary>
		/// Gives the same JNI class handle that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's table, so the base Java.Lang.Object resolves members against
			// DropInClient rather than java.lang.Object.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same class handle as class_ref; only the managed and Java views of the one binding
			// are reported here.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type recorded in _members, which is DropInClient itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object. transfer tells the
		/// base class whether it takes over that reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2079:UnrecognizedReflectionPattern", Justification = "Designer doesn't generate custom constructors but expects this constructor signature to be preserved.")]
		protected DropInClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInClient']/constructor[@name='DropInClient' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.belvitia.api.DropInRequest']]"
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DropInRequest;)V", "")]
		public unsafe DropInClient (global::Android.Content.Context context, string authorization, global::Com.Belvitia.Api.DropInRequest dropInRequest) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this managed object is bound to an existing Java instance
			// before the body runs. In that case no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// authorization becomes a Java string held as a local reference. The finally block
			// below deletes it.
			IntPtr native_authorization = JNIEnv.NewString (authorization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is sent as a null Java reference instead of throwing here. Any
				// rejection is left to the Java constructor.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_authorization);
				__args [2] = new JniArgumentValue ((dropInRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dropInRequest).Handle);
				// The three steps must run in this order. StartCreateInstance allocates the object
				// for this exact constructor signature. SetHandle with TransferLocalRef lets the
				// peer own that new local reference. FinishCreateInstance then completes
				// construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DropInRequest;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DropInRequest;)V", this, __args);
			} finally {
				// Runs even if construction throws, so the Java string's local reference is always
				// released. The wrapped objects are kept alive until this point so their handles
				// stayed valid while Java used them.
				JNIEnv.DeleteLocalRef (native_authorization);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (dropInRequest);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInClient']/constructor[@name='DropInClient' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.Fragment'] and parameter[2][@type='com.belvitia.api.ClientTokenProvider']]"
		[Android.Runtime.Register(".ctor", "(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/ClientTokenProvider;)V", "")]
		public unsafe DropInClient(global::AndroidX.Fragment.App.Fragment fragment, global::Com.Belvitia.Api.IClientTokenProvider clientTokenProvider) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard and creation sequence as the context constructor. There is no string
			// argument here, so nothing needs deleting afterwards.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue[2];
				// Both arguments are cast to Java.Lang.Object to get their handles. A
				// clientTokenProvider that implements the interface without deriving from
				// Java.Lang.Object makes the cast throw InvalidCastException.
				__args[0] = new JniArgumentValue((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object)fragment).Handle);
				__args[1] = new JniArgumentValue((clientTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object)clientTokenProvider).Handle);
				// Casting this before GetType changes nothing: the runtime type is the same, so a
				// subclass still passes its own type.
				var __r = _members.InstanceMethods.StartCreateInstance("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/ClientTokenProvider;)V", ((global::Java.Lang.Object)this).GetType(), __args);
				SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/ClientTokenProvider;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive(fragment);
				global::System.GC.KeepAlive(clientTokenProvider);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInClient']/constructor[@name='DropInClient' and count(parameter)=3 and parameter[1][@type='androidx.fragment.app.Fragment'] and parameter[2][@type='com.belvitia.api.DropInRequest'] and parameter[3][@type='com.belvitia.api.ClientTokenProvider']]"
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.Fragment fragment, global::Com.Belvitia.Api.DropInRequest dropInRequest, global::Com.Belvitia.Api.IClientTokenProvider clientTokenProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Marked obsolete. It carries a DropInRequest as the middle argument, and its
			// signature string must match this argument order exactly.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [1] = new JniArgumentValue ((dropInRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dropInRequest).Handle);
				__args [2] = new JniArgumentValue ((clientTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clientTokenProvider).Handle);
				// The signature string appears in both Start and Finish calls. A mismatch between
				// them or with the Java class would fail the constructor lookup.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (fragment);
				global::System.GC.KeepAlive (dropInRequest);
				global::System.GC.KeepAlive (clientTokenProvider);
			}
		}

		/// <summary>
		/// Marked obsolete. It takes the authorization string as its third argument instead of a
		/// token provider.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.Fragment fragment, global::Com.Belvitia.Api.DropInRequest dropInRequest, string authorization) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_authorization = JNIEnv.NewString (authorization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [1] = new JniArgumentValue ((dropInRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dropInRequest).Handle);
				// The Java string takes the third position, matching the Ljava/lang/String; that
				// ends the signature.
				__args [2] = new JniArgumentValue (native_authorization);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/Fragment;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the string's local reference whether or not construction succeeded.
				JNIEnv.DeleteLocalRef (native_authorization);
				global::System.GC.KeepAlive (fragment);
				global::System.GC.KeepAlive (dropInRequest);
			}
		}

		/// <summary>
		/// Takes the fragment plus an authorization string, with no DropInRequest.
		/// </summary>
		[Register (".ctor", "(Landroidx/fragment/app/Fragment;Ljava/lang/String;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.Fragment fragment, string authorization) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_authorization = JNIEnv.NewString (authorization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// For example, a null fragment with authorization "x" sends args[0] = IntPtr.Zero
				// and args[1] = the new Java string handle.
				__args [0] = new JniArgumentValue ((fragment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) fragment).Handle);
				__args [1] = new JniArgumentValue (native_authorization);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/Fragment;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/Fragment;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_authorization);
				global::System.GC.KeepAlive (fragment);
			}
		}

		/// <summary>
		/// Activity-based counterpart of the fragment and token-provider constructor. Only the
		/// first parameter type in the signature differs.
		/// </summary>
		[Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ClientTokenProvider;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Belvitia.Api.IClientTokenProvider clientTokenProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// The token provider must also be a Java.Lang.Object subclass for this cast to
				// succeed.
				__args [1] = new JniArgumentValue ((clientTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clientTokenProvider).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ClientTokenProvider;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/ClientTokenProvider;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (clientTokenProvider);
			}
		}

		/// <summary>
		/// Marked obsolete. Activity, request and token provider are passed in that order.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Belvitia.Api.DropInRequest dropInRequest, global::Com.Belvitia.Api.IClientTokenProvider clientTokenProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((dropInRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dropInRequest).Handle);
				__args [2] = new JniArgumentValue ((clientTokenProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clientTokenProvider).Handle);
				// Uses the FragmentActivity signature, so the Java constructor is chosen by the
				// declared parameter types, not by the managed overload.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Lcom/belvitia/api/ClientTokenProvider;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (dropInRequest);
				global::System.GC.KeepAlive (clientTokenProvider);
			}
		}

		/// <summary>
		/// Marked obsolete. It uses an activity, a request and an authorization string.
		/// </summary>
		[Obsolete ("deprecated")]
		[Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Belvitia.Api.DropInRequest dropInRequest, string authorization) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_authorization = JNIEnv.NewString (authorization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((dropInRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dropInRequest).Handle);
				__args [2] = new JniArgumentValue (native_authorization);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/DropInRequest;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the Java string before the KeepAlive calls. Both run in finally, so an
				// exception in construction still releases the reference.
				JNIEnv.DeleteLocalRef (native_authorization);
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (dropInRequest);
			}
		}

		/// <summary>
		/// Activity plus authorization string, with no request.
		/// </summary>
		[Register (".ctor", "(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;)V", "")]
		public unsafe DropInClient (global::AndroidX.Fragment.App.FragmentActivity activity, string authorization) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_authorization = JNIEnv.NewString (authorization);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue (native_authorization);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroidx/fragment/app/FragmentActivity;Ljava/lang/String;)V", this, __args);
			} finally {
				// The activity is kept reachable until after the Java constructor has used its
				// handle.
				JNIEnv.DeleteLocalRef (native_authorization);
				global::System.GC.KeepAlive (activity);
			}
		}

		static Delegate cb_fetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_;
		static Delegate GetFetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_Handler ()
		{
			// Created once and cached. The Register attribute on FetchMostRecentPaymentMethod
			// names this handler.
			if (cb_fetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_ == null)
				cb_fetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_FetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_));
			return cb_fetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_;
		}

		/// <summary>
		/// Entry point for Java calls. It wraps each raw reference as a managed object without
		/// taking ownership, then calls the virtual method so a C# override receives the call.
		/// </summary>
		static void n_FetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, IntPtr native__callback)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
			// The callback is obtained through its interface type, matching the managed method's
			// parameter.
			var callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IFetchMostRecentPaymentMethodCallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			__this.FetchMostRecentPaymentMethod (activity, callback);
		}

		/// <summary>
		/// The first string is the Java method name, the second its JNI signature, and the third
		/// the handler method above used for overrides.
		/// </summary>
		[Register ("fetchMostRecentPaymentMethod", "(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/FetchMostRecentPaymentMethodCallback;)V", "GetFetchMostRecentPaymentMethod_Landroidx_fragment_app_FragmentActivity_Lcom_belvitia_api_FetchMostRecentPaymentMethodCallback_Handler")]
		public virtual unsafe void FetchMostRecentPaymentMethod (global::AndroidX.Fragment.App.FragmentActivity activity, global::Com.Belvitia.Api.IFetchMostRecentPaymentMethodCallback callback)
		{
			const string __id = "fetchMostRecentPaymentMethod.(Landroidx/fragment/app/FragmentActivity;Lcom/belvitia/api/FetchMostRecentPaymentMethodCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// For example, a null activity with a valid callback sends args[0] = IntPtr.Zero
				// and args[1] = the callback's handle.
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// The virtual call lets an override in a Java subclass run. The method returns
				// nothing, and results go to the callback.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (activity);
				// Both objects stay reachable until the Java call has returned.
				global::System.GC.KeepAlive (callback);
			}
		}

		static Delegate cb_invalidateClientToken;
		static Delegate GetInvalidateClientTokenHandler ()
		{
			// Built on the first request and reused for later ones.
			if (cb_invalidateClientToken == null)
				cb_invalidateClientToken = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_InvalidateClientToken));
			return cb_invalidateClientToken;
		}

		static void n_InvalidateClientToken (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps this object without taking ownership of the reference and calls the managed
			// virtual method.
			__this.InvalidateClientToken ();
		}

		[Register ("invalidateClientToken", "()V", "GetInvalidateClientTokenHandler")]
		public virtual unsafe void InvalidateClientToken ()
		{
			const string __id = "invalidateClientToken.()V";
			// There are no arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_launchDropIn;
		[Obsolete]
		static Delegate GetLaunchDropInHandler ()
		{
			// Cached the same way as the other handlers. It is marked obsolete like the method it
			// serves.
			if (cb_launchDropIn == null)
				cb_launchDropIn = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_LaunchDropIn));
			return cb_launchDropIn;
		}

		[Obsolete]
		static void n_LaunchDropIn (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java call of the no-argument launchDropIn to the managed virtual method.
			__this.LaunchDropIn ();
		}

		[Obsolete ("deprecated")]
		[Register ("launchDropIn", "()V", "GetLaunchDropInHandler")]
		public virtual unsafe void LaunchDropIn ()
		{
			const string __id = "launchDropIn.()V";
			// Overloads the LaunchDropIn that takes a DropInRequest in the other file. The two
			// have different JNI signatures, so each has its own ID and handler.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_launchDropInForResult_Landroidx_fragment_app_FragmentActivity_I;
		[Obsolete]
		static Delegate GetLaunchDropInForResult_Landroidx_fragment_app_FragmentActivity_IHandler ()
		{
			// Created once and cached for the launchDropInForResult override path.
			if (cb_launchDropInForResult_Landroidx_fragment_app_FragmentActivity_I == null)
				cb_launchDropInForResult_Landroidx_fragment_app_FragmentActivity_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_V (n_LaunchDropInForResult_Landroidx_fragment_app_FragmentActivity_I));
			return cb_launchDropInForResult_Landroidx_fragment_app_FragmentActivity_I;
		}

		[Obsolete]
		static void n_LaunchDropInForResult_Landroidx_fragment_app_FragmentActivity_I (IntPtr jnienv, IntPtr native__this, IntPtr native_activity, int requestCode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the activity needs wrapping. requestCode arrives as a plain int.
			var activity = global::Java.Lang.Object.GetObject<global::AndroidX.Fragment.App.FragmentActivity> (native_activity, JniHandleOwnership.DoNotTransfer);
			__this.LaunchDropInForResult (activity, requestCode);
		}

		[Obsolete ("deprecated")]
		[Register ("launchDropInForResult", "(Landroidx/fragment/app/FragmentActivity;I)V", "GetLaunchDropInForResult_Landroidx_fragment_app_FragmentActivity_IHandler")]
		public virtual unsafe void LaunchDropInForResult (global::AndroidX.Fragment.App.FragmentActivity activity, int requestCode)
		{
			const string __id = "launchDropInForResult.(Landroidx/fragment/app/FragmentActivity;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				// requestCode is copied by value, so it needs no KeepAlive. Only the activity
				// reference needs protecting.
				__args [1] = new JniArgumentValue (requestCode);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the activity alive until the Java call returns.
				global::System.GC.KeepAlive (activity);
			}
		}

		static Delegate cb_setListener_Lcom_belvitia_api_DropInListener_;
		static Delegate GetSetListener_Lcom_belvitia_api_DropInListener_Handler ()
		{
			// Built once on the first request and reused afterwards.
			if (cb_setListener_Lcom_belvitia_api_DropInListener_ == null)
				cb_setListener_Lcom_belvitia_api_DropInListener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetListener_Lcom_belvitia_api_DropInListener_));
			return cb_setListener_Lcom_belvitia_api_DropInListener_;
		}

		static void n_SetListener_Lcom_belvitia_api_DropInListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener arrives as a raw reference and is wrapped as the IDropInListener
			// interface without taking ownership.
			var listener = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IDropInListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}

		[Register ("setListener", "(Lcom/belvitia/api/DropInListener;)V", "GetSetListener_Lcom_belvitia_api_DropInListener_Handler")]
		public virtual unsafe void SetListener (global::Com.Belvitia.Api.IDropInListener listener)
		{
			const string __id = "setListener.(Lcom/belvitia/api/DropInListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null Java reference. A non-null listener must
				// derive from Java.Lang.Object, or the cast throws.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener reachable until the Java call has returned.
				global::System.GC.KeepAlive (listener);
			}
		}

		IDropInListenerImplementor __CreateIDropInListenerImplementor ()
		{
			// Builds an IDropInListenerImplementor bound to this client and returns a new instance
			// on every call.
			return new IDropInListenerImplementor (this);
		}

	}
}

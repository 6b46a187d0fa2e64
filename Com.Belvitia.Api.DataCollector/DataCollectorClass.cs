/*
 * Lets .NET code create and call a Java device-data collector class through JNI. A wrapper is made
 * in one of two ways: it can wrap a Java reference that already exists, or it can build a new Java
 * object from a client argument in two steps. Calls to CollectDeviceData from .NET turn each
 * argument into a JNI handle and invoke the Java method virtually. Calls from Java into a managed
 * subclass that overrides CollectDeviceData come in through the static n_ methods. Their delegates
 * are built lazily by the handler methods named in each Register attribute. Every JNI access goes
 * through the one static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api;

/// <summary>
/// Binds the existing Java class com.belvitia.api.DataCollector. DoNotGenerateAcw stops a
/// Java wrapper class from being generated, so the Java class is used as it is.
/// </summary>
[global::Android.Runtime.Register ("com/belvitia/api/DataCollector", DoNotGenerateAcw=true)]
public class DataCollectorClass : global::Java.Lang.Object {
	/// <summary>
	/// One peer-member table is shared by every instance and keyed by the JNI class name. The
	/// class_ref, threshold and method lookups all read from it, so this string must match the
	/// Register attribute.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/DataCollector", typeof (DataCollectorClass));

	/// <summary>
	/// Raw handle of the Java class object, for internal code that needs the class reference
	/// itself.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java reference that already exists; transfer decides whether this wrapper takes
	/// ownership of that reference.
	/// </summary>
	protected DataCollectorClass (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belvitia.api']/class[@name='DataCollector']/constructor[@name='DataCollector' and count(parameter)=1 and parameter[1][@type='com.belvitia.api.BraintreeClient']]"
	[Register (".ctor", "(Lcom/belvitia/api/BraintreeClient;)V", "")]
	public unsafe DataCollectorClass (global::Com.Belvitia.Api.BraintreeClient braintreeClient) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Returns early when a Java peer is already attached, so a second Java object is not
		// created for the same wrapper.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Holds one stack slot for the single constructor argument; a null client is passed as
			// a null JNI reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((braintreeClient == null) ? IntPtr.Zero : ((global::Java.Lang.Object) braintreeClient).Handle);
			// The object is built in two steps around SetHandle, so the wrapper owns the new local
			// reference before FinishCreateInstance completes construction. The runtime type of
			// this is passed in, so a managed subclass can be told apart from this class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/belvitia/api/BraintreeClient;)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/belvitia/api/BraintreeClient;)V", this, __args);
		} finally {
			// Keeps the client wrapper reachable until the JNI call has finished with its handle.
			global::System.GC.KeepAlive (braintreeClient);
		}
	}

	/// <summary>
	/// Cached marshalling delegate for the two-argument overload; it stays null until it is first
	/// requested.
	/// </summary>
	static Delegate? cb_collectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute of CollectDeviceData(Context, callback); it creates the
	/// delegate on the first request and returns the cached one after that.
	/// </summary>
	static Delegate GetCollectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_Handler ()
	{
		if (cb_collectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_ == null)
			cb_collectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CollectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_);
		return cb_collectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_;
	}

	/// <summary>
	/// Runs when Java calls collectDeviceData on an object whose managed class overrides it. Each
	/// JNI handle is turned into its managed wrapper without taking ownership, and then the virtual
	/// method is dispatched.
	/// </summary>
	static void n_CollectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DataCollectorClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		var @callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IDataCollectorCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		__this.CollectDeviceData (context, @callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='DataCollector']/method[@name='collectDeviceData' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.belvitia.api.DataCollectorCallback']]"
	[Register ("collectDeviceData", "(Landroid/content/Context;Lcom/belvitia/api/DataCollectorCallback;)V", "GetCollectDeviceData_Landroid_content_Context_Lcom_belvitia_api_DataCollectorCallback_Handler")]
	public virtual unsafe void CollectDeviceData (global::Android.Content.Context? context, global::Com.Belvitia.Api.IDataCollectorCallback? callback)
	{
		try {
			// Holds two slots; a null context or callback is passed on as a null JNI reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// The lookup key is the method name plus its JNI signature and must match the Java
			// method exactly. Virtual invocation lets a Java-side override run.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("collectDeviceData.(Landroid/content/Context;Lcom/belvitia/api/DataCollectorCallback;)V", this, __args);
		} finally {
			// Keeps both wrappers reachable until Java returns, so their handles stay valid during
			// the call.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Cached delegate for the obsolete three-argument overload, filled lazily in the same way as
	/// the one above.
	/// </summary>
	static Delegate? cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_;
#pragma warning disable 0169
	[Obsolete]
	static Delegate GetCollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_Handler ()
	{
		if (cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_ == null)
			cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_);
		return cb_collectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_;
	}

	[Obsolete]
	static void n_CollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_merchantId, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DataCollectorClass> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer)!;
		// The merchant id arrives as a JNI string handle and is copied into a .NET string without
		// taking over the reference.
		var merchantId = JNIEnv.GetString (native_merchantId, JniHandleOwnership.DoNotTransfer)!;
		var @callback = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IDataCollectorCallback> (native__callback, JniHandleOwnership.DoNotTransfer)!;
		__this.CollectDeviceData (context, merchantId, @callback);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='DataCollector']/method[@name='collectDeviceData' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.belvitia.api.DataCollectorCallback']]"
	[Obsolete ("deprecated"), global::Android.Runtime.Register ("collectDeviceData", "(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DataCollectorCallback;)V", "GetCollectDeviceData_Landroid_content_Context_Ljava_lang_String_Lcom_belvitia_api_DataCollectorCallback_Handler")]
	public virtual unsafe void CollectDeviceData (global::Android.Content.Context? context, string? merchantId, global::Com.Belvitia.Api.IDataCollectorCallback? callback)
	{
		// The method creates its own local Java string here, before the try block, so the finally
		// block can release it even if the invocation throws.
		var native_merchantId = JNIEnv.NewString (merchantId);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_merchantId);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("collectDeviceData.(Landroid/content/Context;Ljava/lang/String;Lcom/belvitia/api/DataCollectorCallback;)V", this, __args);
		} finally {
			// Deletes the local string reference created above; the context and callback handles
			// belong to their wrappers and are not deleted.
			JNIEnv.DeleteLocalRef (native_merchantId);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (callback);
		}
	}
}

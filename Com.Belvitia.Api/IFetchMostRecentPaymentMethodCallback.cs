/*
 * Lets a Java onResult callback that reports a DropInResult or an Exception be used from both
 * sides of JNI. The invoker wraps a Java object that implements the interface, so managed code can
 * call onResult on it. Java calls on a managed implementation enter through the static handler,
 * which finds the managed object and forwards both arguments. Each invoker holds a global
 * reference to the wrapped object's class from its constructor until Dispose, and resolves the
 * method ID from that class on the first call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='FetchMostRecentPaymentMethodCallback']"
	[Register ("com/belvitia/api/FetchMostRecentPaymentMethodCallback", "", "Com.Belvitia.Api.IFetchMostRecentPaymentMethodCallbackInvoker")]
	public interface IFetchMostRecentPaymentMethodCallback : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The third argument names the handler method and the type and assembly that hold it. When
		/// a managed class implements this interface, the runtime calls that method to get the
		/// delegate it registers as the native body of onResult.
		/// </summary>
		[Register ("onResult", "(Lcom/belvitia/api/DropInResult;Ljava/lang/Exception;)V", "GetOnResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_Handler:Com.Belvitia.Api.IFetchMostRecentPaymentMethodCallbackInvoker, Com.Belvitia.Api")]
		void OnResult (global::Com.Belvitia.Api.DropInResult? p0, global::Java.Lang.Exception? p1);
	}

	[Register ("com/belvitia/api/FetchMostRecentPaymentMethodCallback", DoNotGenerateAcw=true)]
	internal class IFetchMostRecentPaymentMethodCallbackInvoker : global::Java.Lang.Object, IFetchMostRecentPaymentMethodCallback {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/FetchMostRecentPaymentMethodCallback", typeof (IFetchMostRecentPaymentMethodCallbackInvoker));

		/// <summary>
		/// This is the interface's own Java class, used only by Validate; class_ref below is
		/// instead the runtime class of the wrapped object.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IFetchMostRecentPaymentMethodCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFetchMostRecentPaymentMethodCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor call, so a handle that does not implement
			// the interface throws InvalidCastException before the wrapper takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.FetchMostRecentPaymentMethodCallback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The class reference is freed and zeroed before the base releases the object handle,
			// so a second Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFetchMostRecentPaymentMethodCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global one kept in class_ref, and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_Handler ()
		{
			// The delegate is built once and kept in a static field, so the function pointer
			// handed to Java stays reachable.
			if (cb_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_ == null)
				cb_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_OnResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_));
			return cb_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_;
		}

		static void n_OnResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because Java owns these references for the duration of the
			// call. The object behind native__this is assumed to exist, hence the null-forgiving
			// operator.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IFetchMostRecentPaymentMethodCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnResult (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_;
		public unsafe void OnResult (global::Com.Belvitia.Api.DropInResult? p0, global::Java.Lang.Exception? p1)
		{
			// The method ID is looked up once per invoker on the wrapped object's class and reused
			// on later calls.
			if (id_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/belvitia/api/DropInResult;Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (Handle, id_onResult_Lcom_belvitia_api_DropInResult_Ljava_lang_Exception_, __args);
		}
	}
}

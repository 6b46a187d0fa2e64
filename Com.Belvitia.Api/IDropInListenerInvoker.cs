/*
 * Wraps a Java object that implements DropInListener so C# code can call onDropInFailure and
 * onDropInSuccess on it. It also supplies the static n_ entry points through which Java calls a C#
 * implementation of IDropInListener. The handler getters named in the interface's Register
 * attributes hand those entry points to the runtime as cached delegates. Calls into Java use
 * method IDs looked up on the wrapped object's own class, which is kept in a global reference for
 * the invoker's lifetime and released in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	[Register ("com/belvitia/api/DropInListener", DoNotGenerateAcw=true)]
	internal class IDropInListenerInvoker : global::Java.Lang.Object, IDropInListener {

		/// <summary>
		/// Keyed on the interface's JNI name; java_class_ref reads its class handle for the type
		/// check in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/DropInListener", typeof (IDropInListenerInvoker));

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
			// Gives the object's concrete class from class_ref, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IDropInListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDropInListener> (handle, transfer);
		}

		/// <summary>
		/// Called inside the base constructor's argument, before any handle is bound, so an object
		/// that does not implement the interface throws InvalidCastException and no invoker is
		/// created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.DropInListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global reference is deleted at most once, because zeroing it makes later calls
			// skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDropInListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference would be invalid after this native frame, so it is promoted
			// to a global one and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onDropInFailure_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnDropInFailure_Ljava_lang_Exception_Handler ()
		{
			// Built on first request and kept in a static field; both handler getters use the same
			// _JniMarshal_PPL_V shape of environment, receiver and one reference.
			if (cb_onDropInFailure_Ljava_lang_Exception_ == null)
				cb_onDropInFailure_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnDropInFailure_Ljava_lang_Exception_));
			return cb_onDropInFailure_Ljava_lang_Exception_;
		}

		/// <summary>
		/// Java-to-C# path for onDropInFailure: it finds the C# listener behind native__this and
		/// wraps the exception, taking ownership of neither reference.
		/// </summary>
		static void n_OnDropInFailure_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IDropInListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDropInFailure (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDropInFailure_Ljava_lang_Exception_;
		public unsafe void OnDropInFailure (global::Java.Lang.Exception? p0)
		{
			// Looked up once per invoker on the first call and reused, since a JNI method ID stays
			// valid while its class is loaded.
			if (id_onDropInFailure_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onDropInFailure_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onDropInFailure", "(Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [1];
			// The exception is passed as its existing handle, so no local reference is created
			// here and nothing needs freeing after the call.
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onDropInFailure_Ljava_lang_Exception_, __args);
		}

		static Delegate? cb_onDropInSuccess_Lcom_belvitia_api_DropInResult_;
#pragma warning disable 0169
		static Delegate GetOnDropInSuccess_Lcom_belvitia_api_DropInResult_Handler ()
		{
			if (cb_onDropInSuccess_Lcom_belvitia_api_DropInResult_ == null)
				cb_onDropInSuccess_Lcom_belvitia_api_DropInResult_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnDropInSuccess_Lcom_belvitia_api_DropInResult_));
			return cb_onDropInSuccess_Lcom_belvitia_api_DropInResult_;
		}

		static void n_OnDropInSuccess_Lcom_belvitia_api_DropInResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Same path for success: the DropInResult handle is wrapped without taking ownership
			// and handed to the C# listener's OnDropInSuccess.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IDropInListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.DropInResult> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDropInSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onDropInSuccess_Lcom_belvitia_api_DropInResult_;
		public unsafe void OnDropInSuccess (global::Com.Belvitia.Api.DropInResult? p0)
		{
			// Cached separately from the failure method's ID, and each is filled on its own first
			// call.
			if (id_onDropInSuccess_Lcom_belvitia_api_DropInResult_ == IntPtr.Zero)
				id_onDropInSuccess_Lcom_belvitia_api_DropInResult_ = JNIEnv.GetMethodID (class_ref, "onDropInSuccess", "(Lcom/belvitia/api/DropInResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onDropInSuccess_Lcom_belvitia_api_DropInResult_, __args);
		}
	}
}

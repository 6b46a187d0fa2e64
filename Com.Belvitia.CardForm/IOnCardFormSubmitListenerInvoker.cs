/*
 * Lets managed code fire onCardFormSubmit on a Java object that implements the card form's submit
 * listener, and routes Java calls of that method into a managed listener. The method takes and
 * returns nothing, so the outbound call passes a null argument block and the inbound handler only
 * has to find the managed object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Cardform
{
	[global::Android.Runtime.Register ("com/belvitia/cardform/OnCardFormSubmitListener", DoNotGenerateAcw=true)]
	internal class IOnCardFormSubmitListenerInvoker : global::Java.Lang.Object, IOnCardFormSubmitListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/cardform/OnCardFormSubmitListener", typeof (IOnCardFormSubmitListenerInvoker));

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

		public static IOnCardFormSubmitListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnCardFormSubmitListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf also accepts subclasses and any class that implements the interface.
			// Anything else gets an InvalidCastException naming both classes.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.cardform.OnCardFormSubmitListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing class_ref makes any later Dispose skip DeleteGlobalRef, and this happens
			// before base.Dispose releases the object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnCardFormSubmitListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onCardFormSubmit;
#pragma warning disable 0169
		static Delegate GetOnCardFormSubmitHandler ()
		{
			// The cast picks _JniMarshal_PP_V, the delegate shape for a ()V method; the cached
			// instance keeps the native entry point reachable.
			if (cb_onCardFormSubmit == null)
				cb_onCardFormSubmit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCardFormSubmit);
			return cb_onCardFormSubmit;
		}

		static void n_OnCardFormSubmit (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is the Java listener, and the managed object registered for that handle
			// receives the call.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Cardform.IOnCardFormSubmitListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCardFormSubmit ();
		}
#pragma warning restore 0169

		IntPtr id_onCardFormSubmit;
		public unsafe void OnCardFormSubmit ()
		{
			// The method ID is looked up on the first call against the wrapped object's class and
			// kept per invoker. Arguments are null because the signature ()V has no parameters.
			if (id_onCardFormSubmit == IntPtr.Zero)
				id_onCardFormSubmit = JNIEnv.GetMethodID (class_ref, "onCardFormSubmit", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCardFormSubmit, null);
		}
	}
}

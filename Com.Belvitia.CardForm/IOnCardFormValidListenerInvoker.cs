/*
 * Carries the card form's validity notification between Java and managed code. Managed code can
 * call onCardFormValid(boolean) on a Java listener through this invoker, and a Java call on a
 * managed listener reaches it through the static handler. The only argument is a boolean, so
 * unlike object arguments it needs no wrapper lookup on either side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Cardform
{
	[global::Android.Runtime.Register ("com/belvitia/cardform/OnCardFormValidListener", DoNotGenerateAcw=true)]
	internal class IOnCardFormValidListenerInvoker : global::Java.Lang.Object, IOnCardFormValidListener {
		/// <summary>
		/// Keyed by the listener interface's JNI name; both java_class_ref and the managed peer
		/// type come from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/cardform/OnCardFormValidListener", typeof (IOnCardFormValidListenerInvoker));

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

		public static IOnCardFormValidListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnCardFormValidListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// For instance, a handle to a java.lang.String fails here, and the message reports
			// java.lang.String against the listener's name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.cardform.OnCardFormValidListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnCardFormValidListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// This needs Handle, which the base constructor has already set from the validated
			// handle. The local class reference is released once its global copy is stored.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onCardFormValid_Z;
#pragma warning disable 0169
		static Delegate GetOnCardFormValid_ZHandler ()
		{
			// The delegate is built on first request and cached, so every registration shares one
			// delegate of type _JniMarshal_PPZ_V, the shape for (Z)V.
			if (cb_onCardFormValid_Z == null)
				cb_onCardFormValid_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_OnCardFormValid_Z);
			return cb_onCardFormValid_Z;
		}

		static void n_OnCardFormValid_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// p0 arrives as a plain bool, so only the receiver needs resolving from its JNI
			// handle.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Cardform.IOnCardFormValidListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCardFormValid (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCardFormValid_Z;
		public unsafe void OnCardFormValid (bool p0)
		{
			if (id_onCardFormValid_Z == IntPtr.Zero)
				id_onCardFormValid_Z = JNIEnv.GetMethodID (class_ref, "onCardFormValid", "(Z)V");
			// A single JValue holds the bool. The signature (Z)V passed to GetMethodID must match
			// the Java method exactly, or the lookup fails.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onCardFormValid_Z, __args);
		}
	}
}

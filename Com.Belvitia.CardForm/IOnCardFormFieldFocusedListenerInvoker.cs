/*
 * Wraps a Java object that implements the card form's field-focus listener, so managed code can
 * call onCardFormFieldFocused on it, and carries Java calls on managed listeners into managed
 * code. Construction checks the object's type and keeps a global reference to its runtime class.
 * The first call resolves the method ID from that class, and later calls reuse it. Dispose frees
 * the class reference before the base releases the object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Cardform
{
	[global::Android.Runtime.Register ("com/belvitia/cardform/OnCardFormFieldFocusedListener", DoNotGenerateAcw=true)]
	internal class IOnCardFormFieldFocusedListenerInvoker : global::Java.Lang.Object, IOnCardFormFieldFocusedListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/cardform/OnCardFormFieldFocusedListener", typeof (IOnCardFormFieldFocusedListenerInvoker));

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
			// Unlike the static java_class_ref, this reports the wrapped object's actual class,
			// which may be any class that implements the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IOnCardFormFieldFocusedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// GetObject<T> returns the managed object already tied to the handle or creates a
			// wrapper for it, with transfer deciding who owns the reference.
			return global::Java.Lang.Object.GetObject<IOnCardFormFieldFocusedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.cardform.OnCardFormFieldFocusedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnCardFormFieldFocusedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Method lookups use the class of the object itself. Its local reference is promoted
			// to a global one that outlives this JNI frame and is then freed, so no local slot
			// stays held.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onCardFormFieldFocused_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetOnCardFormFieldFocused_Landroid_view_View_Handler ()
		{
			if (cb_onCardFormFieldFocused_Landroid_view_View_ == null)
				cb_onCardFormFieldFocused_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCardFormFieldFocused_Landroid_view_View_);
			return cb_onCardFormFieldFocused_Landroid_view_View_;
		}

		static void n_OnCardFormFieldFocused_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Java passes the listener and the focused View as local references it still owns,
			// hence DoNotTransfer for both. The View is wrapped as Android.Views.View and passed
			// on unchanged.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Cardform.IOnCardFormFieldFocusedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCardFormFieldFocused (p0);
		}
#pragma warning restore 0169

		IntPtr id_onCardFormFieldFocused_Landroid_view_View_;
		public unsafe void OnCardFormFieldFocused (global::Android.Views.View? p0)
		{
			if (id_onCardFormFieldFocused_Landroid_view_View_ == IntPtr.Zero)
				id_onCardFormFieldFocused_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onCardFormFieldFocused", "(Landroid/view/View;)V");
			// One JValue holds the View's JNI handle; stackalloc keeps the argument block on the
			// stack for this call only.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onCardFormFieldFocused_Landroid_view_View_, __args);
		}
	}
}

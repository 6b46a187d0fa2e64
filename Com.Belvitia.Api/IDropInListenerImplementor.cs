/*
 * Implements DropInListener as a Java-visible class that turns each Java callback into a C# event
 * raised on behalf of sender; DropInClient's events attach their handlers to its two delegate
 * fields.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Api {

	[Register ("mono/com/belvitia/api/DropInListenerImplementor")]
	internal sealed class IDropInListenerImplementor : global::Java.Lang.Object, IDropInListener {

		object sender;

		/// <summary>
		/// The Java object is allocated in the base constructor call, before this body runs, and
		/// FinishCreateInstance then runs its no-argument Java constructor.
		/// </summary>
		public IDropInListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/belvitia/api/DropInListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler<DropInFailureEventArgs>? OnDropInFailureHandler;
#pragma warning restore 0649

		public void OnDropInFailure (global::Java.Lang.Exception? p0)
		{
			// Copies the delegate first, so a handler removed on another thread between the check
			// and the call cannot cause a null invocation; with no handler the callback is
			// ignored.
			var __h = OnDropInFailureHandler;
			if (__h != null)
				__h (sender, new DropInFailureEventArgs (p0));
		}

#pragma warning disable 0649
		public EventHandler<DropInSuccessEventArgs>? OnDropInSuccessHandler;
#pragma warning restore 0649

		public void OnDropInSuccess (global::Com.Belvitia.Api.DropInResult? p0)
		{
			var __h = OnDropInSuccessHandler;
			if (__h != null)
				__h (sender, new DropInSuccessEventArgs (p0));
		}

		/// <summary>
		/// True only when both handlers are gone, which is when the event code detaches the
		/// listener.
		/// </summary>
		internal static bool __IsEmpty (IDropInListenerImplementor value)
		{
			return value.OnDropInFailureHandler == null && value.OnDropInSuccessHandler == null;
		}
	}
}

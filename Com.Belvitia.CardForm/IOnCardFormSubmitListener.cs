/*
 * Exposes a no-argument Java listener interface to .NET for managed implementations.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Cardform
{
	/// <java-name>com/belvitia/cardform/OnCardFormSubmitListener</java-name>
	[global::Android.Runtime.Register ("com/belvitia/cardform/OnCardFormSubmitListener", "", "Com.Belvitia.Cardform.IOnCardFormSubmitListenerInvoker")]
	public interface IOnCardFormSubmitListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Signature ()V takes nothing and returns void; the third string names the invoker handler
		/// used for the binding.
		/// </summary>
		[global::Android.Runtime.Register ("onCardFormSubmit", "()V", "GetOnCardFormSubmitHandler:Com.Belvitia.Cardform.IOnCardFormSubmitListenerInvoker, Com.Belvitia.CardForm")]
		void OnCardFormSubmit ();
	}
}

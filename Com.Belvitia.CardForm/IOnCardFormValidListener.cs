/*
 * Exposes a Java listener interface to .NET whose single callback carries one boolean.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Cardform
{
	/// <java-name>com/belvitia/cardform/OnCardFormValidListener</java-name>
	[global::Android.Runtime.Register ("com/belvitia/cardform/OnCardFormValidListener", "", "Com.Belvitia.Cardform.IOnCardFormValidListenerInvoker")]
	public interface IOnCardFormValidListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Signature (Z)V: Z is the JNI code for a Java boolean, passed in as p0, with no return
		/// value.
		/// </summary>
		[global::Android.Runtime.Register ("onCardFormValid", "(Z)V", "GetOnCardFormValid_ZHandler:Com.Belvitia.Cardform.IOnCardFormValidListenerInvoker, Com.Belvitia.CardForm")]
		void OnCardFormValid (bool p0);
	}
}

/*
 * Exposes a Java listener interface to .NET so managed classes can implement it and receive a View
 * from Java callbacks.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Cardform
{
	/// <java-name>com/belvitia/cardform/OnCardFormFieldFocusedListener</java-name>
	[global::Android.Runtime.Register ("com/belvitia/cardform/OnCardFormFieldFocusedListener", "", "Com.Belvitia.Cardform.IOnCardFormFieldFocusedListenerInvoker")]
	public interface IOnCardFormFieldFocusedListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Signature (Landroid/view/View;)V takes one View and returns void; p0 is nullable, so
		/// implementations should handle null.
		/// </summary>
		[global::Android.Runtime.Register ("onCardFormFieldFocused", "(Landroid/view/View;)V", "GetOnCardFormFieldFocused_Landroid_view_View_Handler:Com.Belvitia.Cardform.IOnCardFormFieldFocusedListenerInvoker, Com.Belvitia.CardForm")]
		void OnCardFormFieldFocused (global::Android.Views.View? p0);
	}
}

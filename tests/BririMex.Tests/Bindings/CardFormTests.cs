/*
 * Checks the card-form listener bindings in both directions. Java calls made on a C# listener's
 * Java peer must reach its C# methods, and a listener class defined on the Java side must be
 * reachable from C# through the binding's interface wrappers. Both listeners record calls in
 * order, so one list comparison checks the names, the arguments and the order.
 */
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Android.Views;
using Com.Belvitia.Cardform;
using Java.Interop;
using Xunit;

namespace BririMex.Tests.Bindings
{
	public class CardFormTests
	{
		class Listener : Java.Lang.Object, IOnCardFormSubmitListener, IOnCardFormValidListener, IOnCardFormFieldFocusedListener
		{
			public readonly List<object> Calls = new List<object>();

			public void OnCardFormSubmit() => Calls.Add("submit");

			public void OnCardFormValid(bool p0) => Calls.Add(p0);

			public void OnCardFormFieldFocused(View? p0) => Calls.Add(p0);
		}

		/// <summary>
		/// Declares a Java class that implements the three listener interfaces; each JavaMember
		/// ties a JNI name and signature to the private method run for it.
		/// </summary>
		[JavaClass("test/cardform/Listener", "com/belvitia/cardform/OnCardFormSubmitListener", "com/belvitia/cardform/OnCardFormValidListener", "com/belvitia/cardform/OnCardFormFieldFocusedListener")]
		class JavaListener : JavaVMObject
		{
			public readonly List<object> Calls = new List<object>();

			[JavaMember("onCardFormSubmit.()V")]
			void Submit() => Calls.Add("submit");

			[JavaMember("onCardFormValid.(Z)V")]
			void Valid(bool valid) => Calls.Add(valid);

			[JavaMember("onCardFormFieldFocused.(Landroid/view/View;)V")]
			void Focused(JavaVMObject view) => Calls.Add(view);
		}

		[Fact]
		public void JavaCallsReachTheCSharpListener()
		{
			var listener = new Listener();
			var view = new View(Application.Context);
			var java = JavaVM.ObjectOf(listener);
			java.Call("onCardFormSubmit.()V");
			java.Call("onCardFormValid.(Z)V", false);
			java.Call("onCardFormFieldFocused.(Landroid/view/View;)V", JavaVM.ObjectOf(view));

			Assert.Equal(new object[] { "submit", false, view }, listener.Calls);
		}

		[Fact]
		public void JavaListenerIsCalledThroughItsInvokers()
		{
			var java = new JavaListener();
			var view = new View(Application.Context);
			var handle = JavaVM.NewRef(java);
			// The first two lookups leave the handle with the caller; the last uses
			// TransferLocalRef, which hands the reference over, so it has to come last.
			Java.Lang.Object.GetObject<IOnCardFormSubmitListener>(handle, JniHandleOwnership.DoNotTransfer)!.OnCardFormSubmit();
			Java.Lang.Object.GetObject<IOnCardFormValidListener>(handle, JniHandleOwnership.DoNotTransfer)!.OnCardFormValid(true);
			Java.Lang.Object.GetObject<IOnCardFormFieldFocusedListener>(handle, JniHandleOwnership.TransferLocalRef)!.OnCardFormFieldFocused(view);

			// The C# view arrives on the Java side as its Java peer.
			Assert.Equal(new object[] { "submit", true, JavaVM.ObjectOf(view) }, java.Calls);
		}
	}
}

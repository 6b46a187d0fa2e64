using System;
using Android.Views;
using Com.Belvitia.Cardform;
using Java.Interop;

// The card form holds its listeners as Java objects and calls them; here the Java side makes those
// calls on the listener's Java object, as the card form would.
var listener = new PrintingListener();
var field = new View(Android.App.Application.Context);
var java = JavaVM.ObjectOf(listener);
java.Call("onCardFormFieldFocused.(Landroid/view/View;)V", JavaVM.ObjectOf(field));
java.Call("onCardFormValid.(Z)V", false);
java.Call("onCardFormValid.(Z)V", true);
java.Call("onCardFormSubmit.()V");

class PrintingListener : Java.Lang.Object, IOnCardFormSubmitListener, IOnCardFormValidListener, IOnCardFormFieldFocusedListener
{
	public void OnCardFormFieldFocused(View? field) => Console.WriteLine($"field focused: {field?.GetType().FullName}");

	public void OnCardFormValid(bool valid) => Console.WriteLine($"form valid: {valid}");

	public void OnCardFormSubmit() => Console.WriteLine("form submitted");
}

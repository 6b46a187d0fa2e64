 /*
  * Runs a card-entry form and hands the payment nonce it returns to a controller on screen.
  * AddCreditCard stores a static update flag and adds a fragment with no view, and its OnCreate
  * starts the form for a result. OnActivityResult reads the nonce and passes it, with the flag, to
  * the PaymentListener that ProvidingController finds. It then removes the fragment.
  * ProvidingController finds that listener through GetTopMostController, which walks presented,
  * child, tab and navigation controllers down to the one on top.
  */
 using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Belvitia.Api.Dropin;
using Com.Belvitia.Api.Dropin.Utils;
using Log = WelbeBex.Serilog.XLog;

using WelbeBex.Xplat.UI.Droid;
using Status = Android.App.Result;

namespace BririMex.Controllers
{
    public class CreditcardFragment : Android.App.Fragment
    {
        /// <summary>
        /// Request code passed to StartActivityForResult; OnActivityResult checks it to recognise
        /// this form's result and passes all other codes straight to the base class.
        /// </summary>
        private const int REQUEST_CREDITCARD = 1400;

        /// <summary>
        /// Implemented by a controller that wants the nonce; ProvidingController looks for it on
        /// the top-most controller, that controller's navigation controller, then the activity's
        /// content controller.
        /// </summary>
        public interface PaymentListener
        {
            void OnPaymentNonce(string nonce, bool isUpdatingPaymentMethod);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A non-null bundle means the fragment is being recreated, so the form was already
            // started and its result will still arrive; launching again would open a second form.
            if (savedInstanceState == null)
            {
                LaunchBraintree();
            }
        }

        /// <summary>
        /// Static, so it outlives a recreated fragment instance; a second AddCreditCard call before
        /// the result arrives overwrites it for both.
        /// </summary>
        private static bool IsUpdatingPaymentMethod;

        public static void AddCreditCard(XViewController controller, bool isUpdatingPaymentMethod = false)
        {

            Log.Info("(CredcardFragment) AddCreditCard() called");

            // Set before the transaction so the value is in place when the form's result is
            // handled.
            IsUpdatingPaymentMethod = isUpdatingPaymentMethod;

            controller.Activity.FragmentManager.BeginTransaction().Add(CreditcardFragment.NewInstance(GetIdentifierForController(controller)), "CreditCardFragment").Commit();
        }

        private static CreditcardFragment NewInstance(string listenerIdentifier)
        {
            Bundle args = new Bundle();

            // The Arguments bundle stays empty; listenerIdentifier is not stored in it.
            CreditcardFragment creditcardFragment = new CreditcardFragment();
            creditcardFragment.Arguments = args;
            return creditcardFragment;
        }

        /// <summary>
        /// For example, a controller of type A in assembly B yields A's full name followed by B's
        /// full display name.
        /// </summary>
        private static string GetIdentifierForController(WelbeBex.Xplat.UI.IViewController controller) => controller.GetType().AssemblyQualifiedName;



        private void Finish()
        {
            // CommitAllowingStateLoss avoids the exception a plain Commit throws once the activity
            // has saved its state.
            FragmentManager.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        private void LaunchBraintree()
        {
            DropInRequest dropInRequest = new DropInRequest();
            dropInRequest.ClientToken("YOUR_BRAINTREE_CLIENT_TOKEN");

            Log.Info("(CreditcardFragment) About to start DropInRequest");

            StartActivityForResult(dropInRequest.GetIntent(Activity), REQUEST_CREDITCARD);
        }

        public override void OnActivityResult(int requestCode, Status resultCode, Intent data)
        {
            if (requestCode == REQUEST_CREDITCARD)
            {
                if (resultCode == Status.Ok)
                {
                    try
                    {
                        // If data or the extra is null, this line or the nonce access below
                        // throws, and the catch logs it instead of crashing.
                        var result = (DropInResult)data.GetParcelableExtra(DropInResult.ExtraDropInResult);

                        Log.Error("Nonce received");

                        PaymentListener listener = GetPaymentListener();

                        if (listener != null)
                        {
                            listener.OnPaymentNonce(result.PaymentMethodNonce.Nonce, IsUpdatingPaymentMethod);
                        }
                        else
                        {
                            Log.Debug("The camera listener is null.");
                        }
                    }

                    catch (Exception e)
                    {
                        Log.Error("Unable to process result " + e.Message);
                    }
                }
                else if (resultCode == Status.Canceled)
                {
                    Log.Debug("User cancelled CC attempt");
                }
                else
                {
                    // Neither Ok nor Canceled means the form reported an error; data or the extra
                    // may be null, hence the null-conditionals.
                    var error = (Exception)data?.GetSerializableExtra(DropInActivity.ExtraError);

                    Log.Error("Processing Exception " + error?.Message);
                }
                // Runs for success, cancel and error alike, so the fragment is removed after any
                // result for this request code.
                Finish();
            };

            base.OnActivityResult(requestCode, resultCode, data);
        }

        private PaymentListener GetPaymentListener() => ProvidingController<PaymentListener>();

        private T ProvidingController<T>() where T : class
        {
            // Root of the search; it is also the fallback when neither the top-most controller nor
            // its navigation controller implements T.
            XViewController viewController = (Activity as XAppCompatActivity).ContentController;

            WelbeBex.Xplat.UI.IViewController topMostViewController = GetTopMostController(viewController);

            if (topMostViewController != null)
            {
                // if top most is T then return it
                if (topMostViewController is T t)
                {
                    return t;
                }

                // otherwise check top most's navigation controller
                if (topMostViewController.NavigationController is T)
                {
                    return topMostViewController.NavigationController as T;
                }

                // or back to the original controller if it is T
                return viewController as T;
            }

            // or back to the original controller if it is T
            return viewController as T;
        }

        /// <summary>
        /// Recursive descent. For example, a navigation controller whose TopController presents a
        /// modal X gives X: the nav branch recurses into the top controller, whose
        /// PresentedController branch then recurses into X. A null input, such as a tab bar with no
        /// selection, returns null.
        /// </summary>
        public WelbeBex.Xplat.UI.IViewController GetTopMostController(WelbeBex.Xplat.UI.IViewController current)
        {
            // if top presented than use it
            if (current?.PresentedController != null)
            {
                return GetTopMostController(current.PresentedController);
            }

            // if a child of an XViewController is presenting than use it
            if (current != null)
            {
                var controller = current as XViewController;

                // Only the first child that is presenting is used; its result replaces current and
                // is then checked by the tab bar and navigation branches below.
                if (controller != null && controller.GetChildControllers().Any())
                {
                    var visibleChild = controller.GetChildControllers().FirstOrDefault(child => child.PresentedController != null);
                    if (visibleChild != null)
                    {
                        var newCurrent = GetTopMostController(visibleChild);
                        if (newCurrent != null)
                        {
                            current = newCurrent;
                        }
                    }
                }
            }

            // if current is tab bar than use selected
            {
                // The selected tab's controller is followed; if it is null the recursion returns
                // null, and ProvidingController then falls back to the content controller.
                if (current is XTabBarController controller)
                {
                    return GetTopMostController(controller.SelectedController);
                }
            }
            if (current is XNavigationController navigationController)
            {
                // if navigation controller has top use it
                if (navigationController.TopController != null)
                {
                    return GetTopMostController(navigationController.TopController);
                }

                // if nav controller is presenting than get it's presented
                {
                    // Reached only when the navigation controller has no TopController.
                    if (navigationController.PresentedController != null)
                    {
                        return GetTopMostController(navigationController.PresentedController);
                    }
                }
            }

            // use current
            return current;
        }
    }



}

/*
 * Exposes the Java GooglePayListener as the GooglePayFailure and GooglePaySuccess events on
 * GooglePayClient. One IGooglePayListenerImplementor, held weakly, serves both events. The first
 * handler added to either event makes it through __CreateIGooglePayListenerImplementor and
 * registers it with SetListener, and later handlers attach to that same object.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Api {
	public partial class GooglePayClient {

		#region "Event implementation for Com.Belvitia.Api.IGooglePayListener"
		WeakReference? weak_implementor_SetListener;

		public event EventHandler<GooglePayFailureEventArgs> GooglePayFailure {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Belvitia.Api.IGooglePayListener, global::Com.Belvitia.Api.IGooglePayListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIGooglePayListenerImplementor,
						SetListener,
						__h => __h.OnGooglePayFailureHandler += value);
			}
			remove {
				// After a handler is removed, __IsEmpty checks whether any remain on either event,
				// and only if none do does SetListener(null) detach the listener from the Java
				// client.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Belvitia.Api.IGooglePayListener, global::Com.Belvitia.Api.IGooglePayListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Belvitia.Api.IGooglePayListenerImplementor.__IsEmpty,
						__v => SetListener (null),
						__h => __h.OnGooglePayFailureHandler -= value);
			}
		}

		public event EventHandler<GooglePaySuccessEventArgs> GooglePaySuccess {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Belvitia.Api.IGooglePayListener, global::Com.Belvitia.Api.IGooglePayListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIGooglePayListenerImplementor,
						SetListener,
						__h => __h.OnGooglePaySuccessHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Belvitia.Api.IGooglePayListener, global::Com.Belvitia.Api.IGooglePayListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Belvitia.Api.IGooglePayListenerImplementor.__IsEmpty,
						__v => SetListener (null),
						__h => __h.OnGooglePaySuccessHandler -= value);
			}
		}
		#endregion
	}
}

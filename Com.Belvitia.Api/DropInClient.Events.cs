/*
 * Exposes the Java DropInListener as two C# events on DropInClient. Both events share one
 * IDropInListenerImplementor registered through SetListener. The first subscription to either
 * event creates and registers it, and SetListener(null) clears it only when neither event has a
 * handler left.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Api {
	public partial class DropInClient {

		#region "Event implementation for Com.Belvitia.Api.IDropInListener"
		/// <summary>
		/// Held weakly, so this field does not keep the implementor alive; if it has been
		/// collected, the next subscription makes a fresh one.
		/// </summary>
		WeakReference? weak_implementor_SetListener;

		public event EventHandler<DropInFailureEventArgs> DropInFailure {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Belvitia.Api.IDropInListener, global::Com.Belvitia.Api.IDropInListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIDropInListenerImplementor,
						SetListener,
						__h => __h.OnDropInFailureHandler += value);
			}
			remove {
				// __IsEmpty is checked after a handler is removed, so unsubscribing from failure
				// while success still has handlers leaves the listener in place.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Belvitia.Api.IDropInListener, global::Com.Belvitia.Api.IDropInListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Belvitia.Api.IDropInListenerImplementor.__IsEmpty,
						__v => SetListener (null),
						__h => __h.OnDropInFailureHandler -= value);
			}
		}

		public event EventHandler<DropInSuccessEventArgs> DropInSuccess {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Belvitia.Api.IDropInListener, global::Com.Belvitia.Api.IDropInListenerImplementor>(
						ref weak_implementor_SetListener,
						__CreateIDropInListenerImplementor,
						SetListener,
						__h => __h.OnDropInSuccessHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Belvitia.Api.IDropInListener, global::Com.Belvitia.Api.IDropInListenerImplementor>(
						ref weak_implementor_SetListener,
						global::Com.Belvitia.Api.IDropInListenerImplementor.__IsEmpty,
						__v => SetListener (null),
						__h => __h.OnDropInSuccessHandler -= value);
			}
		}
		#endregion
	}
}

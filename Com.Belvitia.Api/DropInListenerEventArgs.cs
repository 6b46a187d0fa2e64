/*
 * Carries the single argument of each DropInListener callback to C# event handlers; either
 * argument may be null, because a zero Java handle is converted to null.
 */
using System;
using Android.Runtime;

namespace Com.Belvitia.Api {

	public partial class DropInFailureEventArgs : global::System.EventArgs {

		public DropInFailureEventArgs (global::Java.Lang.Exception? p0)
		{
			this.p0 = p0;
		}

		global::Java.Lang.Exception? p0;
		public global::Java.Lang.Exception? P0 {
			get { return p0; }
		}
	}

	public partial class DropInSuccessEventArgs : global::System.EventArgs {

		public DropInSuccessEventArgs (global::Com.Belvitia.Api.DropInResult? p0)
		{
			this.p0 = p0;
		}

		global::Com.Belvitia.Api.DropInResult? p0;
		public global::Com.Belvitia.Api.DropInResult? P0 {
			get { return p0; }
		}
	}
}

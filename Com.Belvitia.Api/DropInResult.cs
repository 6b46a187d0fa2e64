/*
 * Wraps the Java class com/belvitia/api/DropInResult, which has only the constructor that wraps an
 * existing Java object. Its property calls the Java getter through the JNI member table and
 * returns the payment method nonce as a PaymentMethodNonce wrapper, or null when Java returns
 * none. ExtraDropInResult mirrors the Java EXTRA_DROP_IN_RESULT field as a C# constant.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInResult']"
	[Register ("com/belvitia/api/DropInResult", DoNotGenerateAcw=true)]
	public class DropInResult : global::Java.Lang.Object {

		/// <summary>
		/// A compile-time constant, so reading it makes no JNI call; it must stay equal to the Java
		/// field's value.
		/// </summary>
		[Register ("EXTRA_DROP_IN_RESULT")]
		public const string ExtraDropInResult = "com.belvitia.api.EXTRA_DROP_IN_RESULT";

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/DropInResult", typeof (DropInResult));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DropInResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInResult']/method[@name='getPaymentMethodNonce' and count(parameter)=0]"
		public unsafe global::Com.Belvitia.Api.PaymentMethodNonce? PaymentMethodNonce {
			[Register ("getPaymentMethodNonce", "()Lcom/belvitia/api/PaymentMethodNonce;", "")]
			get {
				// The id is the method name plus its JNI signature, and the call is virtual, so a
				// Java subclass's override of getPaymentMethodNonce is the one that runs.
				const string __id = "getPaymentMethodNonce.()Lcom/belvitia/api/PaymentMethodNonce;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetObject to release, and
				// a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.PaymentMethodNonce> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

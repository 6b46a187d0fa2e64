/*
 * Wraps the Java class com/belvitia/api/DropInRequest. The public no-argument constructor creates
 * a new Java instance and binds it to this C# object. The protected constructor wraps one that
 * Java code already made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInRequest']"
	[Register ("com/belvitia/api/DropInRequest", DoNotGenerateAcw=true)]
	public class DropInRequest : global::Java.Lang.Object {

		/// <summary>
		/// JNI member table for the Java class, shared by all instances; the constructor uses it to
		/// find the ()V constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/DropInRequest", typeof (DropInRequest));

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

		protected DropInRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.belvitia.api']/class[@name='DropInRequest']/constructor[@name='DropInRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DropInRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer, so only one Java
			// instance is ever made for it.
			if (Handle != IntPtr.Zero)
				return;

			// The null arguments match the empty ()V signature, and GetType() lets a C# subclass
			// create its own Java peer class. SetHandle must take the new local reference before
			// FinishCreateInstance runs the Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}

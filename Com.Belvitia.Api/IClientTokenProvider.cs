/*
 * Binds the Java interface com/belvitia/api/ClientTokenProvider, whose single method returns a
 * client token string. Java calls a C# implementation through n_GetClientToken, which it reaches
 * by the handler getter named in the Register attribute. A Java implementation is wrapped in
 * IClientTokenProviderInvoker so C# code can call it. Strings cross the boundary as JNI local
 * references that are converted and released on each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belvitia.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belvitia.api']/interface[@name='ClientTokenProvider']"
	[Register ("com/belvitia/api/ClientTokenProvider", "", "Com.Belvitia.Api.IClientTokenProviderInvoker")]
	public interface IClientTokenProvider : IJavaObject, IDisposable, IJavaPeerable {

		/// <summary>
		/// The third Register argument names the static handler getter, and the invoker type in
		/// this assembly, that the runtime uses for calls in both directions.
		/// </summary>
		[Register ("getClientToken", "()Ljava/lang/String;", "GetGetClientTokenHandler:Com.Belvitia.Api.IClientTokenProviderInvoker, Com.Belvitia.Api")]
		string? GetClientToken ();
	}

	[Register ("com/belvitia/api/ClientTokenProvider", DoNotGenerateAcw=true)]
	internal class IClientTokenProviderInvoker : global::Java.Lang.Object, IClientTokenProvider {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/belvitia/api/ClientTokenProvider", typeof (IClientTokenProviderInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the wrapped object's concrete Java class, captured in the constructor,
			// rather than the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IClientTokenProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IClientTokenProvider> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle to an object that does not implement
		/// ClientTokenProvider fails with InvalidCastException naming the object's real class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.belvitia.api.ClientTokenProvider"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Releases the class's global reference once and then zeroes it, so a second Dispose
			// does nothing here before the base cleanup runs.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IClientTokenProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the object's class to a global reference, since the local one is valid only
			// during the current native call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getClientToken;
#pragma warning disable 0169
		static Delegate GetGetClientTokenHandler ()
		{
			// Created once and cached in a static field, so the same delegate is reused and stays
			// reachable.
			if (cb_getClientToken == null)
				cb_getClientToken = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetClientToken));
			return cb_getClientToken;
		}

		static IntPtr n_GetClientToken (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls this for a C# implementation: the receiver is looked up without taking
			// over Java's reference, and the C# result is returned to the caller as a new Java
			// string.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Belvitia.Api.IClientTokenProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.GetClientToken ());
		}
#pragma warning restore 0169

		public unsafe string? GetClientToken ()
		{
			const string __id = "getClientToken.()Ljava/lang/String;";
			// Calls the Java method by name and signature through the shared member table;
			// TransferLocalRef lets GetString read the result and free its local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

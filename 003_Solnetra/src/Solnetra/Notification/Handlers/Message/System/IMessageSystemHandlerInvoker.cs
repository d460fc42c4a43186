/*
 * Wraps a Java object that implements the Java MessageSystemHandler type so managed code can call
 * its preHandleMessage through JNI. It also routes Java calls on a managed implementation back
 * into that implementation. The constructor first checks the handle against the Java type, then
 * keeps a global reference to the object's runtime class. PreHandleMessage resolves its method ID
 * on that class once and reuses it, and Dispose releases the class reference before base disposal.
 * Calls coming from Java arrive at n_PreHandleMessage_Landroid_os_Bundle_, which turns both
 * handles into managed objects and forwards to the interface method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification.Handlers.Message.System {

	// This interface has been flattened. It originally required implementing the following interfaces:
	//
	// Java.Lang.Object
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/system/MessageSystemHandler", DoNotGenerateAcw=true)]
	internal class IMessageSystemHandlerInvoker : Java.Lang.Object, global::Solnetra.Notification.Handlers.Message.System.IMessageSystemHandler {
		/// <summary>
		/// Looked up once for the type and used only by Validate to test incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/notification/handlers/message/system/MessageSystemHandler");

		/// <summary>
		/// Set in the constructor and zeroed in Dispose; PreHandleMessage resolves its method ID
		/// against this class.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMessageSystemHandlerInvoker); }
		}
		public static global::Solnetra.Notification.Handlers.Message.System.IMessageSystemHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.System.IMessageSystemHandler> (handle, transfer);
		}
		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs as the base-constructor argument, so a handle of another Java type
			// throws InvalidCastException naming its real class before any wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.notification.handlers.message.system.MessageSystemHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion means a second Dispose call does not delete the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		public IMessageSystemHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference valid only in the current JNI frame, so it is
			// promoted to a global reference for the wrapper's lifetime and the local one is freed
			// at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Delegate for Java-to-managed calls, created on first request and then shared by every
		/// instance.
		/// </summary>
		static Delegate? cb_preHandleMessage_Landroid_os_Bundle_;
		#pragma warning disable 0169
		static Delegate GetPreHandleMessage_Landroid_os_Bundle_Handler ()
		{
			if (cb_preHandleMessage_Landroid_os_Bundle_ == null)
				cb_preHandleMessage_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_PreHandleMessage_Landroid_os_Bundle_);
			return cb_preHandleMessage_Landroid_os_Bundle_;
		}

		/// <summary>
		/// jnienv and native__this identify the calling Java object and native_p0 the Bundle
		/// argument; DoNotTransfer leaves both references owned by the Java caller.
		/// </summary>
		static bool n_PreHandleMessage_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Notification.Handlers.Message.System.IMessageSystemHandler __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.System.IMessageSystemHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java Bundle reaches the managed method as null, which is why p0 is nullable.
			global::Android.OS.Bundle? p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.PreHandleMessage (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, zero until the first call.
		/// </summary>
		IntPtr id_preHandleMessage_Landroid_os_Bundle_;
		public unsafe bool PreHandleMessage (global::Android.OS.Bundle? p0)
		{
			// The signature "(Landroid/os/Bundle;)Z" means one Bundle parameter and a Java boolean
			// result.
			if (id_preHandleMessage_Landroid_os_Bundle_ == IntPtr.Zero)
				id_preHandleMessage_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "preHandleMessage", "(Landroid/os/Bundle;)Z");
			// One argument slot on the stack, valid only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_preHandleMessage_Landroid_os_Bundle_, __args);
			return __ret;
		}

	}
}

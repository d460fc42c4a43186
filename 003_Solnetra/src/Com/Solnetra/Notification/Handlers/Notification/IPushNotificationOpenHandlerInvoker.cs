/*
 * Lets C# call postHandleNotification on a Java object implementing the notification open-handler
 * interface, and lets Java call a C# implementation. The constructor validates the reference and
 * then keeps the object's runtime class as a global reference. The method ID is looked up against
 * that class on first call and cached. Java-to-C# calls arrive through the static n_ method, whose
 * delegate is built once and shared.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Notification.Handlers.Notification
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.notification.handlers.notification']/interface[@name='PushNotificationOpenHandler']"
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/notification/PushNotificationOpenHandler", DoNotGenerateAcw=true)]
	internal class IPushNotificationOpenHandlerInvoker : global::Java.Lang.Object, global::Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandler {
		/// <summary>
		/// Global reference to the wrapped object's own class, set in the constructor and released
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPushNotificationOpenHandlerInvoker); }
		}

		public static new global::Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandler GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of another Java type throws
		/// InvalidCastException instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.notification.handlers.notification.PushNotificationOpenHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing lets a repeated Dispose skip the delete rather than free the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushNotificationOpenHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, so it is promoted to a global one and the
			// local one freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_postHandleNotification_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetPostHandleNotification_Landroid_os_Bundle_Handler ()
		{
			if (cb_postHandleNotification_Landroid_os_Bundle_ == null)
				cb_postHandleNotification_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_PostHandleNotification_Landroid_os_Bundle_);
			return cb_postHandleNotification_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Both references are borrowed (DoNotTransfer), so nothing is freed here before the Bundle
		/// is forwarded to the managed PostHandleNotification.
		/// </summary>
		static void n_PostHandleNotification_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandler __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Notification.Handlers.Notification.IPushNotificationOpenHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.PostHandleNotification (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance because it is resolved against this object's class_ref, not the
		/// interface class.
		/// </summary>
		IntPtr id_postHandleNotification_Landroid_os_Bundle_;
		public unsafe void PostHandleNotification (global::Android.OS.Bundle p0)
		{
			if (id_postHandleNotification_Landroid_os_Bundle_ == IntPtr.Zero)
				id_postHandleNotification_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "postHandleNotification", "(Landroid/os/Bundle;)V");
			// One stack slot holds the Bundle, so the call makes no managed allocation for its
			// argument.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_postHandleNotification_Landroid_os_Bundle_, __args);
		}

		/// <summary>
		/// Resolved once when the type initializes; only Validate uses it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/notification/handlers/notification/PushNotificationOpenHandler");
	}
}

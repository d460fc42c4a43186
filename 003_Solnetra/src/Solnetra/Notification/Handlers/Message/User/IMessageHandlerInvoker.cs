/*
 * Lets managed code treat a Java MessageHandler object as IMessageHandler and forward
 * HandlePushMessage to it through JNI. It also routes Java calls on a managed implementation back
 * to that implementation. Construction validates the handle's Java type and then stores a global
 * reference to the object's runtime class. HandlePushMessage resolves its method ID on that class
 * at the first call and caches it per instance, and Dispose drops the class reference. GetObject
 * is a typed shortcut for wrapping a raw handle as IMessageHandler.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification.Handlers.Message.User {

	// This interface has been flattened. It originally required implementing the following interfaces:
	//
	// Java.Lang.Object
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/user/MessageHandler", DoNotGenerateAcw=true)]
	internal class IMessageHandlerInvoker : Java.Lang.Object, global::Solnetra.Notification.Handlers.Message.User.IMessageHandler {
		/// <summary>
		/// Static class lookup used only by Validate to check incoming handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/notification/handlers/message/user/MessageHandler");

		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMessageHandlerInvoker); }
		}
		public static global::Solnetra.Notification.Handlers.Message.User.IMessageHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.IMessageHandler> (handle, transfer);
		}
		static IntPtr Validate (IntPtr handle)
		{
			// Runs inside the base-constructor argument, so a mismatched handle throws
			// InvalidCastException naming the actual Java class and no wrapper is created.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.notification.handlers.message.user.MessageHandler"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Resetting to zero after deletion keeps a repeated Dispose from freeing the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		public IMessageHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame, and the local reference is then deleted to free its slot.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Delegate through which Java reaches a managed implementation, built once on demand.
		/// </summary>
		static Delegate? cb_handlePushMessage_Lcom_solnetra_notification_PushMessage_;
		#pragma warning disable 0169
		static Delegate GetHandlePushMessage_Lcom_solnetra_notification_PushMessage_Handler ()
		{
			if (cb_handlePushMessage_Lcom_solnetra_notification_PushMessage_ == null)
				cb_handlePushMessage_Lcom_solnetra_notification_PushMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandlePushMessage_Lcom_solnetra_notification_PushMessage_);
			return cb_handlePushMessage_Lcom_solnetra_notification_PushMessage_;
		}

		/// <summary>
		/// Called from Java with the JNI environment, the target object and the PushMessage
		/// argument; both handles are borrowed, so DoNotTransfer leaves them owned by the caller.
		/// </summary>
		static void n_HandlePushMessage_Lcom_solnetra_notification_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Notification.Handlers.Message.User.IMessageHandler __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.IMessageHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Notification.PushMessage p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandlePushMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache; zero means it has not been resolved yet.
		/// </summary>
		IntPtr id_handlePushMessage_Lcom_solnetra_notification_PushMessage_;
		public unsafe void HandlePushMessage (global::Solnetra.Notification.PushMessage p0)
		{
			// "(Lcom/solnetra/notification/PushMessage;)V" is one PushMessage argument and a void
			// return.
			if (id_handlePushMessage_Lcom_solnetra_notification_PushMessage_ == IntPtr.Zero)
				id_handlePushMessage_Lcom_solnetra_notification_PushMessage_ = JNIEnv.GetMethodID (class_ref, "handlePushMessage", "(Lcom/solnetra/notification/PushMessage;)V");
			// A single JValue on the stack carries the argument for this call only.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_handlePushMessage_Lcom_solnetra_notification_PushMessage_, __args);
		}

	}
}

/*
 * Binds the abstract Java NotificationMessageHandler so managed code can subclass it. A subclass
 * implements HandleNotification, while HandlePushMessage calls the Java implementation. The public
 * constructor either keeps an existing handle or creates the Java peer, using the subclass's own
 * registered Java type when the object is a subclass. Java calls on managed objects arrive through
 * the static n_ callbacks, each of which wraps borrowed handles and forwards to the matching
 * virtual member. NotificationMessageHandlerInvoker is a concrete subclass that wraps an existing
 * handle and implements HandleNotification by calling the Java method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification.Handlers.Message.User {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='NotificationMessageHandler']"
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/user/NotificationMessageHandler", DoNotGenerateAcw=true)]
	public abstract class NotificationMessageHandler : global::Java.Lang.Object, global::Solnetra.Notification.Handlers.Message.User.IMessageHandler {

		/// <summary>
		/// Set through FindClass's ref parameter on first use so class_ref returns the same global
		/// class handle without searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/notification/handlers/message/user/NotificationMessageHandler", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationMessageHandler); }
		}

		/// <summary>
		/// Wraps an existing Java object with the given ownership and creates nothing on the Java
		/// side.
		/// </summary>
		protected NotificationMessageHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='NotificationMessageHandler']/constructor[@name='NotificationMessageHandler' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public NotificationMessageHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, so construction stops here and
			// no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// A subclass gets a Java instance of its own registered Java type, so Java-side calls
			// reach its overrides. StartCreateInstance allocates the object, and
			// FinishCreateInstance runs the "()V" constructor on that handle.
			if (GetType () != typeof (NotificationMessageHandler)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate for Java calling handleNotification on a managed subclass, built once on
		/// demand.
		/// </summary>
		static Delegate? cb_handleNotification_Lcom_solnetra_notification_PushMessage_;
		#pragma warning disable 0169
		static Delegate GetHandleNotification_Lcom_solnetra_notification_PushMessage_Handler ()
		{
			if (cb_handleNotification_Lcom_solnetra_notification_PushMessage_ == null)
				cb_handleNotification_Lcom_solnetra_notification_PushMessage_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleNotification_Lcom_solnetra_notification_PushMessage_);
			return cb_handleNotification_Lcom_solnetra_notification_PushMessage_;
		}

		/// <summary>
		/// Wraps the borrowed object and message handles without taking ownership and forwards to
		/// the subclass's HandleNotification.
		/// </summary>
		static void n_HandleNotification_Lcom_solnetra_notification_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Notification.Handlers.Message.User.NotificationMessageHandler __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.NotificationMessageHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Notification.PushMessage p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandleNotification (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='NotificationMessageHandler']/method[@name='handleNotification' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[Register ("handleNotification", "(Lcom/solnetra/notification/PushMessage;)V", "GetHandleNotification_Lcom_solnetra_notification_PushMessage_Handler")]
		protected abstract void HandleNotification (global::Solnetra.Notification.PushMessage p0);

		/// <summary>
		/// Delegate for handlePushMessage calls from Java, created lazily and shared by all
		/// instances.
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
		/// A Java-side handlePushMessage on a managed object lands here and is forwarded to the
		/// virtual HandlePushMessage, so a managed override receives it.
		/// </summary>
		static void n_HandlePushMessage_Lcom_solnetra_notification_PushMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Notification.Handlers.Message.User.NotificationMessageHandler __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.NotificationMessageHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Solnetra.Notification.PushMessage p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.HandlePushMessage (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static method ID shared by all instances and resolved against the base class.
		/// </summary>
		static IntPtr id_handlePushMessage_Lcom_solnetra_notification_PushMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='NotificationMessageHandler']/method[@name='handlePushMessage' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[Register ("handlePushMessage", "(Lcom/solnetra/notification/PushMessage;)V", "GetHandlePushMessage_Lcom_solnetra_notification_PushMessage_Handler")]
		public virtual unsafe void HandlePushMessage (global::Solnetra.Notification.PushMessage p0)
		{
			if (id_handlePushMessage_Lcom_solnetra_notification_PushMessage_ == IntPtr.Zero)
				id_handlePushMessage_Lcom_solnetra_notification_PushMessage_ = JNIEnv.GetMethodID (class_ref, "handlePushMessage", "(Lcom/solnetra/notification/PushMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// Example: for NotificationMessageHandlerInvoker, ThresholdType is its own type, so
			// this test is true and the call is virtual. For a managed subclass the test fails,
			// and the Java base implementation is called non-virtually on ThresholdClass, so the
			// call does not come back to the managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_handlePushMessage_Lcom_solnetra_notification_PushMessage_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handlePushMessage", "(Lcom/solnetra/notification/PushMessage;)V"), __args);
		}

	}

	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/user/NotificationMessageHandler", DoNotGenerateAcw=true)]
	internal class NotificationMessageHandlerInvoker : NotificationMessageHandler {

		/// <summary>
		/// Takes an existing handle with the given ownership; no Java object is created.
		/// </summary>
		public NotificationMessageHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning this type makes the GetType() == ThresholdType test in HandlePushMessage true
		/// for invoker instances, so they use the plain virtual call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationMessageHandlerInvoker); }
		}

		/// <summary>
		/// Resolved against NotificationMessageHandler.class_ref, because the invoker is registered
		/// under the same Java class.
		/// </summary>
		static IntPtr id_handleNotification_Lcom_solnetra_notification_PushMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='NotificationMessageHandler']/method[@name='handleNotification' and count(parameter)=1 and parameter[1][@type='com.solnetra.notification.PushMessage']]"
		[Register ("handleNotification", "(Lcom/solnetra/notification/PushMessage;)V", "GetHandleNotification_Lcom_solnetra_notification_PushMessage_Handler")]
		protected override unsafe void HandleNotification (global::Solnetra.Notification.PushMessage p0)
		{
			if (id_handleNotification_Lcom_solnetra_notification_PushMessage_ == IntPtr.Zero)
				id_handleNotification_Lcom_solnetra_notification_PushMessage_ = JNIEnv.GetMethodID (NotificationMessageHandler.class_ref, "handleNotification", "(Lcom/solnetra/notification/PushMessage;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A virtual call, so Java dispatches to whatever handleNotification the wrapped
			// object's class provides.
			JNIEnv.CallVoidMethod  (Handle, id_handleNotification_Lcom_solnetra_notification_PushMessage_, __args);
		}

	}
}

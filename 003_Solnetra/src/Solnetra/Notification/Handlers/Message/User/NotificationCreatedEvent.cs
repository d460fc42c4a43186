/*
 * Wraps a Java NotificationCreatedEvent, an IEvent carrying a PushMessage, an integer id and a
 * string tag, exposed as three read-only virtual properties. Each getter caches its Java method
 * ID. When the object is exactly this type, the getter calls Java virtually. For a managed
 * subclass it calls the Java implementation non-virtually, so a base call from an override does
 * not loop back into that override. Java callers reach managed overrides through the n_ methods,
 * which wrap the calling handle, read the property and convert the result into a JNI value.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification.Handlers.Message.User {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='NotificationCreatedEvent']"
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/user/NotificationCreatedEvent", DoNotGenerateAcw=true)]
	public class NotificationCreatedEvent : global::Java.Lang.Object, global::Solnetra.Internal.Event.IEvent {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass stores the global class handle in java_class_handle on the first
				// lookup and reuses it afterwards.
				return JNIEnv.FindClass ("com/solnetra/notification/handlers/message/user/NotificationCreatedEvent", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationCreatedEvent); }
		}

		/// <summary>
		/// The only constructor wraps an existing handle, so instances of this event come from Java
		/// rather than being created here.
		/// </summary>
		protected NotificationCreatedEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily built delegate for Java calling getMessage on a managed subclass.
		/// </summary>
		static Delegate? cb_getMessage;
		#pragma warning disable 0169
		static Delegate GetGetMessageHandler ()
		{
			if (cb_getMessage == null)
				cb_getMessage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessage);
			return cb_getMessage;
		}

		static IntPtr n_GetMessage (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the PushMessage for the Java
			// caller to own.
			return JNIEnv.ToLocalJniHandle (__this.Message);
		}
#pragma warning restore 0169

		static IntPtr id_getMessage;
		public virtual global::Solnetra.Notification.PushMessage Message {
			[Register ("getMessage", "()Lcom/solnetra/notification/PushMessage;", "GetGetMessageHandler")]
			get {
				if (id_getMessage == IntPtr.Zero)
					id_getMessage = JNIEnv.GetMethodID (class_ref, "getMessage", "()Lcom/solnetra/notification/PushMessage;");
				// Example: on a plain NotificationCreatedEvent, GetType() equals ThresholdType and
				// the cached ID is used virtually; on a managed subclass it does not, and
				// getMessage is called non-virtually on ThresholdClass with an ID looked up on
				// every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (JNIEnv.CallObjectMethod  (Handle, id_getMessage), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessage", "()Lcom/solnetra/notification/PushMessage;")), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMessageId;
		#pragma warning disable 0169
		static Delegate GetGetMessageIdHandler ()
		{
			if (cb_getMessageId == null)
				cb_getMessageId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMessageId);
			return cb_getMessageId;
		}

		static int n_GetMessageId (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// An int crosses JNI as is, so no handle conversion is needed on the way back.
			return __this.MessageId;
		}
#pragma warning restore 0169

		static IntPtr id_getMessageId;
		public virtual int MessageId {
			[Register ("getMessageId", "()I", "GetGetMessageIdHandler")]
			get {
				if (id_getMessageId == IntPtr.Zero)
					id_getMessageId = JNIEnv.GetMethodID (class_ref, "getMessageId", "()I");
				// Same dispatch rule as Message: a virtual call for the exact type, a non-virtual
				// call on ThresholdClass for subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getMessageId);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageId", "()I"));
			}
		}

		static Delegate? cb_getMessageTag;
		#pragma warning disable 0169
		static Delegate GetGetMessageTagHandler ()
		{
			if (cb_getMessageTag == null)
				cb_getMessageTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMessageTag);
			return cb_getMessageTag;
		}

		static IntPtr n_GetMessageTag (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.Handlers.Message.User.NotificationCreatedEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a new Java string from the managed tag to return to the caller.
			return JNIEnv.NewString (__this.MessageTag);
		}
#pragma warning restore 0169

		static IntPtr id_getMessageTag;
		public virtual string MessageTag {
			[Register ("getMessageTag", "()Ljava/lang/String;", "GetGetMessageTagHandler")]
			get {
				if (id_getMessageTag == IntPtr.Zero)
					id_getMessageTag = JNIEnv.GetMethodID (class_ref, "getMessageTag", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string, and TransferLocalRef
				// lets it release the local reference afterwards.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMessageTag), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMessageTag", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

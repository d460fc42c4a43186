/*
 * Exposes two static Java calls of the notification open-handler chain provider to C#: Init, and a
 * getter that returns the chain wrapped as IChain. Each call finds the Java class through
 * class_ref, caches its static method ID on first use, and calls through JNIEnv, so no instance is
 * needed.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Notification.Handlers.Notification
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification.handlers.notification']/class[@name='NotificationOpenHandlerChainProvider']"
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/notification/NotificationOpenHandlerChainProvider", DoNotGenerateAcw=true)]
	public sealed class NotificationOpenHandlerChainProvider : global::Java.Lang.Object {

		static IntPtr NotificationOpenHandlerChain_get;
		public static unsafe global::Solnetra.Internal.Chain.IChain NotificationOpenHandlerChain {
			[global::Android.Runtime.Register ("getNotificationOpenHandlerChain", "()Lcom/solnetra/internal/chain/Chain;", "GetGetNotificationOpenHandlerChainHandler")]
			get {
				if (NotificationOpenHandlerChain_get == IntPtr.Zero)
					NotificationOpenHandlerChain_get = JNIEnv.GetStaticMethodID (class_ref, "getNotificationOpenHandlerChain", "()Lcom/solnetra/internal/chain/Chain;");
				// The returned local reference is handed to the wrapper with TransferLocalRef, so
				// the caller frees nothing; every read makes a fresh Java call.
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Chain.IChain> (JNIEnv.CallStaticObjectMethod  (class_ref, NotificationOpenHandlerChain_get), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.notification']/class[@name='NotificationOpenHandlerChainProvider']/method[@name='init' and count(parameter)=0]"
		[global::Android.Runtime.Register ("init", "()V", "")]
		public static unsafe void Init ()
		{
			// Looked up once and kept in the static field for every later call.
			if (init == IntPtr.Zero)
				init = JNIEnv.GetStaticMethodID (class_ref, "init", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, init);
		}

		/// <summary>
		/// The only constructor, and internal, so code outside this assembly cannot create
		/// instances from C#.
		/// </summary>
		internal NotificationOpenHandlerChainProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first access and returns the stored
				// handle afterwards.
				return JNIEnv.FindClass ("com/solnetra/notification/handlers/notification/NotificationOpenHandlerChainProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationOpenHandlerChainProvider); }
		}
	}
}

/*
 * Gives the Java com.solnetra.notification.PushMessage a .NET type, as
 * IMessageHandler.HandlePushMessage expects. It exposes no members here: it binds an existing Java
 * object through its protected constructor and resolves the class once through class_ref.
 */
using System;
using Android.Runtime;

namespace Solnetra.Notification
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification']/class[@name='PushMessage']"
	[global::Android.Runtime.Register ("com/solnetra/notification/PushMessage", DoNotGenerateAcw=true)]
	public class PushMessage : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/notification/PushMessage", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PushMessage); }
		}

		protected PushMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Exposes static members of a Java class to C# by calling them through JNI. Each member looks up
 * its Java method ID on first use, stores it in one of the static id_ fields, and reuses it after
 * that. Every lookup and call goes through class_ref, defined in the other part of this class. The
 * string-taking methods turn the C# string into a Java local reference, pass it in a one-element
 * argument array, and then release that reference. The only state kept on the C# side is the
 * cached method IDs.
 */
using System;
using Android.OS;
using Java.Interop;
using Android.Runtime;

namespace Solnetra.Internal.Utils {
	public sealed partial class NotificationRegistrarHelper {
		/// <summary>
		/// Each member checks its field for IntPtr.Zero, meaning the Java method ID has not been
		/// looked up yet, before calling into Java.
		/// </summary>
		static IntPtr id_isRegisteredForRemoteNotifications;
		static IntPtr id_clearToken;
		static IntPtr id_handleMessage_Landroid_os_Bundle_;
		static IntPtr id_onFailedToRegisterForRemoteNotifications_Ljava_lang_String_;
		static IntPtr id_onFailedToUnregisterFromRemoteNotifications_Ljava_lang_String_;
		static IntPtr id_onRegisteredForRemoteNotifications_Ljava_lang_String_;
		static IntPtr id_onUnregisteredFromRemoteNotifications_Ljava_lang_String_;

		public static bool IsRegisteredForRemoteNotifications {
			[Register("isRegisteredForRemoteNotifications", "()Z", "GetIsRegisteredForRemoteNotificationsHandler")]
			get {
				// The signature "()Z" selects a static Java method that takes no arguments and
				// returns a boolean. Only the first read pays for the lookup.
				if (id_isRegisteredForRemoteNotifications == IntPtr.Zero)
					id_isRegisteredForRemoteNotifications = JNIEnv.GetStaticMethodID (class_ref, "isRegisteredForRemoteNotifications", "()Z");
				// Every read crosses into Java, so the result reflects the Java side's current
				// answer and is not stored in C#.
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isRegisteredForRemoteNotifications);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']/method[@name='clearToken' and count(parameter)=0]"
		[Register ("clearToken", "()V", "")]
		public static void ClearToken ()
		{
			// This uses the same lazy lookup as the property. The signature "()V" means no
			// arguments and no return value.
			if (id_clearToken == IntPtr.Zero)
				id_clearToken = JNIEnv.GetStaticMethodID (class_ref, "clearToken", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_clearToken);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']/method[@name='handleMessage' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("handleMessage", "(Landroid/os/Bundle;)V", "")]
		public static unsafe void HandleMessage (global::Android.OS.Bundle p0)
		{
			// The ID must match the exact signature taking one android.os.Bundle, otherwise
			// GetStaticMethodID finds no method.
			if (id_handleMessage_Landroid_os_Bundle_ == IntPtr.Zero)
				id_handleMessage_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "handleMessage", "(Landroid/os/Bundle;)V");
			// There is one slot for the single Java parameter. stackalloc keeps the array on the
			// stack, so it lives only until this method returns.
			JValue* __args = stackalloc JValue [1];
			// The Bundle is passed by its existing Java handle, so no local reference is created
			// here and none is deleted afterward, unlike the string methods below.
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_handleMessage_Landroid_os_Bundle_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']/method[@name='onFailedToRegisterForRemoteNotifications' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFailedToRegisterForRemoteNotifications", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnFailedToRegisterForRemoteNotifications (string p0)
		{
			if (id_onFailedToRegisterForRemoteNotifications_Ljava_lang_String_ == IntPtr.Zero)
				id_onFailedToRegisterForRemoteNotifications_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onFailedToRegisterForRemoteNotifications", "(Ljava/lang/String;)V");
			// NewString creates a Java string from the C# string and returns a JNI local reference
			// that this method is responsible for freeing.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onFailedToRegisterForRemoteNotifications_Ljava_lang_String_, __args);
			} finally {
				// Deleting in finally frees the local reference even when the Java call throws.
				// Without it, references would pile up until the current native frame returns.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']/method[@name='onFailedToUnregisterFromRemoteNotifications' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onFailedToUnregisterFromRemoteNotifications", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnFailedToUnregisterFromRemoteNotifications (string p0)
		{
			// This follows the same lookup, convert, call and delete steps as
			// OnFailedToRegisterForRemoteNotifications. Only the Java method name differs.
			if (id_onFailedToUnregisterFromRemoteNotifications_Ljava_lang_String_ == IntPtr.Zero)
				id_onFailedToUnregisterFromRemoteNotifications_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onFailedToUnregisterFromRemoteNotifications", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onFailedToUnregisterFromRemoteNotifications_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']/method[@name='onRegisteredForRemoteNotifications' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onRegisteredForRemoteNotifications", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnRegisteredForRemoteNotifications (string p0)
		{
			// This follows the same pattern again. The method name in this lookup is what routes
			// the string to the registration-success handler on the Java side.
			if (id_onRegisteredForRemoteNotifications_Ljava_lang_String_ == IntPtr.Zero)
				id_onRegisteredForRemoteNotifications_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onRegisteredForRemoteNotifications", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onRegisteredForRemoteNotifications_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']/method[@name='onUnregisteredFromRemoteNotifications' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUnregisteredFromRemoteNotifications", "(Ljava/lang/String;)V", "")]
		public static unsafe void OnUnregisteredFromRemoteNotifications (string p0)
		{
			if (id_onUnregisteredFromRemoteNotifications_Ljava_lang_String_ == IntPtr.Zero)
				id_onUnregisteredFromRemoteNotifications_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "onUnregisteredFromRemoteNotifications", "(Ljava/lang/String;)V");
			// The string is converted before the try block, so a failure during conversion leaves
			// nothing to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The call blocks until the Java method returns, and only then does the finally
				// block release the string.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onUnregisteredFromRemoteNotifications_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}

/*
 * Binds a C# type to a named Java class so the static JNI calls in the other part of this class
 * can resolve it. It also wraps existing Java instances.
 */
using System;
using Android.Runtime;

namespace Solnetra.Internal.Utils {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.utils']/class[@name='NotificationRegistrarHelper']"
	[global::Android.Runtime.Register ("com/solnetra/internal/utils/NotificationRegistrarHelper", DoNotGenerateAcw=true)]
	public sealed partial class NotificationRegistrarHelper : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on the first call and returns the stored
				// handle afterward.
				return JNIEnv.FindClass ("com/solnetra/internal/utils/NotificationRegistrarHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NotificationRegistrarHelper); }
		}

		/// <summary>
		/// This wraps an existing Java object. The transfer argument decides who owns
		/// javaReference.
		/// </summary>
		internal NotificationRegistrarHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

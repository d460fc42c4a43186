/*
 * Wraps the Java exception class com/solnetra/exception/SolnetraException as a Java.Lang.Exception
 * subclass. Its only constructor is protected and adopts a Java reference that already exists, so
 * managed code receives this type rather than creating it.
 */
using System;
using Android.Runtime;

namespace Solnetra.Exception
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.exception']/class[@name='SolnetraException']"
	[global::Android.Runtime.Register ("com/solnetra/exception/SolnetraException", DoNotGenerateAcw=true)]
	public class SolnetraException : global::Java.Lang.Exception {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The Java class is resolved on the first read and cached in java_class_handle, so
				// later reads skip the lookup.
				return JNIEnv.FindClass ("com/solnetra/exception/SolnetraException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SolnetraException); }
		}

		protected SolnetraException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

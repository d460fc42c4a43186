/*
 * Lets managed code use the Java class com/solnetra/internal/utils/TranslucentActivity, an
 * Activity subclass that serves as the base of PermissionActivity. Apart from its class lookup, it
 * exposes only constructors.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Solnetra.Internal.Utils {
	[global::Android.Runtime.Register ("com/solnetra/internal/utils/TranslucentActivity", DoNotGenerateAcw=true)]
	public class TranslucentActivity : global::Android.App.Activity {
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/utils/TranslucentActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TranslucentActivity); }
		}

		protected TranslucentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe TranslucentActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so the constructor
			// returns at once.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through its own registered Java class; otherwise
				// the cached ()V constructor of TranslucentActivity is used.
				if (GetType () != typeof (TranslucentActivity)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
	}
}

/*
 * Lets managed code use the Java activity com/solnetra/internal/utils/PermissionActivity, which
 * extends TranslucentActivity and implements the permission-result callback. Its constructor
 * creates the Java object for either this class or a managed subclass. The static
 * RequestPermissions passes a context and an array of permission names to the Java method of the
 * same name.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Solnetra.Internal.Utils {
	[global::Android.Runtime.Register ("com/solnetra/internal/utils/PermissionActivity", DoNotGenerateAcw=true)]
	public class PermissionActivity : global::Solnetra.Internal.Utils.TranslucentActivity, global::AndroidX.Core.App.ActivityCompat.IOnRequestPermissionsResultCallback {
		/// <summary>
		/// `new` hides TranslucentActivity's cache, so each class keeps its own class reference.
		/// </summary>
		internal static new IntPtr java_class_handle;
		static IntPtr id_ctor;

		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/utils/PermissionActivity", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PermissionActivity); }
		}

		protected PermissionActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe PermissionActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through the Java class registered for that
				// subclass, so the activity's Java type matches the managed one.
				if (GetType () != typeof (PermissionActivity)) {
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
		static IntPtr id_requestPermissions_Landroid_content_Context_arrayLjava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("requestPermissions", "(Landroid/content/Context;[Ljava/lang/String;)V", "")]
		public static unsafe void RequestPermissions (global::Android.Content.Context p0, string[] p1)
		{
			if (id_requestPermissions_Landroid_content_Context_arrayLjava_lang_String_ == IntPtr.Zero)
				id_requestPermissions_Landroid_content_Context_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "requestPermissions", "(Landroid/content/Context;[Ljava/lang/String;)V");
			// The managed string array is copied into a new Java array before the call.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_requestPermissions_Landroid_content_Context_arrayLjava_lang_String_, __args);
			} finally {
				// For a non-null p1, any changes the Java side made to the array are copied back
				// into p1 before its local reference is deleted; for a null p1 neither step runs.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

	}
}

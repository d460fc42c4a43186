/*
 * Gives managed code the Java static method create() on FcmDeviceSpecificIniter and returns its
 * result as an IDeviceSpecific. The class is sealed and has only an internal wrapping constructor,
 * so outside code uses the static method and never builds instances itself.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Solnetra.Internal.Specific {
	[global::Android.Runtime.Register ("com/solnetra/internal/specific/FcmDeviceSpecificIniter", DoNotGenerateAcw=true)]
	public sealed class FcmDeviceSpecificIniter : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;

		/// <summary>
		/// `new` hides the inherited member so lookups use this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/specific/FcmDeviceSpecificIniter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FcmDeviceSpecificIniter); }
		}

		internal FcmDeviceSpecificIniter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_create;
		[global::Android.Runtime.RegisterAttribute ("create", "()Lcom/solnetra/internal/specific/DeviceSpecific;", "")]
		public static global::Solnetra.Internal.Specific.IDeviceSpecific Create ()
		{
			if (id_create == IntPtr.Zero)
				id_create = JNIEnv.GetStaticMethodID (class_ref, "create", "()Lcom/solnetra/internal/specific/DeviceSpecific;");
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it.
			return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.IDeviceSpecific> (JNIEnv.CallStaticObjectMethod  (class_ref, id_create), JniHandleOwnership.TransferLocalRef);
		}

	}
}

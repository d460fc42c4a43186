/*
 * Maps the Java interface com.solnetra.internal.specific.DeviceSpecific, which is empty on the
 * .NET side, together with its invoker. Java.Lang.Object.GetObject uses the invoker to wrap Java
 * objects implementing the interface once Validate confirms their type.
 */
using System;
using Android.Runtime;

namespace Solnetra.Internal.Specific
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.internal.specific']/interface[@name='DeviceSpecific']"
	[Register ("com/solnetra/internal/specific/DeviceSpecific", "", "Solnetra.Internal.Specific.IDeviceSpecificInvoker")]
	public partial interface IDeviceSpecific : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/solnetra/internal/specific/DeviceSpecific", DoNotGenerateAcw=true)]
	internal partial class IDeviceSpecificInvoker : global::Java.Lang.Object, IDeviceSpecific {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/internal/specific/DeviceSpecific");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDeviceSpecificInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class rather than the interface;
		/// ThresholdClass returns it.
		/// </summary>
		IntPtr class_ref;

		public static IDeviceSpecific GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDeviceSpecific> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.internal.specific.DeviceSpecific"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting the global reference and then zeroing the field makes a repeated Dispose
			// skip the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference is promoted to a global one and then freed, so only the global
		/// reference survives.
		/// </summary>
		public IDeviceSpecificInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}

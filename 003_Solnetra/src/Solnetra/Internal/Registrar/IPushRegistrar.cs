/*
 * Binds the Java interface com.solnetra.internal.registrar.PushRegistrar, which declares no
 * members here, to .NET. The Register attribute names IPushRegistrarInvoker as the wrapper for
 * Java objects that implement it. The invoker checks the type first and holds a global reference
 * to the object's class until Dispose.
 */
using System;
using Android.Runtime;

namespace Solnetra.Internal.Registrar
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.internal.registrar']/interface[@name='PushRegistrar']"
	[Register ("com/solnetra/internal/registrar/PushRegistrar", "", "Solnetra.Internal.Registrar.IPushRegistrarInvoker")]
	public partial interface IPushRegistrar : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/solnetra/internal/registrar/PushRegistrar", DoNotGenerateAcw=true)]
	internal partial class IPushRegistrarInvoker : global::Java.Lang.Object, IPushRegistrar {

		/// <summary>
		/// Resolved once when the type initialises, and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/internal/registrar/PushRegistrar");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPushRegistrarInvoker); }
		}

		IntPtr class_ref;

		public static IPushRegistrar GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPushRegistrar> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong type throws
		/// InvalidCastException before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.internal.registrar.PushRegistrar"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushRegistrarInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is promoted to a global one so
			// ThresholdClass stays valid beyond the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}

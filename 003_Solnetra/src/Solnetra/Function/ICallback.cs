/*
 * Exposes the Java interface com/solnetra/function/Callback as ICallback, which adds nothing to
 * IJavaObject. ICallbackInvoker is the wrapper the runtime uses for a Java object that implements
 * the interface. It checks the handle's Java type before adopting it, holds a global reference to
 * the object's own class while alive, and releases that reference in Dispose.
 */
using System;
using Android.Runtime;

namespace Solnetra.Function
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.function']/interface[@name='Callback']"
	[Register ("com/solnetra/function/Callback", "", "Solnetra.Function.ICallbackInvoker")]
	public partial interface ICallback : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/solnetra/function/Callback", DoNotGenerateAcw=true)]
	internal partial class ICallbackInvoker : global::Java.Lang.Object, ICallback {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/function/Callback");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ICallbackInvoker); }
		}

		IntPtr class_ref;

		public static ICallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base constructor call, so an object of another Java type
			// throws InvalidCastException before any wrapper owns its handle.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.function.Callback"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}

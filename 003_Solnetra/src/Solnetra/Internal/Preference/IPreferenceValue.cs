/*
 * Represents the Java interface com/solnetra/internal/preference/PreferenceValue as
 * IPreferenceValue, which carries no members of its own. PreferenceArrayListValue implements it.
 * IPreferenceValueInvoker wraps Java objects that implement the interface but have no more
 * specific peer. It checks the handle's type first, keeps the object's class alive as a global
 * reference, and releases it in Dispose.
 */
using System;
using Android.Runtime;

namespace Solnetra.Internal.Preference
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.internal.preference']/interface[@name='PreferenceValue']"
	[Register ("com/solnetra/internal/preference/PreferenceValue", "", "Solnetra.Internal.Preference.IPreferenceValueInvoker")]
	public partial interface IPreferenceValue : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/solnetra/internal/preference/PreferenceValue", DoNotGenerateAcw=true)]
	internal partial class IPreferenceValueInvoker : global::Java.Lang.Object, IPreferenceValue {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/internal/preference/PreferenceValue");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IPreferenceValueInvoker); }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns a managed view of an existing Java reference through Java.Lang.Object.GetObject.
		/// transfer states whether the caller's reference passes to the wrapper.
		/// </summary>
		public static IPreferenceValue GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPreferenceValue> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The handle must be a PreferenceValue instance, or construction stops with
			// InvalidCastException.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.internal.preference.PreferenceValue"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPreferenceValueInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}

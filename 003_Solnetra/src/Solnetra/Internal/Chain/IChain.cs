/*
 * Binds the Java interface com/solnetra/internal/chain/Chain to IChain, which declares nothing
 * beyond IJavaObject, together with the IChainInvoker wrapper. The wrapper rejects handles that
 * are not Chain instances, keeps the object's runtime class as a global reference, and frees it on
 * disposal.
 */
using System;
using Android.Runtime;

namespace Solnetra.Internal.Chain
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.internal.chain']/interface[@name='Chain']"
	[Register ("com/solnetra/internal/chain/Chain", "", "Solnetra.Internal.Chain.IChainInvoker")]
	public partial interface IChain : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/solnetra/internal/chain/Chain", DoNotGenerateAcw=true)]
	internal partial class IChainInvoker : global::Java.Lang.Object, IChain {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/internal/chain/Chain");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IChainInvoker); }
		}

		IntPtr class_ref;

		public static IChain GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IChain> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.internal.chain.Chain"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChainInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The object's runtime class arrives as a local reference. It is promoted to a global
			// one that outlives this call, and then the local one is freed. ThresholdClass reports
			// this per-object class rather than the interface class.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}

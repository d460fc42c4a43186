/*
 * Maps the Java interface com/solnetra/internal/event/Event to IEvent, which adds no members to
 * IJavaObject. IEventInvoker wraps Java objects of that interface. It type-checks the incoming
 * handle, pins the object's class with a global reference for ThresholdClass, and deletes that
 * reference when disposed.
 */
using System;
using Android.Runtime;

namespace Solnetra.Internal.Event
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.internal.event']/interface[@name='Event']"
	[Register ("com/solnetra/internal/event/Event", "", "Solnetra.Internal.Event.IEventInvoker")]
	public partial interface IEvent : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/solnetra/internal/event/Event", DoNotGenerateAcw=true)]
	internal partial class IEventInvoker : global::Java.Lang.Object, IEvent {

		/// <summary>
		/// The interface class is looked up once per type. Validate tests every incoming handle
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/internal/event/Event");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IEventInvoker); }
		}

		IntPtr class_ref;

		public static IEvent GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IEvent> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.internal.event.Event"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing class_ref after the delete keeps a second Dispose from freeing the same
			// global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IEventInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}

/*
 * Exposes two static members of the Java MessageSystemHandleChainProvider class: Init calls the
 * Java init method, and MessageSystemChain fetches a chain object and wraps it as IChain. Both
 * reach the class through class_ref and fetch their static method IDs only on first use, then
 * reuse them. No instance is created from managed code; the protected constructor only wraps an
 * existing handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification.Handlers.Message.System
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification.handlers.message.system']/class[@name='MessageSystemHandleChainProvider']"
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/system/MessageSystemHandleChainProvider", DoNotGenerateAcw=true)]
	public class MessageSystemHandleChainProvider : global::Java.Lang.Object {


		static IntPtr id_getMessageSystemChain;
		public static global::Solnetra.Internal.Chain.IChain MessageSystemChain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.system']/class[@name='MessageSystemHandleChainProvider']/method[@name='getMessageSystemChain' and count(parameter)=0]"
			[Register ("getMessageSystemChain", "()Lcom/solnetra/internal/chain/Chain;", "GetGetMessageSystemChainHandler")]
			get {
				if (id_getMessageSystemChain == IntPtr.Zero)
					id_getMessageSystemChain = JNIEnv.GetStaticMethodID (class_ref, "getMessageSystemChain", "()Lcom/solnetra/internal/chain/Chain;");
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it; the ! operator only silences the nullable warning, so a null Java
				// result still comes back as null.
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Chain.IChain> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMessageSystemChain), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Holds the global class handle once FindClass has stored it through the ref parameter, so
		/// later reads of class_ref do not search again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/notification/handlers/message/system/MessageSystemHandleChainProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MessageSystemHandleChainProvider); }
		}

		/// <summary>
		/// transfer says whether the new wrapper takes ownership of javaReference or only borrows
		/// it.
		/// </summary>
		protected MessageSystemHandleChainProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.system']/class[@name='MessageSystemHandleChainProvider']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "")]
		public static void Init ()
		{
			// Cached static method ID; "()V" means no arguments and no return value.
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetStaticMethodID (class_ref, "init", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_init);
		}

	}
}

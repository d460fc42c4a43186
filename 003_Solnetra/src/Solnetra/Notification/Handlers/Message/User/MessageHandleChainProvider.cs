/*
 * Gives static access to the Java MessageHandleChainProvider class. Init calls its init method,
 * and HandleProcessor calls getHandleProcessor and wraps the returned chain as IChain. Every call
 * goes through class_ref, whose class handle is found once and kept. Each static method ID is
 * fetched on first use and reused afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Notification.Handlers.Message.User
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='MessageHandleChainProvider']"
	[global::Android.Runtime.Register ("com/solnetra/notification/handlers/message/user/MessageHandleChainProvider", DoNotGenerateAcw=true)]
	public class MessageHandleChainProvider : global::Java.Lang.Object {


		static IntPtr id_getHandleProcessor;
		public static global::Solnetra.Internal.Chain.IChain HandleProcessor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='MessageHandleChainProvider']/method[@name='getHandleProcessor' and count(parameter)=0]"
			[Register ("getHandleProcessor", "()Lcom/solnetra/internal/chain/Chain;", "GetGetHandleProcessorHandler")]
			get {
				if (id_getHandleProcessor == IntPtr.Zero)
					id_getHandleProcessor = JNIEnv.GetStaticMethodID (class_ref, "getHandleProcessor", "()Lcom/solnetra/internal/chain/Chain;");
				// The returned local reference is handed to the wrapper; a Java null still yields
				// null despite the ! operator.
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Chain.IChain> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getHandleProcessor), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the global class handle on
				// the first lookup and return it directly afterwards.
				return JNIEnv.FindClass ("com/solnetra/notification/handlers/message/user/MessageHandleChainProvider", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MessageHandleChainProvider); }
		}

		/// <summary>
		/// Wraps an existing Java instance; no Java object is created here.
		/// </summary>
		protected MessageHandleChainProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_init;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification.handlers.message.user']/class[@name='MessageHandleChainProvider']/method[@name='init' and count(parameter)=0]"
		[Register ("init", "()V", "")]
		public static void Init ()
		{
			// "()V" takes no arguments and returns nothing.
			if (id_init == IntPtr.Zero)
				id_init = JNIEnv.GetStaticMethodID (class_ref, "init", "()V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_init);
		}

	}
}

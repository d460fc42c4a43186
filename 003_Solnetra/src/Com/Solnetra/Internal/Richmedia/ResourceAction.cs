/*
 * Exposes two static Java methods of the ResourceAction class to managed code. Each takes one
 * string and returns nothing. Each wrapper looks up its Java method ID once and keeps it in a
 * static field. It then turns the managed string into a Java string local reference, makes the
 * static call through JNI on the class handle from class_ref, and frees the local reference
 * afterwards. The class is sealed and can only be built internally around an existing Java handle.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Internal.Richmedia
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.richmedia']/class[@name='ResourceAction']"
	[global::Android.Runtime.Register ("com/solnetra/internal/richmedia/ResourceAction", DoNotGenerateAcw=true)]
	public sealed class ResourceAction : global::Java.Lang.Object {

		/// <summary>
		/// Cached JNI method ID for the static Java method performRemoteUrlAction(String); it is
		/// zero until the first call looks it up.
		/// </summary>
		static IntPtr performRemoteUrlAction_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.richmedia']/class[@name='ResourceAction']/method[@name='performRemoteUrlAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("performRemoteUrlAction", "(Ljava/lang/String;)V", "")]
		public static unsafe void PerformRemoteUrlAction (string p0)
		{
			if (performRemoteUrlAction_Ljava_lang_String_ == IntPtr.Zero)
				performRemoteUrlAction_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "performRemoteUrlAction", "(Ljava/lang/String;)V");
			// The Java string is a JNI local reference owned by this method. The finally block
			// deletes it even when the Java call throws, so repeated calls do not pile up local
			// references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack-allocated JValue slot per Java parameter, so no managed array is
				// created for the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, performRemoteUrlAction_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached static method ID for performRichMediaAction(String), looked up on first use in
		/// the same way as performRemoteUrlAction.
		/// </summary>
		static IntPtr performRichMediaAction_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.richmedia']/class[@name='ResourceAction']/method[@name='performRichMediaAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("performRichMediaAction", "(Ljava/lang/String;)V", "")]
		public static unsafe void PerformRichMediaAction (string p0)
		{
			if (performRichMediaAction_Ljava_lang_String_ == IntPtr.Zero)
				performRichMediaAction_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "performRichMediaAction", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, performRichMediaAction_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Wraps an existing Java instance; transfer states whether this wrapper takes over the
		/// given reference.
		/// </summary>
		internal ResourceAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Filled by JNIEnv.FindClass on the first class_ref read, so later reads reuse the same
		/// class handle instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/richmedia/ResourceAction", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and which managed
		/// type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ResourceAction); }
		}
	}
}

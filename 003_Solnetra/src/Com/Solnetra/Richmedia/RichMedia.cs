/*
 * Maps four Java SDK types into C# through JNI: a content object with its text, its lock-screen
 * and required flags and an origin enum; a manager with static calls to present content, read a
 * style and register a presentation handler; and the handler interface, plus an invoker that lets
 * C# call a handler implemented in Java. Each wrapper finds its Java class once, looks up each
 * method ID on first use and caches it in a field, then calls through JNIEnv with arguments packed
 * in stack-allocated JValue arrays. Calls from Java into C# enter through static n_ methods. These
 * find the managed peer for a Java reference and forward to the C# member. Returned local
 * references are passed to wrappers with TransferLocalRef, so callers never free them.
 */
using Android.Runtime;
using System;

namespace Com.Solnetra.Richmedia {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.richmedia']/interface[@name='RichMediaPresentingDelegate']"
	[Register("com/solnetra/richmedia/RichMediaPresentingDelegate", DoNotGenerateAcw=true)]
	internal class IRichMediaPresentingDelegateInvoker : Java.Lang.Object, IRichMediaPresentingDelegate {

		/// <summary>
		/// Resolved once when the type initializes, and used only by Validate to check that an
		/// incoming reference implements the Java interface.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/richmedia/RichMediaPresentingDelegate");

		/// <summary>
		/// Reports the wrapped object's own runtime class, not the interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRichMediaPresentingDelegateInvoker); }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object. The constructor sets it and
		/// Dispose releases it, and every method ID in this invoker is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle; transfer states whether the incoming reference
		/// is taken over or left to the caller.
		/// </summary>
		public static IRichMediaPresentingDelegate GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IRichMediaPresentingDelegate> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a reference of the wrong type is rejected
		/// before the base class takes ownership of it. Example: passing a plain java.lang.Object
		/// handle throws InvalidCastException naming java.lang.Object.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.richmedia.RichMediaPresentingDelegate"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before the base releases the object handle. Zeroing the field
		/// makes a second Dispose skip the delete instead of freeing the same global reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRichMediaPresentingDelegateInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, valid only during the current native call.
			// It is promoted to a global reference so class_ref stays usable for the wrapper's
			// lifetime, and the local one is deleted so it does not occupy the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances and built on first request; holds the delegate through which
		/// Java enters n_OnClose.
		/// </summary>
		static Delegate cb_onClose_Lcom_solnetra_richmedia_RichMedia_;
		/// <summary>
		/// Kept per instance rather than static, because it is looked up against this instance's
		/// runtime class.
		/// </summary>
		IntPtr id_onClose_Lcom_solnetra_richmedia_RichMedia_;

		/// <summary>
		/// Builds the wrapper delegate once, so every later request returns the same object.
		/// </summary>
		static Delegate GetOnClose_Lcom_solnetra_richmedia_RichMedia_Handler ()
		{
			if (cb_onClose_Lcom_solnetra_richmedia_RichMedia_ == null)
				cb_onClose_Lcom_solnetra_richmedia_RichMedia_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClose_Lcom_solnetra_richmedia_RichMedia_);
			return cb_onClose_Lcom_solnetra_richmedia_RichMedia_;
		}

		/// <summary>
		/// Entry point when Java calls onClose on a managed implementation. Both references are
		/// borrowed from the caller (DoNotTransfer), so nothing is freed here before the call is
		/// forwarded to the C# OnClose.
		/// </summary>
		static void n_OnClose_Lcom_solnetra_richmedia_RichMedia_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.IRichMediaPresentingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnClose (p0);
		}

		/// <summary>
		/// Calls the Java onClose on the wrapped object. The signature string must match the Java
		/// method exactly, or the lookup on the first call fails.
		/// </summary>
		public unsafe void OnClose (global::Com.Solnetra.Richmedia.RichMedia p0)
		{
			if (id_onClose_Lcom_solnetra_richmedia_RichMedia_ == IntPtr.Zero)
				id_onClose_Lcom_solnetra_richmedia_RichMedia_ = JNIEnv.GetMethodID (class_ref, "onClose", "(Lcom/solnetra/richmedia/RichMedia;)V");
			// The argument array lives on the stack for this call only, so no managed allocation
			// is made per call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_onClose_Lcom_solnetra_richmedia_RichMedia_, __args);
		}

		static Delegate cb_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_;
		IntPtr id_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_;

		static Delegate GetOnError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_Handler ()
		{
			if (cb_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_ == null)
				cb_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_);
			return cb_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_;
		}

		/// <summary>
		/// Same forwarding as n_OnClose, with a second borrowed reference converted to the
		/// exception wrapper before OnError is called.
		/// </summary>
		static void n_OnError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.IRichMediaPresentingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Java.Lang.Object.GetObject<global::Solnetra.Exception.SolnetraException> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.OnError (p0, p1);
		}

		public unsafe void OnError (global::Com.Solnetra.Richmedia.RichMedia p0, global::Solnetra.Exception.SolnetraException p1)
		{
			if (id_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_ == IntPtr.Zero)
				id_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/solnetra/richmedia/RichMedia;Lcom/solnetra/exception/SolnetraException;)V");
			// Two slots, filled in the order of the Java signature: the content first, then the
			// exception.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_onError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_, __args);
		}

		static Delegate cb_onPresent_Lcom_solnetra_richmedia_RichMedia_;
		IntPtr id_onPresent_Lcom_solnetra_richmedia_RichMedia_;

		static Delegate GetOnPresent_Lcom_solnetra_richmedia_RichMedia_Handler ()
		{
			if (cb_onPresent_Lcom_solnetra_richmedia_RichMedia_ == null)
				cb_onPresent_Lcom_solnetra_richmedia_RichMedia_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPresent_Lcom_solnetra_richmedia_RichMedia_);
			return cb_onPresent_Lcom_solnetra_richmedia_RichMedia_;
		}

		/// <summary>
		/// Forwards a Java onPresent call to the managed implementation, using the same
		/// borrowed-reference handling as n_OnClose.
		/// </summary>
		static void n_OnPresent_Lcom_solnetra_richmedia_RichMedia_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.IRichMediaPresentingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPresent (p0);
		}

		/// <summary>
		/// Calls onPresent on the Java object, with the same ID caching and argument packing as
		/// OnClose.
		/// </summary>
		public unsafe void OnPresent (global::Com.Solnetra.Richmedia.RichMedia p0)
		{
			if (id_onPresent_Lcom_solnetra_richmedia_RichMedia_ == IntPtr.Zero)
				id_onPresent_Lcom_solnetra_richmedia_RichMedia_ = JNIEnv.GetMethodID (class_ref, "onPresent", "(Lcom/solnetra/richmedia/RichMedia;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (((Java.Lang.Object) this).Handle, id_onPresent_Lcom_solnetra_richmedia_RichMedia_, __args);
		}

		static Delegate cb_shouldPresent_Lcom_solnetra_richmedia_RichMedia_;
		IntPtr id_shouldPresent_Lcom_solnetra_richmedia_RichMedia_;

		static Delegate GetShouldPresent_Lcom_solnetra_richmedia_RichMedia_Handler ()
		{
			if (cb_shouldPresent_Lcom_solnetra_richmedia_RichMedia_ == null)
				cb_shouldPresent_Lcom_solnetra_richmedia_RichMedia_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ShouldPresent_Lcom_solnetra_richmedia_RichMedia_);
			return cb_shouldPresent_Lcom_solnetra_richmedia_RichMedia_;
		}

		/// <summary>
		/// Entry point for Java calling shouldPresent on a managed implementation. The C# bool
		/// becomes the JNI boolean result, so this return value is what the Java caller receives.
		/// </summary>
		static bool n_ShouldPresent_Lcom_solnetra_richmedia_RichMedia_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.IRichMediaPresentingDelegate> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ShouldPresent (p0);
			return __ret;
		}

		public unsafe bool ShouldPresent (global::Com.Solnetra.Richmedia.RichMedia p0)
		{
			if (id_shouldPresent_Lcom_solnetra_richmedia_RichMedia_ == IntPtr.Zero)
				id_shouldPresent_Lcom_solnetra_richmedia_RichMedia_ = JNIEnv.GetMethodID (class_ref, "shouldPresent", "(Lcom/solnetra/richmedia/RichMedia;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// CallBooleanMethod matches the Z return type in the signature above and hands the
			// Java object's decision straight back to the C# caller.
			bool __ret = JNIEnv.CallBooleanMethod  (((Java.Lang.Object) this).Handle, id_shouldPresent_Lcom_solnetra_richmedia_RichMedia_, __args);
			return __ret;
		}

	}

	[Register ("com/solnetra/richmedia/RichMediaPresentingDelegate", DoNotGenerateAcw=true)]
	public partial interface IRichMediaPresentingDelegate : IJavaObject {

		[Register ("onClose", "(Lcom/solnetra/richmedia/RichMedia;)V", "GetOnClose_Lcom_solnetra_richmedia_RichMedia_Handler:Com.Solnetra.Richmedia.IRichMediaPresentingDelegateInvoker, Solnetra")]
		void OnClose (global::Com.Solnetra.Richmedia.RichMedia p0);

		/// <summary>
		/// Receives both the content that failed and the exception object, in that order.
		/// </summary>
		[Register ("onError", "(Lcom/solnetra/richmedia/RichMedia;Lcom/solnetra/exception/SolnetraException;)V", "GetOnError_Lcom_solnetra_richmedia_RichMedia_Lcom_solnetra_exception_SolnetraException_Handler:Com.Solnetra.Richmedia.IRichMediaPresentingDelegateInvoker, Solnetra")]
		void OnError (global::Com.Solnetra.Richmedia.RichMedia p0, global::Solnetra.Exception.SolnetraException p1);

		[Register ("onPresent", "(Lcom/solnetra/richmedia/RichMedia;)V", "GetOnPresent_Lcom_solnetra_richmedia_RichMedia_Handler:Com.Solnetra.Richmedia.IRichMediaPresentingDelegateInvoker, Solnetra")]
		void OnPresent (global::Com.Solnetra.Richmedia.RichMedia p0);

		/// <summary>
		/// The only member that returns a value: a Java handler's answer reaches C# through the
		/// invoker's CallBooleanMethod, and a managed handler's answer reaches Java through
		/// n_ShouldPresent.
		/// </summary>
		[Register ("shouldPresent", "(Lcom/solnetra/richmedia/RichMedia;)Z", "GetShouldPresent_Lcom_solnetra_richmedia_RichMedia_Handler:Com.Solnetra.Richmedia.IRichMediaPresentingDelegateInvoker, Solnetra")]
		bool ShouldPresent (global::Com.Solnetra.Richmedia.RichMedia p0);

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia']"
	[global::Android.Runtime.Register ("com/solnetra/richmedia/RichMedia", DoNotGenerateAcw=true)]
	public class RichMedia : global::Java.Lang.Object {
		/// <summary>
		/// Class handle cache. FindClass fills it on the first class_ref access and returns the
		/// stored value afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/richmedia/RichMedia", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the getters below tell whether the running instance
		/// is a managed subclass of this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RichMedia); }
		}

		/// <summary>
		/// The class exposes no public constructor. C# receives instances wrapped from existing
		/// Java references, such as the callback arguments above.
		/// </summary>
		protected RichMedia (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Named by the Register attribute on Content. It supplies the delegate through which Java
		/// reaches n_GetContent when a managed subclass overrides Content.
		/// </summary>
		static Delegate? cb_getContent;
		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContent);
			return cb_getContent;
		}

		/// <summary>
		/// Converts the override's C# string into a new Java string local reference, which is
		/// returned to the Java caller as the getContent result.
		/// </summary>
		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Content);
		}

#pragma warning disable 0169
		static Delegate? cb_isLockScreen;
		static Delegate GetIsLockScreenHandler ()
		{
			if (cb_isLockScreen == null)
				cb_isLockScreen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLockScreen);
			return cb_isLockScreen;
		}

		static bool n_IsLockScreen (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLockScreen;
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate? cb_isRequired;
		static Delegate GetIsRequiredHandler ()
		{
			if (cb_isRequired == null)
				cb_isRequired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRequired);
			return cb_isRequired;
		}

		static bool n_IsRequired (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsRequired;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read crosses into Java and nothing is cached, so every read reflects what the Java
		/// object reports at that moment.
		/// </summary>
		public virtual unsafe string Content {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia']/method[@name='getContent' and count(parameter)=0]"
			[Register ("getContent", "()Ljava/lang/String;", "GetGetContentHandler")]
			get {
				const string __id = "getContent.()Ljava/lang/String;";
				// The method ID is looked up once against the RichMedia class and kept in the
				// static id_getContent for every later read.
				if (id_getContent == IntPtr.Zero)
					id_getContent = JNIEnv.GetMethodID (class_ref, "getContent", "()Ljava/lang/String;");
				// GetString converts the returned Java string and, through TransferLocalRef, frees
				// the local reference afterwards.
				try {
					// An exact RichMedia uses a normal virtual call. For a managed subclass, a
					// virtual call would dispatch back into its C# override and recurse. The
					// non-virtual call therefore targets the Java implementation in
					// ThresholdClass, and that path looks up the method ID on every read.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getContent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getSource;
		static Delegate GetGetSourceHandler ()
		{
			if (cb_getSource == null)
				cb_getSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSource);
			return cb_getSource;
		}

		/// <summary>
		/// Entry point for Java calling getSource on a managed subclass. ToLocalJniHandle returns a
		/// local reference to the enum constant for the Java caller.
		/// </summary>
		static IntPtr n_GetSource (IntPtr jnienv, IntPtr native__this)
		{
			var __this = Java.Lang.Object.GetObject<Com.Solnetra.Richmedia.RichMedia> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetSource ());
		}

		/// <summary>
		/// Read the same way as Content, but the Java method returns a primitive boolean, so there
		/// is no reference to free.
		/// </summary>
		public virtual bool IsLockScreen {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia']/method[@name='isLockScreen' and count(parameter)=0]"
			[Register ("isLockScreen", "()Z", "GetIsLockScreenHandler")]
			get {
				const string __id = "isLockScreen.()Z";
				if (id_isLockScreen == IntPtr.Zero)
					id_isLockScreen = JNIEnv.GetMethodID (class_ref, "isLockScreen", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isLockScreen);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLockScreen", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Read like IsLockScreen: a virtual call for an exact RichMedia, and a non-virtual call
		/// into the Java class for a managed subclass.
		/// </summary>
		public virtual bool IsRequired {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia']/method[@name='isRequired' and count(parameter)=0]"
			[Register ("isRequired", "()Z", "GetIsRequiredHandler")]
			get {
				const string __id = "isRequired.()Z";
				if (id_isRequired == IntPtr.Zero)
					id_isRequired = JNIEnv.GetMethodID (class_ref, "isRequired", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isRequired);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRequired", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Method IDs shared by all instances. Each is filled on first use and never reset.
		/// </summary>
		static IntPtr id_getContent;
		static IntPtr id_isLockScreen;
		static IntPtr id_isRequired;
		static IntPtr id_getSource;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia']/method[@name='getSource' and count(parameter)=0]"
		[Register ("getSource", "()Lcom/solnetra/richmedia/RichMedia$Source;", "GetGetSourceHandler")]
		public virtual unsafe global::Com.Solnetra.Richmedia.RichMedia.Source GetSource ()
		{
			const string __id = "getSource.()Lcom/solnetra/richmedia/RichMedia$Source;";
			if (id_getSource == IntPtr.Zero)
				id_getSource = JNIEnv.GetMethodID (class_ref, "getSource", "()Lcom/solnetra/richmedia/RichMedia$Source;");
			try {
				// The local reference from the call is taken over by the Source wrapper, so the
				// caller frees nothing.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMedia.Source>(JNIEnv.CallObjectMethod (Handle, id_getSource), JniHandleOwnership.TransferLocalRef)!;
				else
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMedia.Source>(JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSource", "()Lcom/solnetra/richmedia/RichMedia$Source;")), JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia.Source']"
		[Register ("com/solnetra/richmedia/RichMedia$Source", DoNotGenerateAcw=true)]
		public sealed class Source : global::Java.Lang.Enum {
			internal new static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// The $ is the JNI spelling of the Java nested class Source inside RichMedia.
					return JNIEnv.FindClass ("com/solnetra/richmedia/RichMedia$Source", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Source); }
			}

			/// <summary>
			/// Internal, so C# code gets constants only from the static properties, ValueOf or
			/// Values.
			/// </summary>
			internal Source (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Only the field ID is cached. The field value itself is fetched from Java on every
			/// access.
			/// </summary>
			static IntPtr InAppSource_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia.Source']/field[@name='InAppSource']"
			[Register ("InAppSource")]
			public static global::Com.Solnetra.Richmedia.RichMedia.Source? InAppSource {
				get {
					if (InAppSource_jfieldId == IntPtr.Zero)
						InAppSource_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InAppSource", "Lcom/solnetra/richmedia/RichMedia$Source;");
					// The static field read yields a local reference, which TransferLocalRef frees
					// once it is wrapped; a null field comes back as null, hence the nullable
					// property type.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InAppSource_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMedia.Source>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr PushMessageSource_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia.Source']/field[@name='PushMessageSource']"
			[Register ("PushMessageSource")]
			public static global::Com.Solnetra.Richmedia.RichMedia.Source? PushMessageSource {
				get {
					if (PushMessageSource_jfieldId == IntPtr.Zero)
						PushMessageSource_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PushMessageSource", "Lcom/solnetra/richmedia/RichMedia$Source;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PushMessageSource_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMedia.Source>(__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia.Source']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/solnetra/richmedia/RichMedia$Source;", "")]
			public static unsafe global::Com.Solnetra.Richmedia.RichMedia.Source ValueOf (string? p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/solnetra/richmedia/RichMedia$Source;");
				// Converts the C# name to a Java string local reference. The finally block deletes
				// it even when the Java call throws, for example on a name that matches no
				// constant.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Com.Solnetra.Richmedia.RichMedia.Source __ret = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMedia.Source>(JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
					return __ret;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static IntPtr id_values;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMedia.Source']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/solnetra/richmedia/RichMedia$Source;", "")]
			public static unsafe global::Com.Solnetra.Richmedia.RichMedia.Source[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/solnetra/richmedia/RichMedia$Source;");
				try {
					// GetArray copies the Java array into a managed Source array and frees the
					// local array reference. Entries follow the Java declaration order of the
					// constants.
					return (global::Com.Solnetra.Richmedia.RichMedia.Source[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Solnetra.Richmedia.RichMedia.Source));
				} finally {
				}
			}

		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMediaManager']"
	[global::Android.Runtime.Register ("com/solnetra/richmedia/RichMediaManager", DoNotGenerateAcw=true)]
	public class RichMediaManager : global::Java.Lang.Object {
		/// <summary>
		/// Class handle cache, filled by FindClass on the first class_ref access.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/richmedia/RichMediaManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RichMediaManager); }
		}

		/// <summary>
		/// Wraps an existing Java RichMediaManager reference. Construction from C# goes through the
		/// parameterless constructor below.
		/// </summary>
		protected RichMediaManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMediaManager']/constructor[@name='RichMediaManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RichMediaManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so no second Java object is
			// created for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created through the Java type found for its C# type, so
				// the Java object is an instance of the subclass and not of the base Java class.
				if (GetType () != typeof (RichMediaManager)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// For an exact RichMediaManager, the ID of the Java no-argument constructor is
				// looked up once and reused.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split in two steps. StartCreateInstance allocates the Java object
				// and SetHandle takes over its local reference, then FinishCreateInstance runs the
				// Java constructor on it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Static, so no manager instance is needed. Each read calls Java and wraps the returned
		/// style object, taking over its local reference.
		/// </summary>
		public static unsafe global::Com.Solnetra.Richmedia.RichMediaStyle RichMediaStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMediaManager']/method[@name='getRichMediaStyle' and count(parameter)=0]"
			[Register ("getRichMediaStyle", "()Lcom/solnetra/richmedia/RichMediaStyle;", "GetGetRichMediaStyleHandler")]
			get {
				const string __id = "getRichMediaStyle.()Lcom/solnetra/richmedia/RichMediaStyle;";
				if (id_getRichMediaStyle == IntPtr.Zero)
					id_getRichMediaStyle = JNIEnv.GetStaticMethodID (class_ref, "getRichMediaStyle", "()Lcom/solnetra/richmedia/RichMediaStyle;");
				try {
					return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Richmedia.RichMediaStyle>(JNIEnv.CallStaticObjectMethod  (class_ref, id_getRichMediaStyle), JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Method IDs for the manager's static calls, each looked up once against class_ref.
		/// </summary>
		static IntPtr id_getRichMediaStyle;
		static IntPtr id_present_Lcom_solnetra_richmedia_RichMedia_;
		static IntPtr id_setDelegate_Lcom_solnetra_richmedia_RichMediaPresentingDelegate_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMediaManager']/method[@name='present' and count(parameter)=1 and parameter[1][@type='com.solnetra.richmedia.RichMedia']]"
		[Register ("present", "(Lcom/solnetra/richmedia/RichMedia;)V", "")]
		public static unsafe void Present (global::Com.Solnetra.Richmedia.RichMedia p0)
		{
			// Static call that passes the content's Java handle to the Java present method.
			// Nothing comes back to C# from this call.
			if (id_present_Lcom_solnetra_richmedia_RichMedia_ == IntPtr.Zero)
				id_present_Lcom_solnetra_richmedia_RichMedia_ = JNIEnv.GetStaticMethodID (class_ref, "present", "(Lcom/solnetra/richmedia/RichMedia;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_present_Lcom_solnetra_richmedia_RichMedia_, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.richmedia']/class[@name='RichMediaManager']/method[@name='setDelegate' and count(parameter)=1 and parameter[1][@type='com.solnetra.richmedia.RichMediaPresentingDelegate']]"
		[Register ("setDelegate", "(Lcom/solnetra/richmedia/RichMediaPresentingDelegate;)V", "")]
		public static unsafe void SetDelegate (global::Com.Solnetra.Richmedia.IRichMediaPresentingDelegate? p0)
		{
			// The interface extends IJavaObject, so the argument is packed by its Java handle. A
			// C# handler therefore reaches Java as its Java peer, whose calls return to C# through
			// the n_ entry points above.
			if (id_setDelegate_Lcom_solnetra_richmedia_RichMediaPresentingDelegate_ == IntPtr.Zero)
				id_setDelegate_Lcom_solnetra_richmedia_RichMediaPresentingDelegate_ = JNIEnv.GetStaticMethodID (class_ref, "setDelegate", "(Lcom/solnetra/richmedia/RichMediaPresentingDelegate;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setDelegate_Lcom_solnetra_richmedia_RichMediaPresentingDelegate_, __args);
		}

	}
}

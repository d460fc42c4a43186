/*
 * Exposes a Java notification class and its nested builder to managed code through JNI. Each
 * Builder setter finds and caches a Java method ID, puts its one argument in a JValue on the
 * stack, calls the Java method, and wraps the Java object it returns as a managed Builder. This
 * lets calls be chained and ended with Build, which wraps the resulting LocalNotification. For
 * each Java method there is also a static delegate and an n_ callback that send calls made from
 * Java back into the virtual managed method, so a managed subclass that overrides a setter is
 * reached from either side. Static fields hold class handles, method IDs and delegates; they are
 * filled on first use and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Solnetra.Notification
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']"
	[global::Android.Runtime.Register ("com/solnetra/notification/LocalNotification", DoNotGenerateAcw=true)]
	public class LocalNotification : global::Java.Lang.Object {

		/// <summary>
		/// Stays zero until the first read of class_ref fills it; later reads reuse it.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass with a ref handle searches for the Java class only while
		/// java_class_handle is zero, and returns the cached handle after that. The new modifier
		/// hides the base class member of the same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/notification/LocalNotification", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper is bound to, and is paired with ThresholdType below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The exact managed type that ThresholdClass belongs to.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LocalNotification); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as the one Build returns. transfer says
		/// whether the new wrapper takes over the JNI reference it is given. No public constructor
		/// is declared, so managed code gets a LocalNotification by wrapping a Java reference.
		/// </summary>
		protected LocalNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']"
		[global::Android.Runtime.Register ("com/solnetra/notification/LocalNotification$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Builder keeps its own cached class handle, separate from the outer one, because it
			/// names the nested Java class.
			/// </summary>
			internal new static IntPtr java_class_handle;
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/solnetra/notification/LocalNotification$Builder", ref java_class_handle);
				}
			}

			/// <summary>
			/// Every Builder method compares GetType() with ThresholdType. When they differ, the
			/// call goes nonvirtually to this Java class's method.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}

			/// <summary>
			/// GetObject uses this constructor when a setter or n_ callback needs a wrapper for a
			/// Java Builder reference.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// ID of the Java no-argument constructor. It is looked up once, on the first
			/// construction of a plain Builder.
			/// </summary>
			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/constructor[@name='LocalNotification.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the wrapper is already bound to a Java object, so
				// nothing more is created.
				if (Handle != IntPtr.Zero)
					return;

				// For a managed subclass, the Java object is created from the managed type rather
				// than from class_ref, so it has that type's own Java class. Java calls on it can
				// then reach the subclass's overrides.
				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					// Runs the Java constructor on the object whose handle SetHandle has just
					// stored. TransferLocalRef gave the wrapper ownership of that local reference.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Plain Builder path: cache the constructor ID the first time, then create and
				// construct an object of exactly this Java class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			/// <summary>
			/// Delegate for calls to build that come from Java. It stays null until GetBuildHandler
			/// first runs.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				// Created once and then reused. JNINativeWrapper.CreateDelegate wraps n_Build so
				// that a managed exception is passed over to Java instead of crossing the native
				// boundary unhandled.
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Entry point from Java. jnienv is the calling thread's JNI environment, and
			/// native__this is the Java Builder whose managed wrapper gets the call.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer, because the reference belongs to the Java caller's frame and this
				// wrapper must not free it.
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Calling the virtual Build lets a subclass override run. Its result becomes a new
				// local reference handed back to Java.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID for build, shared by all Builder instances.
			/// </summary>
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/solnetra/notification/LocalNotification;", "GetBuildHandler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification Build ()
			{
				// Looked up on first use; signature and name must match the Java method exactly,
				// or the lookup fails.
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/solnetra/notification/LocalNotification;");

				// Exact Builder: ordinary virtual JNI call. Subclass: nonvirtual call on
				// ThresholdClass, so that an override calling base.Build reaches the Java code
				// instead of being dispatched back into itself through the Java subclass. That
				// branch looks the ID up on every call rather than using id_build.
				// TransferLocalRef hands ownership of the returned local reference to the wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification> (JNIEnv.CallObjectMethod  (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "()Lcom/solnetra/notification/LocalNotification;")), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate for setBanner calls from Java, built once by the handler below.
			/// </summary>
			static Delegate cb_setBanner_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Named in SetBanner's Register attribute, like GetBuildHandler for Build.
			/// </summary>
			static Delegate GetSetBanner_Ljava_lang_String_Handler ()
			{
				if (cb_setBanner_Ljava_lang_String_ == null)
					cb_setBanner_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetBanner_Ljava_lang_String_);
				return cb_setBanner_Ljava_lang_String_;
			}

			/// <summary>
			/// native_p0 is a Java string reference owned by the Java caller.
			/// </summary>
			static IntPtr n_SetBanner_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string and leaves the Java reference with
				// its owner.
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				// The Builder returned by the virtual SetBanner goes back to Java as a fresh local
				// reference.
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetBanner (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setBanner_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setBanner' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBanner", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetBanner_Ljava_lang_String_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetBanner (string p0)
			{
				// Same lazy caching as id_build, with a signature that takes one Java String.
				if (id_setBanner_Ljava_lang_String_ == IntPtr.Zero)
					id_setBanner_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBanner", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;");
				// Makes a Java string local reference that this method owns and must release.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				// The try block makes sure the string reference is freed even if the Java call or
				// the wrapping throws.
				try {
					// A one-slot argument array on the stack, matching the single parameter in the
					// JNI signature. It exists only during this call.
					JValue* __args = stackalloc JValue [1];
					// Only the string reference goes into the slot, so the Java string must stay
					// alive until the call returns.
					__args [0] = new JValue (native_p0);
					global::Solnetra.Notification.LocalNotification.Builder __ret;
					// Same dispatch choice as Build. The nonvirtual branch keeps a subclass's base
					// call from coming back through Java to its own override.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setBanner_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBanner", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Runs after __ret is computed. Deleting the reference here stops repeated
					// setter calls from piling up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate for setDelay calls from Java, created on first request.
			/// </summary>
			static Delegate cb_setDelay_I;
#pragma warning disable 0169
			static Delegate GetSetDelay_IHandler ()
			{
				if (cb_setDelay_I == null)
					cb_setDelay_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetDelay_I);
				return cb_setDelay_I;
			}

			/// <summary>
			/// The int arrives as a plain value, so it needs no conversion or reference handling
			/// before SetDelay is called.
			/// </summary>
			static IntPtr n_SetDelay_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetDelay (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setDelay_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setDelay' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDelay", "(I)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetDelay_IHandler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetDelay (int p0)
			{
				// Signature (I) means the Java method takes one int. A mismatch here would make
				// the lookup fail.
				if (id_setDelay_I == IntPtr.Zero)
					id_setDelay_I = JNIEnv.GetMethodID (class_ref, "setDelay", "(I)Lcom/solnetra/notification/LocalNotification$Builder;");
				// The int is stored directly in the JValue. No Java object is made for it, so
				// unlike the string setters there is no try/finally cleanup.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Exact type calls virtually through the cached ID; a subclass calls nonvirtually
				// with an ID looked up each time.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDelay_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDelay", "(I)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate for setExtras calls from Java.
			/// </summary>
			static Delegate cb_setExtras_Landroid_os_Bundle_;
#pragma warning disable 0169
			static Delegate GetSetExtras_Landroid_os_Bundle_Handler ()
			{
				if (cb_setExtras_Landroid_os_Bundle_ == null)
					cb_setExtras_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetExtras_Landroid_os_Bundle_);
				return cb_setExtras_Landroid_os_Bundle_;
			}

			/// <summary>
			/// native_p0 is a reference to a Java Bundle, owned by the caller.
			/// </summary>
			static IntPtr n_SetExtras_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming Bundle without taking ownership, so the caller's reference is
				// never released here.
				var p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetExtras (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setExtras_Landroid_os_Bundle_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setExtras' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
			[Register ("setExtras", "(Landroid/os/Bundle;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetExtras_Landroid_os_Bundle_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetExtras (global::Android.OS.Bundle p0)
			{
				// Cached on first use, as with the other setters.
				if (id_setExtras_Landroid_os_Bundle_ == IntPtr.Zero)
					id_setExtras_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "setExtras", "(Landroid/os/Bundle;)Lcom/solnetra/notification/LocalNotification$Builder;");
				JValue* __args = stackalloc JValue [1];
				// The JValue takes the Bundle's existing handle. No new reference is made, so
				// nothing is deleted afterwards, and p0 stays under the caller's control.
				__args [0] = new JValue (p0);
				global::Solnetra.Notification.LocalNotification.Builder __ret;
				// Same two-way dispatch, and the result is wrapped with TransferLocalRef.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setExtras_Landroid_os_Bundle_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExtras", "(Landroid/os/Bundle;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate for setLargeIcon calls from Java. It follows the same string-callback
			/// pattern as setBanner.
			/// </summary>
			static Delegate cb_setLargeIcon_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetLargeIcon_Ljava_lang_String_Handler ()
			{
				if (cb_setLargeIcon_Ljava_lang_String_ == null)
					cb_setLargeIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLargeIcon_Ljava_lang_String_);
				return cb_setLargeIcon_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the caller's string to managed text, then runs the virtual SetLargeIcon so
			/// that overrides apply.
			/// </summary>
			static IntPtr n_SetLargeIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetLargeIcon (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setLargeIcon_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setLargeIcon' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLargeIcon", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetLargeIcon_Ljava_lang_String_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetLargeIcon (string p0)
			{
				// Lazy lookup of the setLargeIcon ID, shared across instances.
				if (id_setLargeIcon_Ljava_lang_String_ == IntPtr.Zero)
					id_setLargeIcon_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLargeIcon", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;");
				// This string reference belongs to this method and is released in the finally
				// block below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Solnetra.Notification.LocalNotification.Builder __ret;
					// Virtual call for an exact Builder, nonvirtual call on ThresholdClass
					// otherwise.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setLargeIcon_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLargeIcon", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Freed on both the normal and the exception path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate for setLink calls from Java, held for the life of the process once created.
			/// </summary>
			static Delegate cb_setLink_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetLink_Ljava_lang_String_Handler ()
			{
				if (cb_setLink_Ljava_lang_String_ == null)
					cb_setLink_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetLink_Ljava_lang_String_);
				return cb_setLink_Ljava_lang_String_;
			}

			/// <summary>
			/// Same shape as the other string callbacks: wrap this, copy the string, call the
			/// virtual setter, return a local reference.
			/// </summary>
			static IntPtr n_SetLink_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetLink (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setLink_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setLink' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLink", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetLink_Ljava_lang_String_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetLink (string p0)
			{
				// Cached on the first SetLink call.
				if (id_setLink_Ljava_lang_String_ == IntPtr.Zero)
					id_setLink_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLink", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;");
				// The managed p0 is copied into a new Java string that lives until the finally
				// block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Solnetra.Notification.LocalNotification.Builder __ret;
					// The choice rests on the runtime type, so any subclass takes the nonvirtual
					// branch even if it overrides nothing.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setLink_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLink", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Releases the Java string made at the start of the method.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate for setMessage calls from Java.
			/// </summary>
			static Delegate cb_setMessage_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetMessage_Ljava_lang_String_Handler ()
			{
				if (cb_setMessage_Ljava_lang_String_ == null)
					cb_setMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMessage_Ljava_lang_String_);
				return cb_setMessage_Ljava_lang_String_;
			}

			/// <summary>
			/// Routes a Java-side setMessage call to the managed virtual method.
			/// </summary>
			static IntPtr n_SetMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetMessage (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setMessage_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMessage", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetMessage_Ljava_lang_String_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetMessage (string p0)
			{
				// Cached ID for setMessage.
				if (id_setMessage_Ljava_lang_String_ == IntPtr.Zero)
					id_setMessage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMessage", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;");
				// Owned local reference; see the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Solnetra.Notification.LocalNotification.Builder __ret;
					// The returned Java Builder reference is handed to the wrapper through
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMessage_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMessage", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deleted after the call so the reference does not outlive the method.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate for setSmallIcon calls from Java.
			/// </summary>
			static Delegate cb_setSmallIcon_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetSmallIcon_Ljava_lang_String_Handler ()
			{
				if (cb_setSmallIcon_Ljava_lang_String_ == null)
					cb_setSmallIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSmallIcon_Ljava_lang_String_);
				return cb_setSmallIcon_Ljava_lang_String_;
			}

			/// <summary>
			/// Same routing as the other string setters, here to SetSmallIcon.
			/// </summary>
			static IntPtr n_SetSmallIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetSmallIcon (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setSmallIcon_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setSmallIcon' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSmallIcon", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetSmallIcon_Ljava_lang_String_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetSmallIcon (string p0)
			{
				// Cached ID for setSmallIcon.
				if (id_setSmallIcon_Ljava_lang_String_ == IntPtr.Zero)
					id_setSmallIcon_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSmallIcon", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;");
				// New Java string for the argument, released in the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Solnetra.Notification.LocalNotification.Builder __ret;
					// Same dispatch choice as the other setters.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setSmallIcon_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSmallIcon", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Releases the argument string whether or not the call succeeded.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate for setTag calls from Java, the last setter in the chain.
			/// </summary>
			static Delegate cb_setTag_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetTag_Ljava_lang_String_Handler ()
			{
				if (cb_setTag_Ljava_lang_String_ == null)
					cb_setTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTag_Ljava_lang_String_);
				return cb_setTag_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps this and the tag string, then hands them to the virtual SetTag.
			/// </summary>
			static IntPtr n_SetTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Notification.LocalNotification.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				var __ret = JNIEnv.ToLocalJniHandle (__this.SetTag (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setTag_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/class[@name='LocalNotification']/class[@name='Builder']/method[@name='setTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTag", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;", "GetSetTag_Ljava_lang_String_Handler")]
			public virtual unsafe global::Solnetra.Notification.LocalNotification.Builder SetTag (string p0)
			{
				// Cached ID for setTag.
				if (id_setTag_Ljava_lang_String_ == IntPtr.Zero)
					id_setTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTag", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;");
				// Java copy of the tag, owned here until the finally block.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::Solnetra.Notification.LocalNotification.Builder __ret;
					// Exact type calls virtually; a subclass calls nonvirtually on ThresholdClass.
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTag", "(Ljava/lang/String;)Lcom/solnetra/notification/LocalNotification$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Frees the tag string's local reference on every exit path.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

		}
	}
}

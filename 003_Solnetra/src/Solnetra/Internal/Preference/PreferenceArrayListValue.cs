/*
 * Wraps the Java class PreferenceArrayListValue, a list value built from an ISharedPreferences, a
 * string, an int and optionally a Java Class, with element type T bounded by java.io.Serializable.
 * Managed calls to Add, Clear, Get, Remove and ReplaceAll go over JNI, and each argument is
 * converted to a local JNI reference that is freed afterwards. Each method also has a cached
 * handler delegate and an n_ method. When Java calls the method on an object whose peer is a
 * managed subclass, that n_ method wraps the raw handles and invokes the managed virtual, so
 * overrides run. Method IDs are looked up lazily and kept in static fields.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Preference {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']"
	[Register ("com/solnetra/internal/preference/PreferenceArrayListValue", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends java.io.Serializable"})]
	public class PreferenceArrayListValue : global::Java.Lang.Object, global::Solnetra.Internal.Preference.IPreferenceValue {

		internal static IntPtr java_class_handle;
		// The class reference is resolved on the first read and cached in java_class_handle. Every
		// method and constructor ID lookup below goes through it.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/preference/PreferenceArrayListValue", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		// binds. Each method compares GetType() with ThresholdType to choose a virtual or a
		// non-virtual Java call.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PreferenceArrayListValue); }
		}

		// The runtime uses this constructor to wrap a Java instance that already exists. transfer
		// says whether this object takes over the given reference.
		protected PreferenceArrayListValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Constructor ID for the three-argument form. It is fetched the first time an exact
		// PreferenceArrayListValue is built and reused afterwards.
		static IntPtr id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/constructor[@name='PreferenceArrayListValue' and count(parameter)=3 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/SharedPreferences;Ljava/lang/String;I)V", "")]
		public unsafe PreferenceArrayListValue (global::Android.Content.ISharedPreferences p0, string p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object is already bound to a Java instance, so no
			// second Java object is created.
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}

			// The string argument needs a Java string. Its local reference is freed in the finally
			// block whether construction completes or throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The argument slots follow the order of the JNI signature: SharedPreferences,
				// String, int.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// A managed subclass needs a Java instance of its own peer class, so creation uses
				// the subclass type and the signature instead of the base class's cached
				// constructor ID.
				if (GetType () != typeof (PreferenceArrayListValue)) {
					// SetHandle binds the new Java object to this managed one before
					// FinishCreateInstance runs the Java constructor. Any overridden method called
					// during that constructor can therefore reach this object.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/SharedPreferences;Ljava/lang/String;I)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/SharedPreferences;Ljava/lang/String;I)V", __args);
					return;
				}

				// The first exact-type construction finds the field at zero and looks up <init>.
				// Every later one skips the lookup.
				if (id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_I == IntPtr.Zero)
					id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/SharedPreferences;Ljava/lang/String;I)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_I, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Cached constructor ID for the four-argument form, kept apart from the three-argument one
		// because the signatures differ.
		static IntPtr id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_ILjava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/constructor[@name='PreferenceArrayListValue' and count(parameter)=4 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.Class']]"
		[Register (".ctor", "(Landroid/content/SharedPreferences;Ljava/lang/String;ILjava/lang/Class;)V", "")]
		public unsafe PreferenceArrayListValue (global::Android.Content.ISharedPreferences p0, string p1, int p2, global::Java.Lang.Class p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// The Class wrapper is passed by its existing handle. Only the string needed a new
				// local reference.
				__args [3] = new JValue (p3);
				if (GetType () != typeof (PreferenceArrayListValue)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/SharedPreferences;Ljava/lang/String;ILjava/lang/Class;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/SharedPreferences;Ljava/lang/String;ILjava/lang/Class;)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_ILjava_lang_Class_ == IntPtr.Zero)
					id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_ILjava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/SharedPreferences;Ljava/lang/String;ILjava/lang/Class;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_ILjava_lang_Class_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_ILjava_lang_Class_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Delegate that Java invokes for add when a managed subclass overrides Add. It is created
		// on the first request and reused.
		static Delegate cb_add_Ljava_io_Serializable_;
#pragma warning disable 0169
		static Delegate GetAdd_Ljava_io_Serializable_Handler ()
		{
			if (cb_add_Ljava_io_Serializable_ == null)
				cb_add_Ljava_io_Serializable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Add_Ljava_io_Serializable_);
			return cb_add_Ljava_io_Serializable_;
		}

		static void n_Add_Ljava_io_Serializable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles are borrowed from the JNI call (DoNotTransfer), so the wrappers found
			// or made here neither own nor free them. The call then goes to the managed virtual
			// Add, which reaches any override.
			global::Solnetra.Internal.Preference.PreferenceArrayListValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceArrayListValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169

		static IntPtr id_add_Ljava_io_Serializable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/method[@name='add' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("add", "(Ljava/io/Serializable;)V", "GetAdd_Ljava_io_Serializable_Handler")]
		public virtual unsafe void Add (global::Java.Lang.Object p0)
		{
			if (id_add_Ljava_io_Serializable_ == IntPtr.Zero)
				id_add_Ljava_io_Serializable_ = JNIEnv.GetMethodID (class_ref, "add", "(Ljava/io/Serializable;)V");
			// The managed parameter accepts any Java.Lang.Object, but the Java signature names
			// java.io.Serializable, the bound of T. The argument travels as a local reference
			// freed in finally.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// For the exact type, the cached ID gives a normal virtual call. For a subclass,
				// Java's own add is called non-virtually, so an override that calls base.Add does
				// not dispatch back into itself. That method ID is looked up again on every such
				// call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_add_Ljava_io_Serializable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "add", "(Ljava/io/Serializable;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Preference.PreferenceArrayListValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceArrayListValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed this handle and hands control to the managed Clear, so a subclass
			// override runs.
			__this.Clear ();
		}
#pragma warning restore 0169

		static IntPtr id_clear;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler")]
		public virtual void Clear ()
		{
			// Clear uses the same dispatch rule as Add but has no arguments to convert or free.
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_clear);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clear", "()V"));
		}

		static Delegate cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
			return cb_get;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Preference.PreferenceArrayListValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceArrayListValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The IList returned by Get, possibly from an override, is turned back into a local
			// JNI reference for the Java caller to receive.
			return JavaList.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		static IntPtr id_get;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/util/ArrayList;", "GetGetHandler")]
		public virtual global::System.Collections.IList Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/util/ArrayList;");
			// The returned local reference is given to the JavaList wrapper (TransferLocalRef),
			// which then owns it. The Java side declares the result as java.util.ArrayList.
			if (GetType () == ThresholdType)
				return JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
			else
				return JavaList.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Ljava/util/ArrayList;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_remove_Ljava_io_Serializable_;
#pragma warning disable 0169
		static Delegate GetRemove_Ljava_io_Serializable_Handler ()
		{
			if (cb_remove_Ljava_io_Serializable_ == null)
				cb_remove_Ljava_io_Serializable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Remove_Ljava_io_Serializable_);
			return cb_remove_Ljava_io_Serializable_;
		}

		static void n_Remove_Ljava_io_Serializable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Preference.PreferenceArrayListValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceArrayListValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Like the add handler, this borrows both handles and calls the managed virtual
			// Remove.
			__this.Remove (p0);
		}
#pragma warning restore 0169

		static IntPtr id_remove_Ljava_io_Serializable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("remove", "(Ljava/io/Serializable;)V", "GetRemove_Ljava_io_Serializable_Handler")]
		public virtual unsafe void Remove (global::Java.Lang.Object p0)
		{
			if (id_remove_Ljava_io_Serializable_ == IntPtr.Zero)
				id_remove_Ljava_io_Serializable_ = JNIEnv.GetMethodID (class_ref, "remove", "(Ljava/io/Serializable;)V");
			// The argument is converted and freed exactly as Add's is, and the same exact-type
			// check picks a virtual or a non-virtual call.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_remove_Ljava_io_Serializable_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "remove", "(Ljava/io/Serializable;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_replaceAll_Ljava_util_Collection_;
#pragma warning disable 0169
		static Delegate GetReplaceAll_Ljava_util_Collection_Handler ()
		{
			if (cb_replaceAll_Ljava_util_Collection_ == null)
				cb_replaceAll_Ljava_util_Collection_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ReplaceAll_Ljava_util_Collection_);
			return cb_replaceAll_Ljava_util_Collection_;
		}

		static void n_ReplaceAll_Ljava_util_Collection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Preference.PreferenceArrayListValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceArrayListValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming java.util.Collection is viewed as a managed ICollection without taking
			// ownership of the reference.
			global::System.Collections.ICollection p0 = global::Android.Runtime.JavaCollection.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReplaceAll (p0);
		}
#pragma warning restore 0169

		static IntPtr id_replaceAll_Ljava_util_Collection_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceArrayListValue']/method[@name='replaceAll' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register ("replaceAll", "(Ljava/util/Collection;)V", "GetReplaceAll_Ljava_util_Collection_Handler")]
		public virtual unsafe void ReplaceAll (global::System.Collections.ICollection p0)
		{
			if (id_replaceAll_Ljava_util_Collection_ == IntPtr.Zero)
				id_replaceAll_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "replaceAll", "(Ljava/util/Collection;)V");
			// The managed collection becomes a local reference to a Java collection for the call,
			// released in finally.
			IntPtr native_p0 = JavaCollection.ToLocalJniHandle (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The call is virtual only when this object is exactly PreferenceArrayListValue.
				// Otherwise the Java class's replaceAll is called directly, so a subclass override
				// that calls the base does not re-enter itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_replaceAll_Ljava_util_Collection_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "replaceAll", "(Ljava/util/Collection;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}

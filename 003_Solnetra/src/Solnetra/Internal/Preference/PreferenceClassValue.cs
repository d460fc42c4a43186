/*
 * Follows the same JNI wrapper pattern for Java
 * com.solnetra.internal.preference.PreferenceClassValue. Its constructor takes a
 * SharedPreferences, a string and a java.lang.Class, and its get and set carry a Class object
 * rather than a boolean. Because the value is a Java object, every crossing has to settle who owns
 * the reference: Get takes over the local reference Java returns, n_Get hands Java a fresh local
 * one, and n_Set leaves Java's argument reference alone. Unlike PreferenceBooleanValue, this class
 * does not implement IPreferenceValue.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Preference {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceClassValue']"
	[Register ("com/solnetra/internal/preference/PreferenceClassValue", DoNotGenerateAcw=true)]
	public class PreferenceClassValue : global::Java.Lang.Object {

		/// <summary>
		/// The ref overload of FindClass fills this on the first read of class_ref, and later reads
		/// reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/preference/PreferenceClassValue", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType pick the call path in Get and Set. The exact type calls
		/// get or set virtually. A subclass calls this class's implementation non-virtually, so an
		/// override that calls base does not bounce back into itself through Java.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PreferenceClassValue); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java instance that already exists.
		/// </summary>
		protected PreferenceClassValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceClassValue']/constructor[@name='PreferenceClassValue' and count(parameter)=3 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Class']]"
		[Register (".ctor", "(Landroid/content/SharedPreferences;Ljava/lang/String;Ljava/lang/Class;)V", "")]
		public unsafe PreferenceClassValue (global::Android.Content.ISharedPreferences p0, string p1, global::Java.Lang.Class p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so nothing more is
			// created.
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}

			// Java copy of the string argument. The finally block deletes it on every path,
			// including an exception from the constructor.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// A subclass gets an instance of its own Java peer class. Splitting allocation
				// from the constructor call lets SetHandle register this object before Java's
				// constructor code runs.
				if (GetType () != typeof (PreferenceClassValue)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/SharedPreferences;Ljava/lang/String;Ljava/lang/Class;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/SharedPreferences;Ljava/lang/String;Ljava/lang/Class;)V", __args);
					return;
				}

				// The constructor's method id is looked up once and reused by later constructions.
				if (id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_Class_ == IntPtr.Zero)
					id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/SharedPreferences;Ljava/lang/String;Ljava/lang/Class;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_Class_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Ljava_lang_Class_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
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
			global::Solnetra.Internal.Preference.PreferenceClassValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceClassValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference to the returned Class, separate
			// from the one the .NET wrapper holds.
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		static IntPtr id_get;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceClassValue']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Class;", "GetGetHandler")]
		public virtual global::Java.Lang.Class Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/lang/Class;");
			// On both branches, TransferLocalRef makes the returned Class wrapper take ownership
			// of the local reference that the call produced.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_set_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_Class_Handler ()
		{
			if (cb_set_Ljava_lang_Class_ == null)
				cb_set_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_Class_);
			return cb_set_Ljava_lang_Class_;
		}

		static void n_Set_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Preference.PreferenceClassValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceClassValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the argument reference belongs to the Java caller.
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}
#pragma warning restore 0169

		static IntPtr id_set_Ljava_lang_Class_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceClassValue']/method[@name='set' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("set", "(Ljava/lang/Class;)V", "GetSet_Ljava_lang_Class_Handler")]
		public virtual unsafe void Set (global::Java.Lang.Class p0)
		{
			if (id_set_Ljava_lang_Class_ == IntPtr.Zero)
				id_set_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/Class;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_Ljava_lang_Class_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ljava/lang/Class;)V"), __args);
		}

	}
}

/*
 * Lets .NET code create and drive a Java com.solnetra.internal.preference.PreferenceBooleanValue
 * over JNI, passing a SharedPreferences, a string and a boolean to its constructor and exposing
 * its boolean get and set. Each Java method id is looked up once and kept in a static field, and
 * Get and Set call through Handle. The GetGetHandler/GetSet_ZHandler and n_ pairs carry calls the
 * other way: the Register attributes name them, so when a .NET subclass overrides Get or Set, Java
 * calls land in n_Get or n_Set_Z and reach the override.
 */
using System;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Solnetra.Internal.Preference {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceBooleanValue']"
	[Register ("com/solnetra/internal/preference/PreferenceBooleanValue", DoNotGenerateAcw=true)]
	public class PreferenceBooleanValue : global::Java.Lang.Object, global::Solnetra.Internal.Preference.IPreferenceValue {

		/// <summary>
		/// Cached JNI class reference; the ref overload of FindClass fills it on the first read of
		/// class_ref and returns it on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/preference/PreferenceBooleanValue", ref java_class_handle);
			}
		}

		/// <summary>
		/// Get and Set compare GetType() with ThresholdType. A subclass calls this class's Java
		/// method non-virtually, because a virtual Java call would dispatch to the subclass's Java
		/// peer, come back through n_Get into the .NET override and, if that calls base, loop
		/// forever.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PreferenceBooleanValue); }
		}

		/// <summary>
		/// Wraps an existing Java instance, as when Java hands one to .NET, instead of creating a
		/// new one.
		/// </summary>
		protected PreferenceBooleanValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceBooleanValue']/constructor[@name='PreferenceBooleanValue' and count(parameter)=3 and parameter[1][@type='android.content.SharedPreferences'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean']]"
		[Register (".ctor", "(Landroid/content/SharedPreferences;Ljava/lang/String;Z)V", "")]
		public unsafe PreferenceBooleanValue (global::Android.Content.ISharedPreferences p0, string p1, bool p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object, so a second one must not be created.
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}

			// The .NET string becomes a Java local reference, which the finally block deletes
			// whether or not construction throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				// A .NET subclass gets an instance of its own Java peer class, so Java sees its
				// overrides. Allocation and the constructor call are split so that SetHandle
				// registers this object before the Java constructor runs.
				if (GetType () != typeof (PreferenceBooleanValue)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/SharedPreferences;Ljava/lang/String;Z)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/SharedPreferences;Ljava/lang/String;Z)V", __args);
					return;
				}

				if (id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Z == IntPtr.Zero)
					id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/SharedPreferences;Ljava/lang/String;Z)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Z, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_SharedPreferences_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Get);
			return cb_get;
		}

		/// <summary>
		/// Java keeps ownership of the reference to this, so DoNotTransfer leaves it alone; the
		/// call then goes to Get, which may be overridden.
		/// </summary>
		static bool n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Preference.PreferenceBooleanValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceBooleanValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Get ();
		}
#pragma warning restore 0169

		static IntPtr id_get;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceBooleanValue']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Z", "GetGetHandler")]
		public virtual bool Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_get);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Z"));
		}

		static Delegate cb_set_Z;
#pragma warning disable 0169
		static Delegate GetSet_ZHandler ()
		{
			if (cb_set_Z == null)
				cb_set_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Set_Z);
			return cb_set_Z;
		}

		static void n_Set_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Solnetra.Internal.Preference.PreferenceBooleanValue __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Preference.PreferenceBooleanValue> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}
#pragma warning restore 0169

		static IntPtr id_set_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.internal.preference']/class[@name='PreferenceBooleanValue']/method[@name='set' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("set", "(Z)V", "GetSet_ZHandler")]
		public virtual unsafe void Set (bool p0)
		{
			if (id_set_Z == IntPtr.Zero)
				id_set_Z = JNIEnv.GetMethodID (class_ref, "set", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_set_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Z)V"), __args);
		}

	}
}

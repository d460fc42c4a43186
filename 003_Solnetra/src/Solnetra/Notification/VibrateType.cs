/*
 * Wraps the Java enum VibrateType. Three static properties read its ALWAYS, DEFAULT_MODE and
 * NO_VIBRATE constants, and Value calls getValue on a constant. FromInt maps an int to a constant
 * through Java, while ValueOf and Values expose the enum's name lookup and full list. Every member
 * reaches the class through class_ref and caches its field or method ID on first use. The
 * constants themselves are fetched from Java on each access rather than stored in managed fields.
 */
using System;
using Android.Runtime;

namespace Solnetra.Notification
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.notification']/enum[@name='VibrateType']"
	[global::Android.Runtime.Register ("com/solnetra/notification/VibrateType", DoNotGenerateAcw=true)]
	public sealed class VibrateType : global::Java.Lang.Enum {


		/// <summary>
		/// Field ID for ALWAYS, zero until the first read.
		/// </summary>
		static IntPtr ALWAYS_jfieldId;

		// AndroidJavaStaticField (java.class="com.solnetra.notification.VibrateType", name="ALWAYS")
		[Register ("ALWAYS")]
		public static global::Solnetra.Notification.VibrateType Always {
			get {
				if (ALWAYS_jfieldId == IntPtr.Zero)
					ALWAYS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALWAYS", "Lcom/solnetra/notification/VibrateType;");
				// The static field is read on every access, and the local reference it returns is
				// handed to the wrapper through TransferLocalRef.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ALWAYS_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.VibrateType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazily cached field-ID pattern as ALWAYS, for DEFAULT_MODE.
		/// </summary>
		static IntPtr DEFAULT_MODE_jfieldId;

		// AndroidJavaStaticField (java.class="com.solnetra.notification.VibrateType", name="DEFAULT_MODE")
		[Register ("DEFAULT_MODE")]
		public static global::Solnetra.Notification.VibrateType DefaultMode {
			get {
				if (DEFAULT_MODE_jfieldId == IntPtr.Zero)
					DEFAULT_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DEFAULT_MODE", "Lcom/solnetra/notification/VibrateType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, DEFAULT_MODE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.VibrateType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern again, for NO_VIBRATE.
		/// </summary>
		static IntPtr NO_VIBRATE_jfieldId;

		// AndroidJavaStaticField (java.class="com.solnetra.notification.VibrateType", name="NO_VIBRATE")
		[Register ("NO_VIBRATE")]
		public static global::Solnetra.Notification.VibrateType NoVibrate {
			get {
				if (NO_VIBRATE_jfieldId == IntPtr.Zero)
					NO_VIBRATE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_VIBRATE", "Lcom/solnetra/notification/VibrateType;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, NO_VIBRATE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.VibrateType> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Receives the global class handle from FindClass on the first lookup, so later class_ref
		/// reads skip the search.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/notification/VibrateType", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VibrateType); }
		}

		/// <summary>
		/// Internal, so only this assembly can wrap existing enum handles; outside code obtains
		/// values through the properties and lookup methods.
		/// </summary>
		internal VibrateType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getValue;
		public int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/enum[@name='VibrateType']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
				// The ID is cached but the value is not, so every read of Value is a JNI call
				// returning a Java int.
				return JNIEnv.CallIntMethod (Handle, id_getValue);
			}
		}

		static IntPtr id_fromInt_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/enum[@name='VibrateType']/method[@name='fromInt' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromInt", "(I)Lcom/solnetra/notification/VibrateType;", "")]
		public static unsafe global::Solnetra.Notification.VibrateType FromInt (int p0)
		{
			// The signature "(I)Lcom/solnetra/notification/VibrateType;" takes one int and returns
			// a constant. The wrapper adds no range check: the int goes straight to Java, and the
			// returned reference, null included, is wrapped as is.
			if (id_fromInt_I == IntPtr.Zero)
				id_fromInt_I = JNIEnv.GetStaticMethodID (class_ref, "fromInt", "(I)Lcom/solnetra/notification/VibrateType;");
			JValue* __args = stackalloc JValue [1];
			// An int fits directly in a JValue, so there is no local reference to free, unlike in
			// ValueOf.
			__args [0] = new JValue (p0);
			var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.VibrateType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromInt_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/enum[@name='VibrateType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/solnetra/notification/VibrateType;", "")]
		public static unsafe global::Solnetra.Notification.VibrateType ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/solnetra/notification/VibrateType;");
			// The managed name is copied into a new Java string local reference, which the finally
			// block deletes whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.VibrateType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.notification']/enum[@name='VibrateType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/solnetra/notification/VibrateType;", "")]
		public static global::Solnetra.Notification.VibrateType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/solnetra/notification/VibrateType;");
			// GetArray turns the Java array into a managed VibrateType[] of wrapped constants, and
			// TransferLocalRef lets it free the array reference.
			return (global::Solnetra.Notification.VibrateType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Solnetra.Notification.VibrateType));
		}

	}
}

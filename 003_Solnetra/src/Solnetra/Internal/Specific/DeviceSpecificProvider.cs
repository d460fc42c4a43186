/*
 * Lets managed code call the Java class com/solnetra/internal/specific/DeviceSpecificProvider
 * through JNI. Each member looks up its Java method ID on first use, caches it in a static field
 * shared by all instances, and converts strings and object references across the boundary.
 * Instance and IsInited call static Java methods. The overridable instance members each pair with
 * an n_ callback and a handler getter, so Java can route calls into a managed override, while the
 * managed side uses a nonvirtual call when the object is a managed subclass. The nested Builder
 * creates a Java builder, takes an IDeviceSpecific and yields a provider from Build(bool).
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Solnetra.Internal.Specific {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; the named Java
	/// class is used as it stands.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/internal/specific/DeviceSpecificProvider", DoNotGenerateAcw=true)]
	public class DeviceSpecificProvider : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, IntPtr.Zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// FindClass fills java_class_handle on the first read and returns the cached handle
		/// afterwards, so every method ID lookup below resolves against the same class reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/internal/specific/DeviceSpecificProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class reference for the nonvirtual calls below; members use it when the runtime type
		/// is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares GetType() with this type to tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceSpecificProvider); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether the wrapper takes over
		/// that reference. Instance and Builder.Build produce wrappers through it.
		/// </summary>
		protected DeviceSpecificProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Zero until Instance is first read.
		/// </summary>
		static IntPtr id_getInstance;
		/// <summary>
		/// Each read calls getInstance in Java again; only the method ID is cached, not the object.
		/// </summary>
		public static global::Solnetra.Internal.Specific.DeviceSpecificProvider Instance {
			[global::Android.Runtime.RegisterAttribute ("getInstance", "()Lcom/solnetra/internal/specific/DeviceSpecificProvider;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/solnetra/internal/specific/DeviceSpecificProvider;");
				// TransferLocalRef lets the wrapper take over the returned local reference, so the
				// caller must not release it.
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Built on first request and then reused.
		/// </summary>
		static Delegate cb_isFirebase;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the RegisterAttribute on IsFirebase; through it Java
		/// reaches n_IsFirebase and so any managed override of IsFirebase.
		/// </summary>
		static Delegate GetIsFirebaseHandler ()
		{
			if (cb_isFirebase == null)
				cb_isFirebase = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFirebase);
			return cb_isFirebase;
		}

		static bool n_IsFirebase (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this still belongs to the JNI caller. The call goes
			// through the virtual property, so a managed override runs.
			global::Solnetra.Internal.Specific.DeviceSpecificProvider __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFirebase;
		}
#pragma warning restore 0169

		static IntPtr id_isFirebase;
		/// <summary>
		/// When the runtime type is exactly this class, a virtual JNI call lets Java dispatch
		/// normally. A managed subclass gets a nonvirtual call on ThresholdClass so that Java's own
		/// isFirebase runs. A virtual call there would come back through n_IsFirebase into the
		/// override, which would call Java again without end. The nonvirtual branch looks up the
		/// method ID on each call instead of using id_isFirebase.
		/// </summary>
		public virtual bool IsFirebase {
			[global::Android.Runtime.RegisterAttribute ("isFirebase", "()Z", "GetIsFirebaseHandler")]
			get {
				if (id_isFirebase == IntPtr.Zero)
					id_isFirebase = JNIEnv.GetMethodID (class_ref, "isFirebase", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isFirebase);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFirebase", "()Z"));
			}
		}

		static IntPtr id_isInited;
		/// <summary>
		/// A static Java method cannot be overridden, so there is no subtype check and no callback
		/// handler here.
		/// </summary>
		public static bool IsInited {
			[global::Android.Runtime.RegisterAttribute ("isInited", "()Z", "GetIsInitedHandler")]
			get {
				if (id_isInited == IntPtr.Zero)
					id_isInited = JNIEnv.GetStaticMethodID (class_ref, "isInited", "()Z");
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isInited);
			}
		}

		static Delegate cb_deviceType;
#pragma warning disable 0169
		static Delegate GetDeviceTypeHandler ()
		{
			if (cb_deviceType == null)
				cb_deviceType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DeviceType);
			return cb_deviceType;
		}

		/// <summary>
		/// Passes the Java int through unchanged; no value is interpreted here.
		/// </summary>
		static int n_DeviceType (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Specific.DeviceSpecificProvider __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DeviceType ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Same virtual or nonvirtual choice as IsFirebase; the int result is returned as Java
		/// gives it.
		/// </summary>
		static IntPtr id_deviceType;
		[global::Android.Runtime.RegisterAttribute ("deviceType", "()I", "GetDeviceTypeHandler")]
		public virtual int DeviceType ()
		{
			if (id_deviceType == IntPtr.Zero)
				id_deviceType = JNIEnv.GetMethodID (class_ref, "deviceType", "()I");
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_deviceType);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deviceType", "()I"));
		}

		static Delegate cb_permission_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetPermission_Ljava_lang_String_Handler ()
		{
			if (cb_permission_Ljava_lang_String_ == null)
				cb_permission_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Permission_Ljava_lang_String_);
			return cb_permission_Ljava_lang_String_;
		}

		static IntPtr n_Permission_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.Internal.Specific.DeviceSpecificProvider __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument string is read with DoNotTransfer because Java still owns it.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java string, and its local reference is handed back
			// to Java as the return value.
			IntPtr __ret = JNIEnv.NewString (__this.Permission (p0));
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_permission_Ljava_lang_String_;
		[global::Android.Runtime.RegisterAttribute ("permission", "(Ljava/lang/String;)Ljava/lang/String;", "GetPermission_Ljava_lang_String_Handler")]
		public virtual unsafe string Permission (string p0)
		{
			if (id_permission_Ljava_lang_String_ == IntPtr.Zero)
				id_permission_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "permission", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot for the single string argument, valid only for the length of this
				// call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				global::System.String __ret;
				// The result is read with TransferLocalRef, so GetString converts the returned
				// Java string and releases its local reference.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_permission_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "permission", "(Ljava/lang/String;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_projectId;
#pragma warning disable 0169
		static Delegate GetProjectIdHandler ()
		{
			if (cb_projectId == null)
				cb_projectId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ProjectId);
			return cb_projectId;
		}

		static IntPtr n_ProjectId (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Specific.DeviceSpecificProvider __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string becomes a new Java local reference that Java receives as the
			// return value.
			return JNIEnv.NewString (__this.ProjectId ());
		}
#pragma warning restore 0169

		static IntPtr id_projectId;
		[global::Android.Runtime.RegisterAttribute ("projectId", "()Ljava/lang/String;", "GetProjectIdHandler")]
		public virtual string ProjectId ()
		{
			if (id_projectId == IntPtr.Zero)
				id_projectId = JNIEnv.GetMethodID (class_ref, "projectId", "()Ljava/lang/String;");
			// Same dispatch choice as IsFirebase; GetString converts the returned reference and
			// releases it.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_projectId), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "projectId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_pushRegistrar;
#pragma warning disable 0169
		static Delegate GetPushRegistrarHandler ()
		{
			if (cb_pushRegistrar == null)
				cb_pushRegistrar = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_PushRegistrar);
			return cb_pushRegistrar;
		}

		static IntPtr n_PushRegistrar (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Specific.DeviceSpecificProvider __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed registrar into a local JNI reference that Java
			// can take as the return value.
			return JNIEnv.ToLocalJniHandle (__this.PushRegistrar ());
		}
#pragma warning restore 0169

		static IntPtr id_pushRegistrar;
		/// <summary>
		/// The Java signature names the class PushRegistrar while the managed type is the interface
		/// IPushRegistrar; GetObject wraps the returned reference as that interface.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("pushRegistrar", "()Lcom/solnetra/internal/registrar/PushRegistrar;", "GetPushRegistrarHandler")]
		public virtual global::Solnetra.Internal.Registrar.IPushRegistrar PushRegistrar ()
		{
			if (id_pushRegistrar == IntPtr.Zero)
				id_pushRegistrar = JNIEnv.GetMethodID (class_ref, "pushRegistrar", "()Lcom/solnetra/internal/registrar/PushRegistrar;");
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Registrar.IPushRegistrar> (JNIEnv.CallObjectMethod  (Handle, id_pushRegistrar), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Registrar.IPushRegistrar> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pushRegistrar", "()Lcom/solnetra/internal/registrar/PushRegistrar;")), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_type;
#pragma warning disable 0169
		static Delegate GetTypeHandler ()
		{
			if (cb_type == null)
				cb_type = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Type);
			return cb_type;
		}

		static IntPtr n_Type (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.Internal.Specific.DeviceSpecificProvider __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string from Type() is turned into a new Java string for the caller.
			return JNIEnv.NewString (__this.Type ());
		}
#pragma warning restore 0169

		static IntPtr id_type;
		[global::Android.Runtime.RegisterAttribute ("type", "()Ljava/lang/String;", "GetTypeHandler")]
		public virtual string Type ()
		{
			if (id_type == IntPtr.Zero)
				id_type = JNIEnv.GetMethodID (class_ref, "type", "()Ljava/lang/String;");
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_type), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "type", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps the nested Java class DeviceSpecificProvider$Builder under the same rules as the
		/// outer class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/solnetra/internal/specific/DeviceSpecificProvider$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder's own class cache, kept apart from the outer class's handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			static IntPtr id_ctor;

			/// <summary>
			/// `new` hides the outer class_ref, so Builder members resolve their method IDs against
			/// the Builder class and not the provider.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/solnetra/internal/specific/DeviceSpecificProvider$Builder", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (DeviceSpecificProvider.Builder); }
			}

			/// <summary>
			/// Wraps a Java builder that already exists, such as the one SetDeviceSpecific returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already attached, for example when the
				// Java side created it first, so nothing more is done.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// For a managed subclass, the Java class registered for that subclass is
					// instantiated through its ()V constructor, so the Java object's type matches
					// the managed one.
					if (GetType () != typeof (DeviceSpecificProvider.Builder)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// For a plain Builder, the cached <init> ID allocates the Java object.
					// SetHandle takes over its local reference before FinishCreateInstance runs
					// the constructor on it.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static Delegate cb_build_Z;
#pragma warning disable 0169
			static Delegate GetBuild_ZHandler ()
			{
				if (cb_build_Z == null)
					cb_build_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_Build_Z);
				return cb_build_Z;
			}

			/// <summary>
			/// Called from Java; the boolean argument arrives as a managed bool and is passed
			/// straight to the virtual Build.
			/// </summary>
			static IntPtr n_Build_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed provider becomes a local JNI reference that Java receives as the
				// return value.
				return JNIEnv.ToLocalJniHandle (__this.Build (p0));
			}
#pragma warning restore 0169

			static IntPtr id_build_Z;
			[global::Android.Runtime.RegisterAttribute ("build", "(Z)Lcom/solnetra/internal/specific/DeviceSpecificProvider;", "GetBuild_ZHandler")]
			public virtual unsafe global::Solnetra.Internal.Specific.DeviceSpecificProvider Build (bool p0)
			{
				if (id_build_Z == IntPtr.Zero)
					id_build_Z = JNIEnv.GetMethodID (class_ref, "build", "(Z)Lcom/solnetra/internal/specific/DeviceSpecificProvider;");
				// One stack slot that holds the boolean argument for the Java call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Same dispatch choice as the outer members; the returned provider reference is
				// taken over by the new wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (JNIEnv.CallObjectMethod  (Handle, id_build_Z, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "build", "(Z)Lcom/solnetra/internal/specific/DeviceSpecificProvider;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_;
#pragma warning disable 0169
			static Delegate GetSetDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_Handler ()
			{
				if (cb_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_ == null)
					cb_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_);
				return cb_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_;
			}

			static IntPtr n_SetDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder __this = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The argument is wrapped as IDeviceSpecific with DoNotTransfer, since the
				// reference still belongs to the Java caller.
				global::Solnetra.Internal.Specific.IDeviceSpecific p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.IDeviceSpecific> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetDeviceSpecific (p0));
				return __ret;
			}
#pragma warning restore 0169

			static IntPtr id_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_;
			[global::Android.Runtime.RegisterAttribute ("setDeviceSpecific", "(Lcom/solnetra/internal/specific/DeviceSpecific;)Lcom/solnetra/internal/specific/DeviceSpecificProvider$Builder;", "GetSetDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_Handler")]
			public virtual unsafe global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder SetDeviceSpecific (global::Solnetra.Internal.Specific.IDeviceSpecific p0)
			{
				if (id_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_ == IntPtr.Zero)
					id_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_ = JNIEnv.GetMethodID (class_ref, "setDeviceSpecific", "(Lcom/solnetra/internal/specific/DeviceSpecific;)Lcom/solnetra/internal/specific/DeviceSpecificProvider$Builder;");
				JValue* __args = stackalloc JValue [1];
				// The argument slot carries the JNI handle of the IDeviceSpecific object.
				__args [0] = new JValue (p0);
				global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setDeviceSpecific_Lcom_solnetra_internal_specific_DeviceSpecific_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Internal.Specific.DeviceSpecificProvider.Builder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDeviceSpecific", "(Lcom/solnetra/internal/specific/DeviceSpecific;)Lcom/solnetra/internal/specific/DeviceSpecificProvider$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				// Returns a wrapper around whatever builder the Java method returned.
				return __ret;
			}
		}
	}
}

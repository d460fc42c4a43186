/*
 * Exposes the Java class com/solnetra/Solnetra to C# by forwarding each property and method over
 * JNI to the Java object behind this wrapper's Handle. On first use, each member caches its JNI
 * method ID in a static field. It then calls the Java method virtually, or non-virtually against
 * ThresholdClass when the runtime type is a managed subclass. Calls also run the other way: each
 * Get...Handler hands the runtime a cached delegate to an n_ method, and Java invokes that method
 * when a managed subclass overrides the member. The n_ method finds the managed object, converts
 * the JNI arguments and calls the C# member, which may be the override. Strings cross as local
 * references that are released after each call, and returned Java objects are wrapped with
 * ownership of the returned local reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Solnetra
{
	/// <summary>
	/// Ties this managed type to the existing Java class com/solnetra/Solnetra.
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type itself, so the
	/// existing Java class serves as its peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/solnetra/Solnetra", DoNotGenerateAcw=true)]
	public class PushNotificationsManager : global::Java.Lang.Object {
		/// <summary>
		/// Register maps the constant to the Java field of the same name. Because it is a C# const,
		/// the value 16 is copied into calling assemblies when they compile, and reading it never
		/// makes a JNI call.
		/// </summary>
		[Register ("PUSH_HISTORY_CAPACITY")]
		public const int PushHistoryCapacity = (int) 16;

		/// <summary>
		/// Also a compile-time constant held entirely in managed code; its value is the same text
		/// as its Java field name.
		/// </summary>
		[Register ("PUSH_RECEIVE_EVENT")]
		public const string PushReceiveEvent = (string) "PUSH_RECEIVE_EVENT";
		/// <summary>
		/// Holds the Java class reference once FindClass has resolved it, and stays IntPtr.Zero
		/// until then. Every later class_ref read reuses it instead of searching for the class
		/// again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each method-ID lookup and the static getInstance call go through this property. The
		/// class is therefore resolved on the first member use, not when the managed type loads.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass fill the cache on the first call
				// and return the cached reference afterwards.
				return JNIEnv.FindClass ("com/solnetra/Solnetra", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own implementation is called non-virtually when the managed object
		/// is a subclass (see the GetType checks below).
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each member compares GetType() against this type. Equality means the object is exactly
		/// this class and a normal virtual JNI call is made; anything else is a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PushNotificationsManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer tells the base
		/// class whether it takes over the given reference or leaves it with the caller. This is
		/// the only constructor and it is protected, so C# code here cannot create a new Java
		/// instance; instances come from Instance or from Java.
		/// </summary>
		protected PushNotificationsManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method IDs for getAppId and setAppId, both zero until first use. Getter and setter need
		/// separate fields because JNI identifies a method by name plus signature.
		/// </summary>
		static IntPtr id_getAppId;
		static IntPtr id_setAppId_Ljava_lang_String_;

		/// <summary>
		/// The getter signature "()Ljava/lang/String;" means no arguments and a String result; the
		/// setter's "(Ljava/lang/String;)V" means one String argument and no result.
		/// </summary>
		public virtual unsafe string AppId {
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// The ID is looked up only while the field is still zero. After that, every call
				// reuses it and skips the name-and-signature search.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// Example: if a managed class derived from this one overrides AppId and calls
				// base.AppId, GetType() is that derived type. The else branch then runs Java's
				// getAppId non-virtually, instead of letting Java dispatch back into the override
				// and loop. That branch looks up its method ID on every call, because the lookup
				// is not cached.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// The connector name GetSetAppId_Ljava_lang_String_Handler ties this setter to the
			// delegate factory further down.
			[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				// Same lazy lookup as the getter, kept in its own field because the signature
				// differs.
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// Creates a Java string as a local reference. It belongs to this call and has to
				// be released before returning.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One JValue slot, allocated on the stack, for the single String parameter of
					// the signature. It is gone once the setter returns, so nothing needs freeing.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same subclass rule as the getter: a virtual call for this exact type, a
					// non-virtual call on ThresholdClass otherwise.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setAppId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppId", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs in finally so the string's local reference is released even if the Java
					// call throws. Otherwise local references would pile up in the thread's JNI
					// frame until it returns.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Created once and then kept, so the same delegate is handed out on every request and
		/// stays referenced while Java can call through it.
		/// </summary>
		static Delegate cb_getAppId;
#pragma warning disable 169
		/// <summary>
		/// Named in the getter's Register attribute, and the runtime looks it up by that name when
		/// native methods are registered for a managed subclass. No C# code here calls it directly,
		/// which is why warning 169 is disabled around it.
		/// </summary>
		static Delegate GetGetAppIdHandler ()
		{
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppId);
			return cb_getAppId;
		}

		/// <summary>
		/// Runs when Java calls getAppId on the Java peer of a managed subclass. jnienv is the
		/// calling thread's JNI environment and native__this is the Java object that received the
		/// call.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the Java caller's frame; GetObject
			// only finds or creates the managed object tied to it.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// AppId is virtual, so the subclass's override produces the value. NewString returns
			// it to Java as a fresh local reference.
			return JNIEnv.NewString (__this.AppId);
		}
#pragma warning restore 169

		/// <summary>
		/// Cached delegate for the setter direction, kept separate from cb_getAppId because it has
		/// a different shape (three pointers, no result).
		/// </summary>
		static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 169
		/// <summary>
		/// Located through the setter's Register attribute, in the same way as GetGetAppIdHandler.
		/// </summary>
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			// Action<IntPtr, IntPtr, IntPtr> matches the JNI environment, the target object and
			// the one String argument.
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppId_Ljava_lang_String_);
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is the Java string passed to setAppId.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the string without taking ownership; the argument reference stays with the
			// Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual setter, so an override receives the value.
			__this.AppId = p0;
		}
#pragma warning restore 169

		/// <summary>
		/// Hwid has only a getter ID. No setter is bound, so from C# the property can be read but
		/// not written.
		/// </summary>
		static IntPtr id_getHwid;

		/// <summary>
		/// Read-only counterpart of AppId, using the same lookup, subclass check and string
		/// conversion.
		/// </summary>
		public virtual unsafe string Hwid {
			// Connector GetGetHwidHandler links this getter to its delegate factory below.
			[Register ("getHwid", "()Ljava/lang/String;", "GetGetHwidHandler")]
			get {
				// Lazy one-time lookup of getHwid, as for the other getters.
				if (id_getHwid == IntPtr.Zero)
					id_getHwid = JNIEnv.GetMethodID (class_ref, "getHwid", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the local reference Java returned once
				// it has been converted to a C# string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHwid), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHwid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for Java-to-C# calls of getHwid.
		/// </summary>
		static Delegate cb_getHwid;
#pragma warning disable 169
		/// <summary>
		/// Found by the runtime through the name in the getter's Register attribute.
		/// </summary>
		static Delegate GetGetHwidHandler ()
		{
			// Created on first request only, then returned from the field.
			if (cb_getHwid == null)
				cb_getHwid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHwid);
			return cb_getHwid;
		}

		/// <summary>
		/// Java entry point for getHwid on a managed subclass's peer.
		/// </summary>
		static IntPtr n_GetHwid (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: native__this belongs to the Java caller.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual Hwid property supplies the string, which goes back to Java as a new
			// local reference.
			return JNIEnv.NewString (__this.Hwid);
		}
#pragma warning restore 169

		/// <summary>
		/// Static method ID for getInstance, cached like the instance IDs.
		/// </summary>
		static IntPtr id_getInstance;
		/// <summary>
		/// A static property, so it has no ThresholdType check: static Java methods are not
		/// overridden, and the call always goes straight to class_ref.
		/// </summary>
		public static unsafe global::Solnetra.PushNotificationsManager Instance {
			// "()Lcom/solnetra/Solnetra;" means no arguments and an object of this Java class as
			// the result.
			[Register ("getInstance", "()Lcom/solnetra/Solnetra;", "GetGetInstanceHandler")]
			get {
				// GetStaticMethodID is required here because getInstance is static; GetMethodID
				// only finds instance methods.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/solnetra/Solnetra;");
				// TransferLocalRef hands the returned local reference to GetObject, which wraps it
				// in a PushNotificationsManager so the caller gets a usable managed object.
				return global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method IDs for the Language getter and setter, which follow the same pattern as AppId.
		/// </summary>
		static IntPtr id_getLanguage;
		static IntPtr id_setLanguage_Ljava_lang_String_;

		/// <summary>
		/// A read-write string property that passes straight through to Java's getLanguage and
		/// setLanguage.
		/// </summary>
		public virtual unsafe string Language {
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				// One-time lookup of getLanguage.
				if (id_getLanguage == IntPtr.Zero)
					id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
				// This exact type calls Java virtually; a subclass calls Java's own getLanguage
				// non-virtually.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Connector name for the setter's delegate factory below.
			[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				// Setter ID cached separately because its signature takes a String argument.
				if (id_setLanguage_Ljava_lang_String_ == IntPtr.Zero)
					id_setLanguage_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLanguage", "(Ljava/lang/String;)V");
				// Local reference to the new Java string; it is released in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot for the single String argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same subclass check as in the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLanguage_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLanguage", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Releases the string reference whether or not setLanguage threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getLanguage calls coming from Java.
		/// </summary>
		static Delegate cb_getLanguage;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the getter's Register attribute.
		/// </summary>
		static Delegate GetGetLanguageHandler ()
		{
			// Created once, then reused.
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
			return cb_getLanguage;
		}

		/// <summary>
		/// Java-side call of getLanguage on a managed subclass.
		/// </summary>
		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual Language getter supplies the value, which Java receives as a new local
			// string reference.
			return JNIEnv.NewString (__this.Language);
		}
#pragma warning restore 169

		/// <summary>
		/// Delegate cache for setLanguage calls coming from Java.
		/// </summary>
		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the setter's Register attribute.
		/// </summary>
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			// Three-pointer Action that matches the single String argument.
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is the Java string passed to setLanguage.
		/// </summary>
		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the managed object without taking over the reference.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the string without releasing the caller's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter lets an override see the new value.
			__this.Language = p0;
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for getLaunchNotification, which returns an object rather than a string.
		/// </summary>
		static IntPtr id_getLaunchNotification;
		/// <summary>
		/// Read-only; it is wrapped with GetObject instead of GetString because the Java result is
		/// a PushMessage object.
		/// </summary>
		public virtual unsafe global::Solnetra.Notification.PushMessage LaunchNotification {
			[Register ("getLaunchNotification", "()Lcom/solnetra/notification/PushMessage;", "GetGetLaunchNotificationHandler")]
			get {
				// Lazy one-time lookup with the PushMessage return signature.
				if (id_getLaunchNotification == IntPtr.Zero)
					id_getLaunchNotification = JNIEnv.GetMethodID (class_ref, "getLaunchNotification", "()Lcom/solnetra/notification/PushMessage;");
				// GetObject takes the returned local reference over and wraps it in the managed
				// PushMessage type.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (JNIEnv.CallObjectMethod  (Handle, id_getLaunchNotification), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Solnetra.Notification.PushMessage> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLaunchNotification", "()Lcom/solnetra/notification/PushMessage;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getLaunchNotification calls coming from Java.
		/// </summary>
		static Delegate cb_getLaunchNotification;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the getter's Register attribute.
		/// </summary>
		static Delegate GetGetLaunchNotificationHandler ()
		{
			// Func returning IntPtr, because the Java method returns an object reference.
			if (cb_getLaunchNotification == null)
				cb_getLaunchNotification = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLaunchNotification);
			return cb_getLaunchNotification;
		}

		/// <summary>
		/// Java-side entry for getLaunchNotification on a managed subclass.
		/// </summary>
		static IntPtr n_GetLaunchNotification (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives the Java caller a new local reference to the PushMessage
			// produced by the possibly overridden getter.
			return JNIEnv.ToLocalJniHandle (__this.LaunchNotification);
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for getPushHistory, whose JNI result type is a plain java.util.List.
		/// </summary>
		static IntPtr id_getPushHistory;
		/// <summary>
		/// The JNI signature carries no element type, so the typed IList&lt;PushMessage&gt; comes
		/// from the JavaList wrapper, which treats elements as PushMessage.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Solnetra.Notification.PushMessage> PushHistory {
			[Register ("getPushHistory", "()Ljava/util/List;", "GetGetPushHistoryHandler")]
			get {
				// One-time lookup of getPushHistory.
				if (id_getPushHistory == IntPtr.Zero)
					id_getPushHistory = JNIEnv.GetMethodID (class_ref, "getPushHistory", "()Ljava/util/List;");
				// FromJniHandle takes over the returned local reference and wraps it as a
				// JavaList<PushMessage>.
				if (GetType () == ThresholdType)
					return global::Android.Runtime.JavaList<global::Solnetra.Notification.PushMessage>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getPushHistory), JniHandleOwnership.TransferLocalRef);
				else
					return global::Android.Runtime.JavaList<global::Solnetra.Notification.PushMessage>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPushHistory", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getPushHistory calls coming from Java.
		/// </summary>
		static Delegate cb_getPushHistory;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the getter's Register attribute.
		/// </summary>
		static Delegate GetGetPushHistoryHandler ()
		{
			// Func returning the list's reference as an IntPtr.
			if (cb_getPushHistory == null)
				cb_getPushHistory = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushHistory);
			return cb_getPushHistory;
		}

		/// <summary>
		/// Java-side entry for getPushHistory on a managed subclass.
		/// </summary>
		static IntPtr n_GetPushHistory (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: native__this belongs to the caller.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list returned by the virtual getter back into a local Java List
			// reference for the caller.
			return global::Android.Runtime.JavaList<global::Solnetra.Notification.PushMessage>.ToLocalJniHandle (__this.PushHistory);
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for getPushToken; like Hwid it is getter-only.
		/// </summary>
		static IntPtr id_getPushToken;

		/// <summary>
		/// Read-only string property.
		/// </summary>
		public virtual unsafe string PushToken {
			[Register ("getPushToken", "()Ljava/lang/String;", "GetGetPushTokenHandler")]
			get {
				// Lazy one-time lookup of getPushToken.
				if (id_getPushToken == IntPtr.Zero)
					id_getPushToken = JNIEnv.GetMethodID (class_ref, "getPushToken", "()Ljava/lang/String;");
				// TransferLocalRef releases Java's returned string reference after it has been
				// converted.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getPushToken), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPushToken", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getPushToken calls coming from Java.
		/// </summary>
		static Delegate cb_getPushToken;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the getter's Register attribute.
		/// </summary>
		static Delegate GetGetPushTokenHandler ()
		{
			// Created on first request, then reused.
			if (cb_getPushToken == null)
				cb_getPushToken = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPushToken);
			return cb_getPushToken;
		}

		/// <summary>
		/// Java-side entry for getPushToken.
		/// </summary>
		static IntPtr n_GetPushToken (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual getter's result goes back to Java as a new local string reference.
			return JNIEnv.NewString (__this.PushToken);
		}
#pragma warning restore 169

		/// <summary>
		/// Getter and setter method IDs for SenderId, which follows the AppId pattern.
		/// </summary>
		static IntPtr id_getSenderId;
		static IntPtr id_setSenderId_Ljava_lang_String_;

		/// <summary>
		/// Read-write string property forwarded to getSenderId and setSenderId.
		/// </summary>
		public virtual unsafe string SenderId {
			[Register ("getSenderId", "()Ljava/lang/String;", "GetGetSenderIdHandler")]
			get {
				// One-time getter lookup.
				if (id_getSenderId == IntPtr.Zero)
					id_getSenderId = JNIEnv.GetMethodID (class_ref, "getSenderId", "()Ljava/lang/String;");
				// Virtual call for this exact type, non-virtual call on ThresholdClass for a
				// subclass.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSenderId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSenderId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Connector name for the setter's delegate factory.
			[Register ("setSenderId", "(Ljava/lang/String;)V", "GetSetSenderId_Ljava_lang_String_Handler")]
			set {
				// One-time setter lookup under the String-argument signature.
				if (id_setSenderId_Ljava_lang_String_ == IntPtr.Zero)
					id_setSenderId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSenderId", "(Ljava/lang/String;)V");
				// Local reference that has to be released once the call is done.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot for the one argument.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					// Same subclass check as in the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSenderId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSenderId", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Released in finally so a throwing setSenderId does not leave the reference
					// behind.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for getSenderId calls coming from Java.
		/// </summary>
		static Delegate cb_getSenderId;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the getter's Register attribute.
		/// </summary>
		static Delegate GetGetSenderIdHandler ()
		{
			// Built once, then returned from the field.
			if (cb_getSenderId == null)
				cb_getSenderId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSenderId);
			return cb_getSenderId;
		}

		/// <summary>
		/// Java-side entry for getSenderId.
		/// </summary>
		static IntPtr n_GetSenderId (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the virtual getter's string as a new local reference.
			return JNIEnv.NewString (__this.SenderId);
		}
#pragma warning restore 169

		/// <summary>
		/// Delegate cache for setSenderId calls coming from Java.
		/// </summary>
		static Delegate cb_setSenderId_Ljava_lang_String_;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the setter's Register attribute.
		/// </summary>
		static Delegate GetSetSenderId_Ljava_lang_String_Handler ()
		{
			// Three-pointer Action for the one String argument.
			if (cb_setSenderId_Ljava_lang_String_ == null)
				cb_setSenderId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSenderId_Ljava_lang_String_);
			return cb_setSenderId_Ljava_lang_String_;
		}

		/// <summary>
		/// native_p0 is the Java string passed to setSenderId.
		/// </summary>
		static void n_SetSenderId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Looks up the managed object without taking ownership.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the argument and leaves the caller's reference in place.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual setter runs any override.
			__this.SenderId = p0;
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for clearLaunchNotification, signature "()V": no arguments and no result.
		/// </summary>
		static IntPtr id_clearLaunchNotification;
		/// <summary>
		/// With no arguments there is no JValue array and nothing to release.
		/// </summary>
		[Register ("clearLaunchNotification", "()V", "GetClearLaunchNotificationHandler")]
		public virtual unsafe void ClearLaunchNotification ()
		{
			// One-time lookup.
			if (id_clearLaunchNotification == IntPtr.Zero)
				id_clearLaunchNotification = JNIEnv.GetMethodID (class_ref, "clearLaunchNotification", "()V");
			// Virtual call for this exact type, non-virtual call on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clearLaunchNotification);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearLaunchNotification", "()V"));
		}

		/// <summary>
		/// Delegate cache for clearLaunchNotification calls coming from Java.
		/// </summary>
		static Delegate cb_clearLaunchNotification;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the Register attribute above the method.
		/// </summary>
		static Delegate GetClearLaunchNotificationHandler ()
		{
			// Two-pointer Action: only the JNI environment and the target object.
			if (cb_clearLaunchNotification == null)
				cb_clearLaunchNotification = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearLaunchNotification);
			return cb_clearLaunchNotification;
		}

		/// <summary>
		/// Java-side entry for clearLaunchNotification.
		/// </summary>
		static void n_ClearLaunchNotification (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: native__this belongs to the caller.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The virtual method lets an override run.
			__this.ClearLaunchNotification ();
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for clearPushHistory, also "()V".
		/// </summary>
		static IntPtr id_clearPushHistory;
		/// <summary>
		/// Forwarded with no arguments and no result.
		/// </summary>
		[Register ("clearPushHistory", "()V", "GetClearPushHistoryHandler")]
		public virtual unsafe void ClearPushHistory ()
		{
			// One-time lookup.
			if (id_clearPushHistory == IntPtr.Zero)
				id_clearPushHistory = JNIEnv.GetMethodID (class_ref, "clearPushHistory", "()V");
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_clearPushHistory);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearPushHistory", "()V"));
		}

		/// <summary>
		/// Delegate cache for clearPushHistory calls coming from Java.
		/// </summary>
		static Delegate cb_clearPushHistory;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the method's Register attribute.
		/// </summary>
		static Delegate GetClearPushHistoryHandler ()
		{
			// Two-pointer Action because there are no arguments.
			if (cb_clearPushHistory == null)
				cb_clearPushHistory = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPushHistory);
			return cb_clearPushHistory;
		}

		/// <summary>
		/// Java-side entry for clearPushHistory.
		/// </summary>
		static void n_ClearPushHistory (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method.
			__this.ClearPushHistory ();
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for getTags, which takes a callback object and returns void.
		/// </summary>
		static IntPtr id_getTags_Lcom_solnetra_function_Callback_;
		/// <summary>
		/// Nothing is returned to C#; p0 is handed to Java as an object reference.
		/// </summary>
		[Register ("getTags", "(Lcom/solnetra/function/Callback;)V", "GetGetTags_Lcom_solnetra_function_Callback_Handler")]
		public virtual unsafe void GetTags (global::Solnetra.Function.ICallback p0)
		{
			// One-time lookup.
			if (id_getTags_Lcom_solnetra_function_Callback_ == IntPtr.Zero)
				id_getTags_Lcom_solnetra_function_Callback_ = JNIEnv.GetMethodID (class_ref, "getTags", "(Lcom/solnetra/function/Callback;)V");
			// One stack slot for the callback argument.
			JValue* __args = stackalloc JValue [1];
			// The JValue carries p0's existing Java reference, and no new local reference is made.
			// That is why this method, unlike the string setters, has no try/finally.
			__args [0] = new JValue (p0);
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getTags_Lcom_solnetra_function_Callback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTags", "(Lcom/solnetra/function/Callback;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for getTags calls coming from Java.
		/// </summary>
		static Delegate cb_getTags_Lcom_solnetra_function_Callback_;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the method's Register attribute.
		/// </summary>
		static Delegate GetGetTags_Lcom_solnetra_function_Callback_Handler ()
		{
			// Three-pointer Action for the one object argument.
			if (cb_getTags_Lcom_solnetra_function_Callback_ == null)
				cb_getTags_Lcom_solnetra_function_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetTags_Lcom_solnetra_function_Callback_);
			return cb_getTags_Lcom_solnetra_function_Callback_;
		}

		/// <summary>
		/// Java-side entry for getTags; native_p0 is the Java callback object.
		/// </summary>
		static void n_GetTags_Lcom_solnetra_function_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the callback as ICallback without taking over the caller's reference.
			global::Solnetra.Function.ICallback p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Function.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual GetTags lets an override receive the callback.
			__this.GetTags (p0);
		}
#pragma warning restore 169

		/// <summary>
		/// ID for the no-argument overload of registerForPushNotifications. The overload with a
		/// callback has its own field, because JNI method IDs differ by signature.
		/// </summary>
		static IntPtr id_registerForPushNotifications;
		/// <summary>
		/// Signature "()V", so no arguments are marshalled.
		/// </summary>
		[Register ("registerForPushNotifications", "()V", "GetRegisterForPushNotificationsHandler")]
		public virtual unsafe void RegisterForPushNotifications ()
		{
			// One-time lookup.
			if (id_registerForPushNotifications == IntPtr.Zero)
				id_registerForPushNotifications = JNIEnv.GetMethodID (class_ref, "registerForPushNotifications", "()V");
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_registerForPushNotifications);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerForPushNotifications", "()V"));
		}

		/// <summary>
		/// Delegate cache for the no-argument overload.
		/// </summary>
		static Delegate cb_registerForPushNotifications;
#pragma warning disable 169
		/// <summary>
		/// Found through the connector name in this overload's Register attribute.
		/// </summary>
		static Delegate GetRegisterForPushNotificationsHandler ()
		{
			// Two-pointer Action, matching the missing arguments.
			if (cb_registerForPushNotifications == null)
				cb_registerForPushNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RegisterForPushNotifications);
			return cb_registerForPushNotifications;
		}

		/// <summary>
		/// Java-side entry for the no-argument overload.
		/// </summary>
		static void n_RegisterForPushNotifications (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual no-argument overload.
			__this.RegisterForPushNotifications ();
		}
#pragma warning restore 169

		/// <summary>
		/// ID for the callback overload, kept apart from the no-argument one.
		/// </summary>
		static IntPtr id_registerForPushNotifications_Lcom_solnetra_function_Callback_;
		/// <summary>
		/// Signature "(Lcom/solnetra/function/Callback;)V": one callback object and no result.
		/// </summary>
		[Register ("registerForPushNotifications", "(Lcom/solnetra/function/Callback;)V", "GetRegisterForPushNotifications_Lcom_solnetra_function_Callback_Handler")]
		public virtual unsafe void RegisterForPushNotifications (global::Solnetra.Function.ICallback p0)
		{
			// One-time lookup under the callback signature.
			if (id_registerForPushNotifications_Lcom_solnetra_function_Callback_ == IntPtr.Zero)
				id_registerForPushNotifications_Lcom_solnetra_function_Callback_ = JNIEnv.GetMethodID (class_ref, "registerForPushNotifications", "(Lcom/solnetra/function/Callback;)V");
			// One stack slot for p0.
			JValue* __args = stackalloc JValue [1];
			// Uses p0's existing Java reference; no local reference has to be released afterwards.
			__args [0] = new JValue (p0);
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_registerForPushNotifications_Lcom_solnetra_function_Callback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerForPushNotifications", "(Lcom/solnetra/function/Callback;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the callback overload.
		/// </summary>
		static Delegate cb_registerForPushNotifications_Lcom_solnetra_function_Callback_;
#pragma warning disable 169
		/// <summary>
		/// Found through this overload's own connector name.
		/// </summary>
		static Delegate GetRegisterForPushNotifications_Lcom_solnetra_function_Callback_Handler ()
		{
			// Three-pointer Action for the one callback argument.
			if (cb_registerForPushNotifications_Lcom_solnetra_function_Callback_ == null)
				cb_registerForPushNotifications_Lcom_solnetra_function_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterForPushNotifications_Lcom_solnetra_function_Callback_);
			return cb_registerForPushNotifications_Lcom_solnetra_function_Callback_;
		}

		/// <summary>
		/// Java-side entry for the callback overload.
		/// </summary>
		static void n_RegisterForPushNotifications_Lcom_solnetra_function_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java callback without taking ownership.
			global::Solnetra.Function.ICallback p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Function.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual callback overload.
			__this.RegisterForPushNotifications (p0);
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for scheduleLocalNotification, which takes a LocalNotification and returns a
		/// LocalNotificationRequest.
		/// </summary>
		static IntPtr id_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_;
		/// <summary>
		/// The only instance method here with both an object argument and an object result.
		/// </summary>
		[Register ("scheduleLocalNotification", "(Lcom/solnetra/notification/LocalNotification;)Lcom/solnetra/notification/LocalNotificationRequest;", "GetScheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_Handler")]
		public virtual unsafe global::Solnetra.Notification.LocalNotificationRequest ScheduleLocalNotification (global::Solnetra.Notification.LocalNotification p0)
		{
			// One-time lookup under the full signature.
			if (id_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_ == IntPtr.Zero)
				id_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_ = JNIEnv.GetMethodID (class_ref, "scheduleLocalNotification", "(Lcom/solnetra/notification/LocalNotification;)Lcom/solnetra/notification/LocalNotificationRequest;");
			// One stack slot for p0.
			JValue* __args = stackalloc JValue [1];
			// Uses p0's existing Java reference.
			__args [0] = new JValue (p0);
			// Filled by whichever branch runs, then returned.
			global::Solnetra.Notification.LocalNotificationRequest __ret;
			// Each branch wraps the returned local reference with TransferLocalRef, so the managed
			// request object owns it.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotificationRequest> (JNIEnv.CallObjectMethod  (Handle, id_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotificationRequest> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "scheduleLocalNotification", "(Lcom/solnetra/notification/LocalNotification;)Lcom/solnetra/notification/LocalNotificationRequest;"), __args), JniHandleOwnership.TransferLocalRef);
			// Returns the wrapped request to the caller.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for scheduleLocalNotification calls coming from Java.
		/// </summary>
		static Delegate cb_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the method's Register attribute.
		/// </summary>
		static Delegate GetScheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_Handler ()
		{
			// Func with three pointer inputs and a pointer result for the returned request.
			if (cb_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_ == null)
				cb_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ScheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_);
			return cb_scheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_;
		}

		/// <summary>
		/// Java-side entry; native_p0 is the LocalNotification argument.
		/// </summary>
		static IntPtr n_ScheduleLocalNotification_Lcom_solnetra_notification_LocalNotification_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the argument without taking over its reference.
			global::Solnetra.Notification.LocalNotification p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Notification.LocalNotification> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The virtual method's result goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ScheduleLocalNotification (p0));
			// That reference is what Java receives as the return value.
			return __ret;
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for sendAppOpen, signature "()V".
		/// </summary>
		static IntPtr id_sendAppOpen;
		/// <summary>
		/// Forwards a call with no arguments and no result.
		/// </summary>
		[Register ("sendAppOpen", "()V", "GetSendAppOpenHandler")]
		public virtual unsafe void SendAppOpen ()
		{
			// One-time lookup.
			if (id_sendAppOpen == IntPtr.Zero)
				id_sendAppOpen = JNIEnv.GetMethodID (class_ref, "sendAppOpen", "()V");
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendAppOpen);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendAppOpen", "()V"));
		}

		/// <summary>
		/// Delegate cache for sendAppOpen calls coming from Java.
		/// </summary>
		static Delegate cb_sendAppOpen;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the method's Register attribute.
		/// </summary>
		static Delegate GetSendAppOpenHandler ()
		{
			// Two-pointer Action, matching the missing arguments.
			if (cb_sendAppOpen == null)
				cb_sendAppOpen = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SendAppOpen);
			return cb_sendAppOpen;
		}

		/// <summary>
		/// Java-side entry for sendAppOpen.
		/// </summary>
		static void n_SendAppOpen (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method.
			__this.SendAppOpen ();
		}
#pragma warning restore 169

		/// <summary>
		/// Method ID for sendInappPurchase, whose signature takes a String, a BigDecimal and a
		/// String and returns void.
		/// </summary>
		static IntPtr id_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_;
		/// <summary>
		/// p0 and p2 become new Java strings, while p1 is already a Java object and is passed as
		/// its existing reference.
		/// </summary>
		[Register ("sendInappPurchase", "(Ljava/lang/String;Ljava/math/BigDecimal;Ljava/lang/String;)V", "GetSendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_Handler")]
		public virtual unsafe void SendInappPurchase (string p0, global::Java.Math.BigDecimal p1, string p2)
		{
			// One-time lookup under the three-argument signature.
			if (id_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_ == IntPtr.Zero)
				id_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendInappPurchase", "(Ljava/lang/String;Ljava/math/BigDecimal;Ljava/lang/String;)V");
			// Both strings are created before the try; the finally releases both.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// Guards the two local string references.
			try {
				// Three slots that follow the signature's parameter order.
				JValue* __args = stackalloc JValue [3];
				// Slot order must match the JNI signature: 0 ← native_p0, 1 ← p1's reference, 2 ←
				// native_p2. Swapping slots would pass a BigDecimal where Java expects a String.
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				// Same subclass check as the other members.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendInappPurchase", "(Ljava/lang/String;Ljava/math/BigDecimal;Ljava/lang/String;)V"), __args);
			} finally {
				// Both string references are released even if the Java call throws; p1 gets no
				// such release because no reference was created for it here.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for sendInappPurchase calls coming from Java.
		/// </summary>
		static Delegate cb_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_;
#pragma warning disable 169
		/// <summary>
		/// Found by name through the method's Register attribute.
		/// </summary>
		static Delegate GetSendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_Handler ()
		{
			// Five-pointer Action: the JNI environment, the target and three arguments.
			if (cb_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_ == null)
				cb_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_);
			return cb_sendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry; the three native_p values arrive in signature order.
		/// </summary>
		static void n_SendInappPurchase_Ljava_lang_String_Ljava_math_BigDecimal_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Each argument is converted without taking ownership, since the references belong to
			// the Java caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the BigDecimal argument as its managed Java.Math type.
			global::Java.Math.BigDecimal p1 = global::Java.Lang.Object.GetObject<global::Java.Math.BigDecimal> (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Passes the converted values to the virtual method in the same order.
			__this.SendInappPurchase (p0, p1, p2);
		}
#pragma warning restore 169

		/// <summary>
		/// ID for the one-argument overload of sendTags; the overload with a callback has its own
		/// field.
		/// </summary>
		static IntPtr id_sendTags_Lcom_solnetra_tags_TagsBundle_;
		/// <summary>
		/// Signature "(Lcom/solnetra/tags/TagsBundle;)V".
		/// </summary>
		[Register ("sendTags", "(Lcom/solnetra/tags/TagsBundle;)V", "GetSendTags_Lcom_solnetra_tags_TagsBundle_Handler")]
		public virtual unsafe void SendTags (global::Solnetra.Tags.TagsBundle p0)
		{
			// One-time lookup.
			if (id_sendTags_Lcom_solnetra_tags_TagsBundle_ == IntPtr.Zero)
				id_sendTags_Lcom_solnetra_tags_TagsBundle_ = JNIEnv.GetMethodID (class_ref, "sendTags", "(Lcom/solnetra/tags/TagsBundle;)V");
			// One stack slot for the bundle.
			JValue* __args = stackalloc JValue [1];
			// Uses p0's existing Java reference.
			__args [0] = new JValue (p0);
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendTags_Lcom_solnetra_tags_TagsBundle_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendTags", "(Lcom/solnetra/tags/TagsBundle;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the one-argument sendTags.
		/// </summary>
		static Delegate cb_sendTags_Lcom_solnetra_tags_TagsBundle_;
#pragma warning disable 169
		/// <summary>
		/// Found through this overload's connector name.
		/// </summary>
		static Delegate GetSendTags_Lcom_solnetra_tags_TagsBundle_Handler ()
		{
			// Three-pointer Action for the one bundle argument.
			if (cb_sendTags_Lcom_solnetra_tags_TagsBundle_ == null)
				cb_sendTags_Lcom_solnetra_tags_TagsBundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendTags_Lcom_solnetra_tags_TagsBundle_);
			return cb_sendTags_Lcom_solnetra_tags_TagsBundle_;
		}

		/// <summary>
		/// Java-side entry; native_p0 is the TagsBundle.
		/// </summary>
		static void n_SendTags_Lcom_solnetra_tags_TagsBundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the bundle without taking ownership.
			global::Solnetra.Tags.TagsBundle p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual one-argument overload.
			__this.SendTags (p0);
		}
#pragma warning restore 169

		/// <summary>
		/// ID for the two-argument overload that takes a bundle and a callback.
		/// </summary>
		static IntPtr id_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_;
		/// <summary>
		/// Signature "(Lcom/solnetra/tags/TagsBundle;Lcom/solnetra/function/Callback;)V": bundle
		/// first, callback second.
		/// </summary>
		[Register ("sendTags", "(Lcom/solnetra/tags/TagsBundle;Lcom/solnetra/function/Callback;)V", "GetSendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_Handler")]
		public virtual unsafe void SendTags (global::Solnetra.Tags.TagsBundle p0, global::Solnetra.Function.ICallback p1)
		{
			// One-time lookup under the two-argument signature.
			if (id_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_ == IntPtr.Zero)
				id_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_ = JNIEnv.GetMethodID (class_ref, "sendTags", "(Lcom/solnetra/tags/TagsBundle;Lcom/solnetra/function/Callback;)V");
			// Two slots in signature order: bundle first, then callback.
			JValue* __args = stackalloc JValue [2];
			// Slot 0 must be the TagsBundle.
			__args [0] = new JValue (p0);
			// Slot 1 must be the callback.
			__args [1] = new JValue (p1);
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendTags", "(Lcom/solnetra/tags/TagsBundle;Lcom/solnetra/function/Callback;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the two-argument sendTags.
		/// </summary>
		static Delegate cb_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_;
#pragma warning disable 169
		/// <summary>
		/// Found through this overload's own connector name.
		/// </summary>
		static Delegate GetSendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_Handler ()
		{
			// Four-pointer Action: the JNI environment, the target, the bundle and the callback.
			if (cb_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_ == null)
				cb_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_);
			return cb_sendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_;
		}

		/// <summary>
		/// Java-side entry for the two-argument overload.
		/// </summary>
		static void n_SendTags_Lcom_solnetra_tags_TagsBundle_Lcom_solnetra_function_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the bundle without taking ownership.
			global::Solnetra.Tags.TagsBundle p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the callback without taking ownership.
			global::Solnetra.Function.ICallback p1 = global::Java.Lang.Object.GetObject<global::Solnetra.Function.ICallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual two-argument overload.
			__this.SendTags (p0, p1);
		}
#pragma warning restore 169

		/// <summary>
		/// ID for the no-argument overload of unregisterForPushNotifications.
		/// </summary>
		static IntPtr id_unregisterForPushNotifications;
		/// <summary>
		/// Signature "()V"; no arguments are marshalled.
		/// </summary>
		[Register ("unregisterForPushNotifications", "()V", "GetUnregisterForPushNotificationsHandler")]
		public virtual unsafe void UnregisterForPushNotifications ()
		{
			// One-time lookup.
			if (id_unregisterForPushNotifications == IntPtr.Zero)
				id_unregisterForPushNotifications = JNIEnv.GetMethodID (class_ref, "unregisterForPushNotifications", "()V");
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_unregisterForPushNotifications);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterForPushNotifications", "()V"));
		}

		/// <summary>
		/// Delegate cache for the no-argument overload.
		/// </summary>
		static Delegate cb_unregisterForPushNotifications;
#pragma warning disable 169
		/// <summary>
		/// Found through this overload's connector name.
		/// </summary>
		static Delegate GetUnregisterForPushNotificationsHandler ()
		{
			// Two-pointer Action, matching the missing arguments.
			if (cb_unregisterForPushNotifications == null)
				cb_unregisterForPushNotifications = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterForPushNotifications);
			return cb_unregisterForPushNotifications;
		}

		/// <summary>
		/// Java-side entry for the no-argument overload.
		/// </summary>
		static void n_UnregisterForPushNotifications (IntPtr jnienv, IntPtr native__this)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual no-argument overload.
			__this.UnregisterForPushNotifications ();
		}
#pragma warning restore 169

		/// <summary>
		/// ID for the callback overload, kept separate because its signature differs.
		/// </summary>
		static IntPtr id_unregisterForPushNotifications_Lcom_solnetra_function_Callback_;
		/// <summary>
		/// Signature "(Lcom/solnetra/function/Callback;)V".
		/// </summary>
		[Register ("unregisterForPushNotifications", "(Lcom/solnetra/function/Callback;)V", "GetUnregisterForPushNotifications_Lcom_solnetra_function_Callback_Handler")]
		public virtual unsafe void UnregisterForPushNotifications (global::Solnetra.Function.ICallback p0)
		{
			// One-time lookup under the callback signature.
			if (id_unregisterForPushNotifications_Lcom_solnetra_function_Callback_ == IntPtr.Zero)
				id_unregisterForPushNotifications_Lcom_solnetra_function_Callback_ = JNIEnv.GetMethodID (class_ref, "unregisterForPushNotifications", "(Lcom/solnetra/function/Callback;)V");
			// One stack slot for p0.
			JValue* __args = stackalloc JValue [1];
			// Uses p0's existing Java reference, so there is nothing to release afterwards.
			__args [0] = new JValue (p0);
			// Same subclass check as the other members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_unregisterForPushNotifications_Lcom_solnetra_function_Callback_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterForPushNotifications", "(Lcom/solnetra/function/Callback;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the callback overload.
		/// </summary>
		static Delegate cb_unregisterForPushNotifications_Lcom_solnetra_function_Callback_;
#pragma warning disable 169
		/// <summary>
		/// Found through this overload's own connector name.
		/// </summary>
		static Delegate GetUnregisterForPushNotifications_Lcom_solnetra_function_Callback_Handler ()
		{
			// Three-pointer Action for the one callback argument.
			if (cb_unregisterForPushNotifications_Lcom_solnetra_function_Callback_ == null)
				cb_unregisterForPushNotifications_Lcom_solnetra_function_Callback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterForPushNotifications_Lcom_solnetra_function_Callback_);
			return cb_unregisterForPushNotifications_Lcom_solnetra_function_Callback_;
		}

		/// <summary>
		/// Java-side entry for the callback overload.
		/// </summary>
		static void n_UnregisterForPushNotifications_Lcom_solnetra_function_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of native__this.
			global::Solnetra.PushNotificationsManager __this = global::Java.Lang.Object.GetObject<global::Solnetra.PushNotificationsManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the callback without taking ownership.
			global::Solnetra.Function.ICallback p0 = global::Java.Lang.Object.GetObject<global::Solnetra.Function.ICallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual callback overload.
			__this.UnregisterForPushNotifications (p0);
		}
#pragma warning restore 169
	}
}

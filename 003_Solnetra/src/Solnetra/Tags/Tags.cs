/*
 * Exposes static factory calls on the Java class com/solnetra/tags/Tags to C#, and each call
 * returns a managed TagsBundle wrapper. Every method follows the same path. On first use it looks
 * up and caches the JNI class handle and its own static method ID. It then turns string and list
 * arguments into JNI local references, packs them into a stack-allocated JValue array in signature
 * order, and calls the Java method. The returned local reference is handed to a TagsBundle
 * wrapper, and the argument references are released in a finally block. The only state shared
 * between calls is the cached class handle and the per-method IDs.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Solnetra.Tags
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']"
	[global::Android.Runtime.Register ("com/solnetra/tags/Tags", DoNotGenerateAcw=true)]
	public sealed class Tags : global::Java.Lang.Object {

		/// <summary>
		/// Stays zero until class_ref is first read, then holds the class handle that
		/// JNIEnv.FindClass stores here through the ref parameter.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Passing the field by ref lets FindClass skip the lookup once the handle is cached. Every
		/// method ID lookup and every static call in this class gets its class from here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/tags/Tags", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java.Lang.Object base uses this class handle, together with ThresholdType, to tell
		/// which Java class and managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Tags); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether the wrapper takes
		/// ownership of it. The class is sealed and this constructor is internal, so code outside
		/// the assembly cannot construct it directly.
		/// </summary>
		internal Tags (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Cached JNI method ID for appendList. It stays zero until the first AppendList call.
		/// </summary>
		static IntPtr id_appendList_Ljava_lang_String_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='appendList' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("appendList", "(Ljava/lang/String;Ljava/util/List;)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle AppendList (string p0, global::System.Collections.Generic.IList<string> p1)
		{
			// The name and signature must match the Java method exactly. A mismatch only shows up
			// as a failed lookup on the first call, not when the assembly loads.
			if (id_appendList_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_appendList_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "appendList", "(Ljava/lang/String;Ljava/util/List;)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Converts the managed list into a java.util.List local reference, which the finally
			// block must delete.
			IntPtr native_p1 = Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			try {
				// Two slots are allocated, filled in the same order as the parameters in the JNI
				// signature (String, then List).
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// TransferLocalRef hands the returned local reference to the TagsBundle wrapper,
				// so it is not deleted here the way the argument references are.
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_appendList_Ljava_lang_String_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Runs whether the Java call returns or throws, so the local references created
				// for the arguments do not pile up in the thread's local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached method ID for booleanTag, filled in on first use.
		/// </summary>
		static IntPtr id_booleanTag_Ljava_lang_String_Z;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='booleanTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("booleanTag", "(Ljava/lang/String;Z)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle BooleanTag (string p0, bool p1)
		{
			if (id_booleanTag_Ljava_lang_String_Z == IntPtr.Zero)
				id_booleanTag_Ljava_lang_String_Z = JNIEnv.GetStaticMethodID (class_ref, "booleanTag", "(Ljava/lang/String;Z)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The bool is passed by value in the JValue, so no reference is created for it.
				// The finally block therefore deletes only the string.
				__args [1] = new JValue (p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_booleanTag_Ljava_lang_String_Z, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached method ID for dateTag, filled in on first use.
		/// </summary>
		static IntPtr id_dateTag_Ljava_lang_String_Ljava_util_Date_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='dateTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date']]"
		[Register ("dateTag", "(Ljava/lang/String;Ljava/util/Date;)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle DateTag (string p0, global::Java.Util.Date p1)
		{
			if (id_dateTag_Ljava_lang_String_Ljava_util_Date_ == IntPtr.Zero)
				id_dateTag_Ljava_lang_String_Ljava_util_Date_ = JNIEnv.GetStaticMethodID (class_ref, "dateTag", "(Ljava/lang/String;Ljava/util/Date;)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The Date is already a Java object wrapper. The JValue uses its existing handle,
				// so no local reference is created or deleted for it, and the caller keeps
				// ownership.
				__args [1] = new JValue (p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_dateTag_Ljava_lang_String_Ljava_util_Date_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached method ID for the no-argument empty method.
		/// </summary>
		static IntPtr id_empty;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='empty' and count(parameter)=0]"
		[Register ("empty", "()Lcom/solnetra/tags/TagsBundle;", "")]
		public static unsafe global::Solnetra.Tags.TagsBundle Empty ()
		{
			if (id_empty == IntPtr.Zero)
				id_empty = JNIEnv.GetStaticMethodID (class_ref, "empty", "()Lcom/solnetra/tags/TagsBundle;");
			// There are no arguments, so no JValue array is built and no try/finally is needed.
			// The result is wrapped directly with ownership of its local reference.
			return global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_empty), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached method ID for fromJson, filled in on first use.
		/// </summary>
		static IntPtr id_fromJson_Lorg_json_JSONObject_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("fromJson", "(Lorg/json/JSONObject;)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle FromJson (global::Org.Json.JSONObject p0)
		{
			if (id_fromJson_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_fromJson_Lorg_json_JSONObject_ = JNIEnv.GetStaticMethodID (class_ref, "fromJson", "(Lorg/json/JSONObject;)Lcom/solnetra/tags/TagsBundle;");
			// The only argument is an existing JSONObject wrapper, so its handle is used as is. No
			// local references are created, which is why this method has no finally block.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromJson_Lorg_json_JSONObject_, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		/// <summary>
		/// Cached method ID for incrementInt, filled in on first use.
		/// </summary>
		static IntPtr id_incrementInt_Ljava_lang_String_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='incrementInt' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("incrementInt", "(Ljava/lang/String;I)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle IncrementInt (string p0, int p1)
		{
			if (id_incrementInt_Ljava_lang_String_I == IntPtr.Zero)
				id_incrementInt_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "incrementInt", "(Ljava/lang/String;I)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_incrementInt_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached method ID for intTag. It shares IncrementInt's signature, so the two calls differ
		/// only in the Java method name looked up.
		/// </summary>
		static IntPtr id_intTag_Ljava_lang_String_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='intTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("intTag", "(Ljava/lang/String;I)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle IntTag (string p0, int p1)
		{
			if (id_intTag_Ljava_lang_String_I == IntPtr.Zero)
				id_intTag_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "intTag", "(Ljava/lang/String;I)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_intTag_Ljava_lang_String_I, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached method ID for listTag, filled in on first use.
		/// </summary>
		static IntPtr id_listTag_Ljava_lang_String_Ljava_util_List_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='listTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register ("listTag", "(Ljava/lang/String;Ljava/util/List;)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle ListTag (string p0, global::System.Collections.Generic.IList<string> p1)
		{
			if (id_listTag_Ljava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_listTag_Ljava_lang_String_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "listTag", "(Ljava/lang/String;Ljava/util/List;)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same conversion as in AppendList. The two methods share a signature and differ only
			// in the Java method name they look up.
			IntPtr native_p1 = Android.Runtime.JavaList<string>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_listTag_Ljava_lang_String_Ljava_util_List_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// The list reference created by ToLocalJniHandle is released here along with the
				// key string.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached method ID for longTag, filled in on first use.
		/// </summary>
		static IntPtr id_longTag_Ljava_lang_String_J;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='longTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
		[Register ("longTag", "(Ljava/lang/String;J)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle LongTag (string p0, long p1)
		{
			if (id_longTag_Ljava_lang_String_J == IntPtr.Zero)
				id_longTag_Ljava_lang_String_J = JNIEnv.GetStaticMethodID (class_ref, "longTag", "(Ljava/lang/String;J)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				// The long is passed by value and matches J, the JNI descriptor for a 64-bit long.
				__args [1] = new JValue (p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_longTag_Ljava_lang_String_J, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached method ID for removeTag, filled in on first use.
		/// </summary>
		static IntPtr id_removeTag_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='removeTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeTag", "(Ljava/lang/String;)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle RemoveTag (string p0)
		{
			if (id_removeTag_Ljava_lang_String_ == IntPtr.Zero)
				id_removeTag_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "removeTag", "(Ljava/lang/String;)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single slot holds the only argument, the string passed as p0.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_removeTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached method ID for stringTag, filled in on first use.
		/// </summary>
		static IntPtr id_stringTag_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.tags']/class[@name='Tags']/method[@name='stringTag' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("stringTag", "(Ljava/lang/String;Ljava/lang/String;)Lcom/solnetra/tags/TagsBundle;", "")]
		public unsafe static global::Solnetra.Tags.TagsBundle StringTag (string p0, string p1)
		{
			if (id_stringTag_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_stringTag_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "stringTag", "(Ljava/lang/String;Ljava/lang/String;)Lcom/solnetra/tags/TagsBundle;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both strings become separate local references, so the finally block deletes two
			// references here instead of one.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				var __rm = global::Java.Lang.Object.GetObject<global::Solnetra.Tags.TagsBundle> (JNIEnv.CallStaticObjectMethod  (class_ref, id_stringTag_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}

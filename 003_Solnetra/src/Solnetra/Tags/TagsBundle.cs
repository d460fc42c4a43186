/*
 * Opaque .NET wrapper for Java com.solnetra.tags.TagsBundle. Its only constructor is the protected
 * one that adopts an existing Java reference, and class_ref, whose FindClass result is cached in
 * java_class_handle, backs ThresholdClass.
 */
using System;
using Android.Runtime;

namespace Solnetra.Tags
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.tags']/class[@name='TagsBundle']"
	[global::Android.Runtime.Register ("com/solnetra/tags/TagsBundle", DoNotGenerateAcw=true)]
	public class TagsBundle : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/tags/TagsBundle", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TagsBundle); }
		}

		protected TagsBundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

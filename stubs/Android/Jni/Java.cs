/*
 * Stand-in for the Java library peers that binding libraries name (Mono.Android's Java.Lang,
 * Java.Util, Java.Math, Org.Json and Java.Interop): peers of objects in the JNI stand-in's object
 * table (JniObjectTable.cs), with the members the bindings use.
 */
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register ("java/lang/Class", DoNotGenerateAcw=true)]
    public sealed partial class Class : Object
    {
        internal Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }
    }

    [Register ("java/lang/Enum", DoNotGenerateAcw=true)]
    public abstract partial class Enum : Object
    {
        protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }

    // Like Mono.Android's, Java's exceptions are .NET exceptions that are also peers.
    [Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
    public partial class Throwable : System.Exception, IJavaObject
    {
        static IntPtr java_class_handle;

        protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
        {
            if (javaReference != IntPtr.Zero)
                Handle = JniObjectTable.Adopt (this, javaReference, transfer);
        }

        public IntPtr Handle { get; private set; }

        protected virtual IntPtr ThresholdClass {
            get { return JNIEnv.FindClass ("java/lang/Throwable", ref java_class_handle); }
        }

        protected virtual Type ThresholdType {
            get { return typeof (Throwable); }
        }

        /// <summary>
        /// Mono.Android's Message is the Java getMessage() text; here it is the table's description
        /// of the object.
        /// </summary>
        public override string Message {
            get { return JniObjectTable.Describe (Handle); }
        }

        /// <summary>
        /// Empty here; Mono.Android's Dispose releases the peer's Java reference.
        /// </summary>
        public void Dispose ()
        {
        }
    }

    [Register ("java/lang/Exception", DoNotGenerateAcw=true)]
    public partial class Exception : Throwable
    {
        protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Java.Util
{
    [Register ("java/util/Date", DoNotGenerateAcw=true)]
    public partial class Date : Java.Lang.Object
    {
        /// <summary>
        /// The body is empty here, while Mono.Android's Date() creates a java.util.Date holding the
        /// current time.
        /// </summary>
        public Date ()
        {
        }

        protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
    }
}

namespace Java.Math
{
    [Register ("java/math/BigDecimal", DoNotGenerateAcw=true)]
    public partial class BigDecimal : Java.Lang.Object
    {
        static IntPtr java_class_handle;
        static IntPtr id_ctor_Ljava_lang_String_;

        protected BigDecimal (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public BigDecimal (string val) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            IntPtr class_ref = JNIEnv.FindClass ("java/math/BigDecimal", ref java_class_handle);
            if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
                id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
            IntPtr native_val = JNIEnv.NewString (val);
            try {
                SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue (native_val));
            } finally {
                JNIEnv.DeleteLocalRef (native_val);
            }
        }
    }
}

namespace Org.Json
{
    [Register ("org/json/JSONObject", DoNotGenerateAcw=true)]
    public partial class JSONObject : Java.Lang.Object
    {
        static IntPtr java_class_handle;
        static IntPtr id_ctor_Ljava_lang_String_;

        protected JSONObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public JSONObject (string json) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            IntPtr class_ref = JNIEnv.FindClass ("org/json/JSONObject", ref java_class_handle);
            if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
                id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
            IntPtr native_json = JNIEnv.NewString (json);
            try {
                SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue (native_json));
            } finally {
                JNIEnv.DeleteLocalRef (native_json);
            }
        }
    }
}

namespace Java.Interop
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute (string [] typeParameters)
        {
            TypeParameters = typeParameters;
        }

        public string [] TypeParameters { get; }
    }
}

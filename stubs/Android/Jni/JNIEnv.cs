/*
 * Stand-in for Mono.Android's JNI layer (Android.Runtime): JNIEnv with the calls binding
 * libraries make, JValue, RegisterAttribute, JNINativeWrapper, JavaList and JavaCollection.
 * Each call is answered by the in-process object table in JniObjectTable.cs; references are
 * entries of that table, local and global alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name)
        {
            Name = name;
        }

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string Signature { get; }
        public string Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    [StructLayout (LayoutKind.Explicit)]
    public struct JValue
    {
        [FieldOffset (0)] internal bool z;
        [FieldOffset (0)] internal sbyte b;
        [FieldOffset (0)] internal char c;
        [FieldOffset (0)] internal short s;
        [FieldOffset (0)] internal int i;
        [FieldOffset (0)] internal long j;
        [FieldOffset (0)] internal float f;
        [FieldOffset (0)] internal double d;
        [FieldOffset (0)] internal IntPtr l;

        public JValue (bool value) : this () { z = value; }
        public JValue (sbyte value) : this () { b = value; }
        public JValue (char value) : this () { c = value; }
        public JValue (short value) : this () { s = value; }
        public JValue (int value) : this () { i = value; }
        public JValue (long value) : this () { j = value; }
        public JValue (float value) : this () { f = value; }
        public JValue (double value) : this () { d = value; }
        public JValue (IntPtr value) : this () { l = value; }
        public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
    }

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Mono.Android wraps the delegate so that an exception thrown in it is handed on to Java;
        /// this stub returns the same delegate, so exceptions reach the managed caller as they are.
        /// </summary>
        public static Delegate CreateDelegate (Delegate dlg)
        {
            return dlg;
        }
    }

    public static unsafe class JNIEnv
    {
        /// <summary>
        /// Any class name gives a class here, made on first use; Mono.Android throws a Java
        /// exception for a name the VM cannot load.
        /// </summary>
        public static IntPtr FindClass (string classname)
        {
            return JniObjectTable.NewRef (JniObjectTable.GetClass (classname));
        }

        public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass (className);
            return cachedJniClassHandle;
        }

        public static IntPtr GetObjectClass (IntPtr jobject)
        {
            return JniObjectTable.NewRef (JniObjectTable.ClassOf (JniObjectTable.Resolve (jobject)));
        }

        public static string GetClassNameFromInstance (IntPtr jobject)
        {
            return JniObjectTable.ClassOf (JniObjectTable.Resolve (jobject)).Name.Replace ('/', '.');
        }

        /// <summary>
        /// Classes count as related here only when they are the same class, when the target is
        /// java/lang/Object, or when both have managed types and one is assignable from the other;
        /// a JVM checks the full Java class hierarchy.
        /// </summary>
        public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
        {
            return JniObjectTable.IsInstance (JniObjectTable.Resolve (jobject), (JniClass) JniObjectTable.Resolve (jclass));
        }

        /// <summary>
        /// Any name and signature get an id here, made on first lookup; Mono.Android throws
        /// NoSuchMethodError for a method the class does not have.
        /// </summary>
        public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
        {
            return JniObjectTable.GetMember (kls, name, signature, false);
        }

        public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
        {
            return JniObjectTable.GetMember (jclass, name, signature, true);
        }

        public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig)
        {
            // Any field name gets an id here as well; Mono.Android throws NoSuchFieldError for a
            // field the class does not have.
            return JniObjectTable.GetMember (jclass, name, sig, true);
        }

        public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
        {
            return JniObjectTable.NewRef (JniObjectTable.GetStaticField (jclass, jfieldID));
        }

        // References

        public static IntPtr NewGlobalRef (IntPtr jobject)
        {
            return JniObjectTable.NewRef (JniObjectTable.Resolve (jobject));
        }

        public static void DeleteGlobalRef (IntPtr jobject)
        {
            JniObjectTable.DeleteRef (jobject);
        }

        public static void DeleteLocalRef (IntPtr jobject)
        {
            JniObjectTable.DeleteRef (jobject);
        }

        public static IntPtr ToLocalJniHandle (IJavaObject value)
        {
            return value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);
        }

        public static IntPtr NewString (string text)
        {
            return JniObjectTable.NewRef (text);
        }

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            object text = JniObjectTable.Resolve (value);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef (value);
            return text == null ? null : text as string ?? JniObjectTable.Describe (text, 0);
        }

        // Arrays

        public static IntPtr NewArray<T> (T[] array)
        {
            if (array == null)
                return IntPtr.Zero;
            // Every array is made as a String or an Object array here, whatever T is; JNI makes an
            // int[] or another primitive array as an array of that primitive type.
            return JniObjectTable.NewRef (JniObjectTable.NewList ("[" + (typeof (T) == typeof (string) ? "Ljava/lang/String;" : "Ljava/lang/Object;"), array));
        }

        public static void CopyArray<T> (IntPtr src, T[] dest)
        {
            var items = ((JniInstance) JniObjectTable.Resolve (src)).Items;
            for (int i = 0; i < dest.Length && i < items.Count; i++)
                dest [i] = (T) JniObjectTable.ToManaged (items [i], typeof (T));
        }

        public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            var array = (JniInstance) JniObjectTable.Resolve (array_ptr);
            if (array == null)
                return null;
            var result = Array.CreateInstance (element_type, array.Items.Count);
            for (int i = 0; i < result.Length; i++)
                result.SetValue (JniObjectTable.ToManaged (array.Items [i], element_type), i);
            if (transfer == JniHandleOwnership.TransferLocalRef)
                DeleteLocalRef (array_ptr);
            return result;
        }

        // Objects

        public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return JniObjectTable.NewInstance ((JniClass) JniObjectTable.Resolve (jclass));
        }

        public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            return StartCreateInstance (jclass, constructorId, (JValue*) null);
        }

        public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            return JniObjectTable.NewInstance (JniObjectTable.ClassFor (type));
        }

        public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return StartCreateInstance (type, jniCtorSignature, (JValue*) null);
        }

        public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            // jclass is ignored, and no constructor code runs: the instance only records "<init>"
            // and its arguments, where Mono.Android invokes the Java constructor on the new
            // object.
            JniObjectTable.Construct (instance, null, constructorId, constructorParameters);
        }

        public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                FinishCreateInstance (instance, jclass, constructorId, args);
        }

        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
            JniObjectTable.Construct (instance, jniCtorSignature, IntPtr.Zero, constructorParameters);
        }

        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* args = constructorParameters)
                FinishCreateInstance (instance, jniCtorSignature, args);
        }

        // Calls: virtual, non-virtual (the class's own Java code) and static

        static object Call (IntPtr jobject, IntPtr jmethod, JValue* parms, bool virtualCall)
        {
            return JniObjectTable.Call (jobject, jmethod, parms, virtualCall);
        }

        static IntPtr Ref (object value)
        {
            return JniObjectTable.NewRef (value);
        }

        static bool Z (object value) { return value != null && Convert.ToBoolean (value); }
        static int I (object value) { return value == null ? 0 : Convert.ToInt32 (value); }
        static long J (object value) { return value == null ? 0L : Convert.ToInt64 (value); }

        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { return Ref (Call (jobject, jmethod, null, true)); }
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return Ref (Call (jobject, jmethod, parms, true)); }
        public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallObjectMethod (jobject, jmethod, p); }
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, true); }
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, true); }
        public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) CallVoidMethod (jobject, jmethod, p); }
        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { return Z (Call (jobject, jmethod, null, true)); }
        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return Z (Call (jobject, jmethod, parms, true)); }
        public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { fixed (JValue* p = parms) return CallBooleanMethod (jobject, jmethod, p); }
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) { return I (Call (jobject, jmethod, null, true)); }
        public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return I (Call (jobject, jmethod, parms, true)); }
        public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) { return J (Call (jobject, jmethod, null, true)); }
        public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return J (Call (jobject, jmethod, parms, true)); }

        /// <summary>
        /// Mono.Android passes jclass to JNI to choose that class's implementation; here jclass is
        /// ignored and the class named by the method id answers the call.
        /// </summary>
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Ref (Call (jobject, jmethod, null, false)); }
        public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Ref (Call (jobject, jmethod, parms, false)); }
        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, false); }
        public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, false); }
        public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return Z (Call (jobject, jmethod, null, false)); }
        public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return Z (Call (jobject, jmethod, parms, false)); }
        public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return I (Call (jobject, jmethod, null, false)); }
        public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return I (Call (jobject, jmethod, parms, false)); }
        public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { return J (Call (jobject, jmethod, null, false)); }
        public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { return J (Call (jobject, jmethod, parms, false)); }

        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) { return Ref (Call (jclass, jmethod, null, false)); }
        public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return Ref (Call (jclass, jmethod, parms, false)); }
        public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { Call (jclass, jmethod, null, false); }
        public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jclass, jmethod, parms, false); }
        public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) { return Z (Call (jclass, jmethod, null, false)); }
        public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return Z (Call (jclass, jmethod, parms, false)); }
        public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) { return I (Call (jclass, jmethod, null, false)); }
        public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return I (Call (jclass, jmethod, parms, false)); }
        public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod) { return J (Call (jclass, jmethod, null, false)); }
        public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { return J (Call (jclass, jmethod, parms, false)); }
    }

    /// <summary>java.util.ArrayList: lists cross as table objects holding their elements.</summary>
    public partial class JavaList
    {
        public static IntPtr ToLocalJniHandle (IList items)
        {
            return items == null ? IntPtr.Zero : JniObjectTable.NewRef (JniObjectTable.NewList ("java/util/ArrayList", items));
        }

        /// <summary>
        /// Mono.Android returns a JavaList that remains a view of the Java list; this stub returns
        /// a copied List, so changes to it never reach the Java object.
        /// </summary>
        public static IList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            return JavaCollection.Elements<object> (handle, transfer);
        }
    }

    public partial class JavaList<T> : JavaList
    {
        public static IntPtr ToLocalJniHandle (IList<T> items)
        {
            return ToLocalJniHandle ((IList) (items as List<T> ?? items?.ToList ()));
        }

        public static new IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            return JavaCollection.Elements<T> (handle, transfer);
        }
    }

    public partial class JavaCollection
    {
        public static IntPtr ToLocalJniHandle (ICollection items)
        {
            return items == null ? IntPtr.Zero : JniObjectTable.NewRef (JniObjectTable.NewList ("java/util/ArrayList", items));
        }

        /// <summary>
        /// This is also a copy, where Mono.Android gives a JavaCollection that wraps the Java
        /// object.
        /// </summary>
        public static ICollection FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            return Elements<object> (handle, transfer);
        }

        internal static List<T> Elements<T> (IntPtr handle, JniHandleOwnership transfer)
        {
            var list = (JniInstance) JniObjectTable.Resolve (handle);
            if (list == null)
                return null;
            var items = list.Items.Select (i => (T) JniObjectTable.ToManaged (i, typeof (T))).ToList ();
            if (transfer == JniHandleOwnership.TransferLocalRef)
                JNIEnv.DeleteLocalRef (handle);
            return items;
        }
    }
}

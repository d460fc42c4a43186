/*
 * Stand-in for Mono.Android: the types that both the app and the binding library name, declared
 * once as partial classes. The app's members (stubs/Android, by namespace) and the JNI members
 * (stubs/Android/Jni) are added in partial declarations of their own.
 */
using System;
using Android.Runtime;

namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}

namespace Java.Lang
{
    /*
     * java.lang.Object's peer. Each instance names one object in the JNI stand-in's object table
     * (stubs/Android/Jni/JniObjectTable.cs): made here for a managed instance, or wrapped from a
     * handle the Java side gave.
     */
    [Register ("java/lang/Object", DoNotGenerateAcw=true)]
    public partial class Object : IJavaObject
    {
        static IntPtr java_class_handle;

        public Object()
        {
            SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, "()V");
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle (handle, transfer);
        }

        public IntPtr Handle { get; protected set; }

        protected virtual IntPtr ThresholdClass {
            get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
        }

        protected virtual Type ThresholdType {
            get { return typeof (Object); }
        }

        // Takes over the handle as this peer's own reference and makes this the object's peer.
        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            Handle = JniObjectTable.Adopt (this, value, transfer);
        }

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T) JniObjectTable.GetPeer (handle, transfer, typeof (T));
        }

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T> (handle, transfer);
        }

        public override string ToString ()
        {
            return JniObjectTable.Describe (Handle);
        }

        public void Dispose()
        {
            Dispose (true);
        }

        /// <summary>
        /// Empty in this stub: disposing releases no handle and leaves Handle as it was, unlike
        /// Mono.Android, whose Dispose(true) frees the peer's JNI reference.
        /// </summary>
        protected virtual void Dispose (bool disposing)
        {
        }
    }
}

namespace Android.Content
{
    [Register ("android/content/Context", DoNotGenerateAcw=true)]
    public abstract partial class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register ("android/content/ContextWrapper", DoNotGenerateAcw=true)]
    public partial class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.Views
{
    [Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw=true)]
    public partial class ContextThemeWrapper : Android.Content.ContextWrapper
    {
        public ContextThemeWrapper()
        {
        }

        protected ContextThemeWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    [Register ("android/view/View", DoNotGenerateAcw=true)]
    public partial class View : Java.Lang.Object
    {
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.App
{
    [Register ("android/app/Activity", DoNotGenerateAcw=true)]
    public partial class Activity : Android.Views.ContextThemeWrapper
    {
        public Activity()
        {
        }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

namespace Android.OS
{
    [Register ("android/os/Bundle", DoNotGenerateAcw=true)]
    public sealed partial class Bundle : Java.Lang.Object
    {
        public Bundle()
        {
        }

        public Bundle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}

/*
 * Stand-in for the Android and AndroidX types that binding libraries name as parameters or base
 * types (Mono.Android, Xamarin.AndroidX.Core): their peers, with the members the bindings use.
 */
using System;
using Android.Runtime;

namespace Android.Content
{
    [Register ("android/content/SharedPreferences", DoNotGenerateAcw=true)]
    public partial interface ISharedPreferences : IJavaObject
    {
    }
}

namespace Android.Views.Animations
{
    [Register ("android/view/animation/Animation", DoNotGenerateAcw=true)]
    public abstract partial class Animation : Java.Lang.Object
    {
        /// <summary>
        /// Android's Animation has public members such as start and setDuration; this stub declares
        /// only the handle constructor.
        /// </summary>
        protected Animation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("android/view/animation/Animation$AnimationListener", DoNotGenerateAcw=true)]
        public partial interface IAnimationListener : IJavaObject
        {
        }
    }
}

namespace AndroidX.Core.App
{
    [Register ("androidx/core/app/ActivityCompat", DoNotGenerateAcw=true)]
    public partial class ActivityCompat : Java.Lang.Object
    {
        protected ActivityCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register ("androidx/core/app/ActivityCompat$OnRequestPermissionsResultCallback", DoNotGenerateAcw=true)]
        public partial interface IOnRequestPermissionsResultCallback : IJavaObject
        {
        }
    }
}

using System;
using Android.App;
using Android.Runtime;

namespace IXTALOR.Droid
{
    [Application]
    public class AppDelegate : Application
    {
        public static AppDelegate instance;

        public AppDelegate(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            instance = this;
        }
    }
}

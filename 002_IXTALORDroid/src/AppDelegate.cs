/*
 * Android application object: on creation it stores itself in the static instance field, then
 * hands the SQLite database creation task to AsyncHelper.RunSync.
 */
using System;
using Android.App;
using Android.Runtime;
using IXTALOR.Core.Services;
using IXTALOR.Services;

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
            AsyncHelper.RunSync(() => SqliteService.Instance().CreateDatabaseAsync());
        }
    }
}

/*
 * Provides a factory for a fragment that adds nothing to GuidelineListFragment, so all its list
 * behaviour comes from that base class.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using IXTALOR.Core.Models;
using IXTALOR.Services;
using Newtonsoft.Json;
using Object = Java.Lang.Object;

namespace IXTALOR.Droid.Fragments
{
    public class KeyFragment : GuidelineListFragment
    {
        public static KeyFragment NewInstance()
        {
            var frag = new KeyFragment { Arguments = new Bundle() };
            return frag;
        }
    }
}

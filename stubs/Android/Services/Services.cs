/*
 * Plain stand-ins for the outside services the app binds: Firebase Analytics (keeps the current
 * screen), Google Mobile Ads' publisher banner (keeps its settings; no ad is fetched), AndroidHUD
 * (keeps the message it shows) and Xamarin.Essentials' Browser (prints the address it would
 * open). Nothing is sent anywhere.
 */
using System;
using System.Threading.Tasks;
using AndroidHost;
using Android.App;
using Android.Content;
using Android.Views;

namespace Firebase.Analytics
{
    public sealed partial class FirebaseAnalytics : Java.Lang.Object
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();

        internal string CurrentScreen { get; private set; }

        public static FirebaseAnalytics GetInstance(Context context) => instance;

        public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride)
        {
            CurrentScreen = screenName;
        }
    }
}

namespace Android.Gms.Ads
{
    public partial class AdSize : Java.Lang.Object
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public partial class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded()
        {
        }

        public virtual void OnAdFailedToLoad(int errorCode)
        {
        }
    }
}

namespace Android.Gms.Ads.DoubleClick
{
    public sealed partial class PublisherAdView : ViewGroup
    {
        public PublisherAdView(Context context) : base(context)
        {
        }

        internal AdSize[] AdSizes { get; private set; }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        internal PublisherAdRequest Request { get; private set; }

        public void SetAdSizes(params AdSize[] adSizes)
        {
            AdSizes = adSizes;
        }

        public void LoadAd(PublisherAdRequest publisherAdRequest)
        {
            // Only keeps the request: no ad is fetched and the AdListener is never called, whereas
            // Google Mobile Ads calls OnAdLoaded or OnAdFailedToLoad once the load ends.
            Request = publisherAdRequest;
        }
    }

    public sealed partial class PublisherAdRequest : Java.Lang.Object
    {
        internal string TestDevice { get; private set; }

        public sealed partial class Builder : Java.Lang.Object
        {
            readonly PublisherAdRequest request = new PublisherAdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.TestDevice = deviceId;
                return this;
            }

            public PublisherAdRequest Build() => request;
        }
    }
}

namespace AndroidHUD
{
    public enum MaskType
    {
        None = 1,
        Clear,
        Black,
    }

    public partial class AndHUD
    {
        public static AndHUD Shared { get; } = new AndHUD();

        internal string Message { get; private set; }

        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            // A note is written only when the status differs from the one kept. The progress,
            // mask, timeout and callbacks are ignored, so the message stays until Dismiss, while
            // AndHUD hides a message with a timeout on its own.
            if (status != Message)
                Host.Note("hud: " + status);
            Message = status ?? "";
        }

        public void Dismiss(Context context = null)
        {
            Message = null;
        }
    }
}

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1,
    }

    public static partial class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine("Browser opens " + uri);
            Host.Note("browser opens " + uri);
            return Task.CompletedTask;
        }
    }
}

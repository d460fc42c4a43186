/*
 * Stand-in for Microsoft App Center (crash and analytics reporting), which is not rebuilt here.
 * Start only notes the call; TrackError writes the error it is given to standard error. Nothing
 * is ever sent anywhere.
 */
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine("Crashes.TrackError: " + exception);
        }
    }
}

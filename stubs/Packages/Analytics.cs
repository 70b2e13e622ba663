// Stand-in for Microsoft.AppCenter.Analytics (not served here): each tracked event is written as
// one line on standard output instead of being sent to App Center.
using System;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static void TrackEvent(string name)
        {
            Console.WriteLine($"Analytics: {name}");
        }
    }
}

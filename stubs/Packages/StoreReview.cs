// Stand-in for Plugin.StoreReview (not served here): the phone's store page is not opened; the
// request is written as one line on standard output.
using System;

namespace Plugin.StoreReview
{
    public class CrossStoreReview
    {
        public static bool IsSupported => true;

        public static CrossStoreReview Current { get; } = new CrossStoreReview();

        public void OpenStoreReviewPage(string appId)
        {
            Console.WriteLine($"Store review page: {appId}");
        }
    }
}

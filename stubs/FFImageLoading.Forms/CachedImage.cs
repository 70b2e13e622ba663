// Stand-in for the FFImageLoading.Forms package (not served here): CachedImage with the members
// the pages set. It is an Image; the phone stand-in renders nothing, so it caches nothing.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public bool DownsampleToViewSize { get; set; }
    }
}

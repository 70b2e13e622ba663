namespace Sweeper.AppConfig
{
    public static class Constants
    {
        /// <summary>
        /// The full store link for opening the listing; the ID below is the same number.
        /// </summary>
        public const string AppStoreUrl = "https://itunes.apple.com/de/app/monster-sweeper/id1450659337?mt=8";
        public const string PlayStoreUrl = "https://play.google.com/store/apps/details?id=com.jt.sweeper";
        // nur die ID für das share teil. kann auch in den browser eingegeben werden wenn die play store app nicht installiert ist.
        public const string AppStoreId = "1450659337";
        /// <summary>
        /// Package name, usable alone for sharing.
        /// </summary>
        public const string PlayStoreId = "com.jt.sweeper";
    }
}

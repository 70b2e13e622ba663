/*
 * Lets XAML name an embedded image resource as a string, either as an attribute or as element
 * content, and turns that name into an image source; no name yields null.
 */
using System;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sweeper.Helper
{
    [ContentProperty("Source")]
    public class ImageResourceExtension : IMarkupExtension
    {
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Source == null)
                return null;

            return ImageSource.FromResource(Source, (Assembly)null);
        }
    }
}

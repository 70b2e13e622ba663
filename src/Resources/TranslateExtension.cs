/*
 * Resolves a resource key written in XAML to a localized string from the app resources, using the
 * culture set on the resource class. A null key, an unknown key or any exception yields null.
 */
using Sweeper.Resources;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Sweeper.Resources
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            try
            {
                if (Text == null)
                    return null;

                // When Culture is unset, the resource manager uses the current thread's UI
                // culture.
                return AppResources.ResourceManager.GetString(Text, AppResources.Culture);
            }
            catch(Exception e)
            {
                return null;
            }
        }
    }
}

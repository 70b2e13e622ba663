using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class BoolToFlagImageSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            // A false value yields null, which clears the image so the tile shows no flag.
            return ((bool)value) ? ImageSource.FromResource("Sweeper.ImagesPCL.flag.png", null) : null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}

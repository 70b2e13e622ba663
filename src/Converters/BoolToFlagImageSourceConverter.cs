/*
 * Shows an embedded flag image when the bound bool is true and no image when it is false; the
 * reverse direction returns null, so the binding is one-way.
 */
using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class BoolToFlagImageSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
            return ((bool)value) ? ImageSource.FromResource("Sweeper.ImagesPCL.flag.png", (Assembly)null) : null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}

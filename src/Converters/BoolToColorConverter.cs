/*
 * Turns a bool into a tint for binding: true gives a partly transparent red, false gives
 * transparent; converting back returns 1 or 0.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class BoolToColorConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((bool)value) ? Color.FromHex("#aaFF0000") : Color.Transparent;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((bool)value) ? 1 : 0;
		}
	}
}

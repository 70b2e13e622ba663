/*
 * Binds an int to a bool that is true only when the value is zero, so any nonzero value gives
 * false; converting back maps true to 1 and false to 0.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class IntToBoolInvertConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((int)value) == 0;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((bool)value) ? 1 : 0;
		}
	}
}

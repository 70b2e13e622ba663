/*
 * Binds an int to a bool that is true only for positive values, so zero and negatives give false;
 * converting back turns true into 1 and false into 0.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class IntToBoolConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((int)value) > 0;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ((bool)value) ? 1 : 0;
		}
	}
}

/*
 * Renders a life count as one to three hearts separated by spaces, with a game-over text at zero.
 * Any other count, including negatives or more than three, shows an error text, and converting
 * back returns a fixed string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class StringToLifesConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int lifes = (int)value;

            switch (lifes)
            {
				case 0:
					return "GAME OVER";
				case 1:
					return "♥";
				case 2:
					return "♥ ♥";
				case 3:
					return "♥ ♥ ♥";
				default:
					return "ERROR";
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return "StringToLifesConverter BACK - Not available";
		}
	}
}

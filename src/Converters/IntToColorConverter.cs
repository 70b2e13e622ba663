/*
 * Picks a text color from a count of surrounding mines: each of 1 to 8 has its own color, while 0
 * or any value outside that range gets the default color. Converting back returns 0.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
	public class IntToColorConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The unboxing cast throws if the bound value is not a boxed int.
			int surroundingMines = (int)value;

            switch (surroundingMines)
            {
				case 0:
					return Color.Default;
				case 1:
					return Color.Green;
				case 2:
					return Color.Blue;
				case 3:
					return Color.Orange;
				case 4:
					return Color.Red;
				case 5:
					return Color.DodgerBlue;
				case 6:
					return Color.BlueViolet;
				case 7:
					return Color.Cyan;
				case 8:
					return Color.BurlyWood;
				default:
					return Color.Default;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return 0;
		}
	}
}

/*
 * Shows a medal emoji for ranks 1 to 3 and the plain rank number for any other rank, so the result
 * is either a string or a boxed int; converting back returns null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Sweeper.Converters
{
    public class RankToIconConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int rank = (int)value;
			switch (rank)
			{
				case 1:
					return "🥇";
				case 2:
					return "🥈";
				case 3:
					return "🥉";
				default:
					return rank;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}

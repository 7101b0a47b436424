/*
 * Maps a bool binding value to a brush: true gives a red brush and false a white one. A new brush
 * is created on each call.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace RalreTra.Application.Controls.Helpers
{
    public class AlarmBackroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool) value)
            {
                return new SolidColorBrush(Colors.Red);
            }
            return new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// Returns null for every input, so no value flows back to the binding source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}

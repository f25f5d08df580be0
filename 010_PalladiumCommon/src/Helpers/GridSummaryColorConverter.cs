namespace Palladium.Common.Helpers
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// The grid summary color converter.
    /// </summary>
    public class GridSummaryColorConverter : IValueConverter
    {
        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A color.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value or text that does not parse leaves percentage at 0, so it falls through
            // to red.
            double.TryParse(value?.ToString(), out double percentage);
            // Only an exact 100 is black; 99.99 or "100 %" is red.
            if (value != null && percentage == 100)
            {
                return new SolidColorBrush(Colors.Black);
            }
            else
            {
                return new SolidColorBrush(Colors.Red);
            }
        }

        /// <summary>
        /// Convert values back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>Nothing.</returns>
        /// <exception cref="NotSupportedException">Not supported.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding is one way; nothing maps a brush back to a number.
            throw new NotSupportedException();
        }
    }
}

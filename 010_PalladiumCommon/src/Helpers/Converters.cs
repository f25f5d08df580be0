/*
 * WPF binding converters that turn bound values into display text, color strings, image paths or
 * lists. The multi-value converters read their inputs by fixed array position. Most of them catch
 * exceptions and fall back to null, the raw input or a neutral value. Seven of the ten throw
 * NotImplementedException from ConvertBack, so they only suit one-way bindings;
 * ValueMultiplierConverter, HtmlToTextConverter and SelectedItemsConverter do convert back. The
 * two password-strength converters map the same 0 to 1 score onto matching bands.
 */
using Palladium.Common.Properties.languages;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Palladium.Common.Helpers
{
    /// <summary>
    /// Expects value[0] as the start and value[1] as the end. ToShortDateString uses the current
    /// thread culture, not the culture argument. For example, 1 Mar and 31 Mar give "3/1/2024 -
    /// 3/31/2024" under en-US.
    /// </summary>
    public class DateRangeConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // An array shorter than two entries makes this index throw. A value that cannot be
                // read as a date makes ToDateTime throw. Either way the catch turns it into null.
                if (value[0] == null || value[1] == null)
                    return null;


                string startDate = System.Convert.ToDateTime(value[0]).ToShortDateString();
                string endDate = System.Convert.ToDateTime(value[1]).ToShortDateString();


                return startDate + " - " +  endDate ;
            }
            catch (Exception e)
            {
                return null;
            }
        }


        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// value[0] is an approval flag and value[1] is the text shown when the item is approved or the
    /// flag is absent.
    /// </summary>
    public class ApprovedByConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // With a null array or fewer than two entries, reading value[1] throws, so the
                // catch returns the input array itself. With three or more entries, value[1] is
                // still passed through.
                if (value == null || value.Length != 2 || value[0] == null)
                {
                    return value[1];
                }
                else
                {

                    // ToBoolean accepts bools and the strings "True"/"False". Any other string
                    // throws, and the catch returns the whole array.
                    if (System.Convert.ToBoolean(value[0]) == false)
                    {
                        return "Not Approved";
                    }
                    else
                    {
                        return value[1];
                    }

                }
            }
            catch (Exception e)
            {
                return value;
            }
        }


        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// value[1] chooses the amount: false reads value[0], true reads value[2]. The amount is
    /// formatted with thousands separators and two decimals, so 1234.5 becomes "1,234.50" under
    /// en-US.
    /// </summary>
    public class HomeOrForeignConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {


                decimal amount = 0;
                if (System.Convert.ToBoolean(value[1]) == false)
                {
                    // The TryParse result is ignored. An unparsable or null amount leaves amount
                    // at 0 and shows "0.00".
                    decimal.TryParse(System.Convert.ToString(value[0]), out amount);
                }
                else
                {
                    decimal.TryParse(System.Convert.ToString(value[2]), out amount);
                }
                // Uses current-culture separators. An amount with more than two decimals is
                // rounded to two, so 2.345 shows as "2.35".
                string result = amount.ToString("#,##0.00");

                return result;
            }
            catch (Exception e)
            {
                return value;
            }
        }


        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
    public class InventoryImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // Enum.Parse accepts a member name or a numeric string. A null value or an unknown
                // name throws and ends in the catch. A number with no defined member parses but
                // matches no case, so the method returns null.
                Enums.InventoryType inventoryTypeEnum = (Enums.InventoryType)Enum.Parse(typeof(Enums.InventoryType), value.ToString());

                switch (inventoryTypeEnum)
                {
                    case Enums.InventoryType.Item:
                        // Pack URIs into the Palladium.Assets assembly. The binding target must
                        // resolve the string as an image source.
                        return "/Palladium.Assets;component/Inventory/Analyze.png";
                    case Enums.InventoryType.Service:
                        return "/Palladium.Assets;component/Inventory/Accounts.png";
                    case Enums.InventoryType.Journal:
                        return "/Palladium.Assets;component/Inventory/Loan.png";
                    case Enums.InventoryType.Buyout:
                        return "/Palladium.Assets;component/Inventory/Money_USD_Singles_Progress.png";
                }

                return null;
            }
            catch
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class DecimalsConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {                
                // value[0] is the number and value[1] the decimal places. The number is first cut
                // to four places through an F4 string and parsed back with the same culture, then
                // Math.Round applies. For example, 2.34567 with 2 gives "2.3457", then 2.35.
                // Places outside 0 to 28 make Math.Round throw, and the catch returns the input
                // array.
                return Math.Round(System.Convert.ToDecimal(System.Convert.ToDecimal(value[0]).ToString("F4")), System.Convert.ToInt16(value[1])).ToString();
            }
            catch
            {
                return value;
            }
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Derives from DependencyObject so Multiplier can be set in XAML as a dependency property.
    /// </summary>
    public class ValueMultiplierConverter : DependencyObject, IValueConverter
    {
        /// <summary>
        /// The metadata gives no default, so Multiplier starts at 0.0. Convert then yields 0, and
        /// ConvertBack divides by zero, which gives Infinity or NaN rather than an exception.
        /// </summary>
        public static readonly DependencyProperty MultiplierProperty =
            DependencyProperty.Register("Multiplier", typeof(double), typeof(ValueMultiplierConverter), new PropertyMetadata());

        public double Multiplier
        {
            get => (double)GetValue(MultiplierProperty);
            set => SetValue(MultiplierProperty, value);
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Always returns a boxed double whatever targetType asks for. For example, "4" with
            // Multiplier 2.5 gives 10.0, and ConvertBack of 10 gives 4.
            return (ParseDouble(value) * Multiplier);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ParseDouble(value) / Multiplier;
        }

        /// <summary>
        /// Parses the value's ToString() text in the current culture. Nothing is caught here: a
        /// null value throws NullReferenceException and unparsable text throws ArgumentException,
        /// both reaching the caller.
        /// </summary>
        private static double ParseDouble(object value)
        {
            double d;
            if (!double.TryParse(value.ToString(), out d))
            {
                throw new ArgumentException("Value must be parsable as double.");
            }
            return d;
        }
    }

    /// <summary>
    /// Loads the bound HTML into a DevExpress RichEditDocumentServer and exports its whole range as
    /// plain text. Every call builds a new server. A non-string value makes the cast throw, and
    /// null yields an empty string.
    /// </summary>
    public class HtmlToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = value;
            if (val != null)
            {
                DevExpress.XtraRichEdit.RichEditDocumentServer richEditDocumentServer = new DevExpress.XtraRichEdit.RichEditDocumentServer();
                richEditDocumentServer.HtmlText = (string)val;

                DevExpress.XtraRichEdit.Export.PlainTextDocumentExporterOptions options = new DevExpress.XtraRichEdit.Export.PlainTextDocumentExporterOptions();
                // Specify if the exported text should include numbers used for bulleted and numbered lists.
                options.ExportBulletsAndNumbering = false;

                return richEditDocumentServer.Document.GetText(richEditDocumentServer.Document.Range, options);
            }

            return string.Empty;
        }


        /// <summary>
        /// Runs the same HTML-to-plain-text export as Convert, so a value written back is plain
        /// text and no HTML is rebuilt.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var val = value;
            if (val != null)
            {
                DevExpress.XtraRichEdit.RichEditDocumentServer richEditDocumentServer = new DevExpress.XtraRichEdit.RichEditDocumentServer();
                richEditDocumentServer.HtmlText = (string)val;

                DevExpress.XtraRichEdit.Export.PlainTextDocumentExporterOptions options = new DevExpress.XtraRichEdit.Export.PlainTextDocumentExporterOptions();
                // Specify if the exported text should include numbers used for bulleted and numbered lists.
                options.ExportBulletsAndNumbering = false;

                return richEditDocumentServer.Document.GetText(richEditDocumentServer.Document.Range, options);
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// Maps a 0 to 1 strength score to a hex color string: up to 0.3999 is red, up to 0.7599 is
    /// orange and up to 1 is dark green. For example, 0.5 returns "#FFA500". Negative scores,
    /// scores above 1 and unconvertible values get the transparent string.
    /// </summary>
    public class PasswordStrengthToForegroundConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                decimal passwordStrength = System.Convert.ToDecimal(value);

                // The bands touch only at four decimal places, so a value such as 0.39995 falls
                // between them and returns transparent.
                if (passwordStrength >= 0.0000m && passwordStrength <= 0.3999m)
                {
                    return "#FF0000";
                }
                else if (passwordStrength >= 0.4000m && passwordStrength <= 0.7599m)
                {
                    return "#FFA500";
                }
                else if (passwordStrength >= 0.7600m && passwordStrength <= 1.0000m)
                {
                    return "#006400";
                }

                return "#00000000"; //Transparent
            }
            catch
            {
                return "#00000000";  //Transparent
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Uses the same upper band edges as the foreground converter, but the weak band starts at 0.1.
    /// Scores from 0 up to just under 0.1 therefore show red with empty text. The messages come
    /// from the localized Resources class.
    /// </summary>
    public class PasswordStrengthToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                decimal passwordStrength = System.Convert.ToDecimal(value);

                if (passwordStrength >= 0.1m && passwordStrength <= 0.3999m)
                {
                    return Resources.msgPwdIsWeak;
                }
                else if (passwordStrength >= 0.4000m && passwordStrength <= 0.7599m)
                {
                    return Resources.msgPwdIsFair;
                }
                else if (passwordStrength >= 0.7600m && passwordStrength <= 1.0000m)
                {
                    return Resources.msgPwdIsStrong;
                }

                return string.Empty;
            }
            catch
            {
                return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// As a MarkupExtension it returns itself from ProvideValue, so XAML can use it inline without
    /// a resource entry.
    /// </summary>
    public class SelectedItemsConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value != null)
            {
                // Copies the items into a new List<object>. The cast works for sequences of
                // reference types; a sequence of value types or a non-sequence throws, and nothing
                // here catches it.
                return new List<object>((IEnumerable<object>)value);
            }
            else
            {
                return null;
            }
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var returnValue = new List<string>();

            // The cast leaves null for a null value, so the loop is skipped and an empty list
            // comes back. A value of any other type throws InvalidCastException.
            var list = (List<object>)value;
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Each item must be a string or null; any other item type throws
                    // InvalidCastException, and the result is a List<string>.
                    returnValue.Add((string)item);
                }
            }

            return returnValue;
        }
    }
}

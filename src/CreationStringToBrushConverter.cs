/*
 * Turns a bound string into a brush for WPF bindings. A numeric string is read as a percentage and
 * mapped to a gray shade, and any other string picks a fixed color by category name. ConvertBack
 * does not recover the input.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace JalteTo
{
    /// <summary>
    /// Converts a numeric percentage or a node category string to a brush
    /// </summary>
    [ValueConversion(typeof(string), typeof(Brush))]
    public class CreationStringToBrushConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
			  try
            {
                string s = (string)value;
                System.Int32 i = System.Convert.ToInt32(s);
                // Scales 0–100 onto 0–255 with integer division, e.g. "50" gives 255*50/100 = 127,
                // a mid gray, while "0" is black and "100" is white.
                byte b = (byte)(255 * i / 100);
                return new SolidColorBrush( System.Windows.Media.Color.FromRgb(b,b,b));
            }
            catch
            {
                // Non-numeric text throws above and is swallowed here, so control falls through to
                // the category names below.
                ;
            }
            
            switch ((string)value)
            {
                case "System":
                    return Brushes.FloralWhite;
                case "Decision":
                    return Brushes.FloralWhite;
                case "Result_0":
                    return Brushes.Red;
                case "Result_10":
                    return Brushes.Violet;
                case "Result_33":
                    return Brushes.Yellow;
                case "Result_50":
                    return Brushes.SkyBlue;
                case "Result_100":
                    return Brushes.LightGreen;
                // Any category not listed falls back to white.
                default:
                    return Brushes.White;
            }
        }

        public object ConvertBack(object value, Type targetType,
                                 object parameter, CultureInfo culture)
        {
            return "";
        }
    }
}

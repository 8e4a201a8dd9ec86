/*
 * Maps a bool to Visibility for bindings: Reverse flips which value is shown, Collapse picks
 * Collapsed over Hidden for the hidden case, and ConvertBack gives back the shown bool only for
 * Visible.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Avo
{
    class BoolToVisibleOrHidden : IValueConverter
    {
        public bool Collapse { get; set; }

        public bool Reverse { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            bool val = (bool)value;

            // With Reverse false, true gives Visible; with Reverse true, false gives Visible.
            if (val != Reverse)
            {
                return Visibility.Visible;
            }
            else if (Collapse)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility vis = (Visibility)value;

            if (vis == Visibility.Visible)
            {
                return !Reverse;
            }

            return Reverse;
        }
    }
}

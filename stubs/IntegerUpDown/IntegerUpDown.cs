// Stand-in for the Extended WPF Toolkit's IntegerUpDown, which no reachable registry serves.
// Only what EditAnime.xaml uses: a text box whose typed number sets an int? Value, and a
// ValueChanged routed event raised with the old and new value whenever Value changes.
using System.Windows;
using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    public class IntegerUpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(int?), typeof(IntegerUpDown), new FrameworkPropertyMetadata(null, OnValueChanged));

        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            "ValueChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<object>), typeof(IntegerUpDown));

        public int? Value
        {
            get { return (int?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add { AddHandler(ValueChangedEvent, value); }
            remove { RemoveHandler(ValueChangedEvent, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IntegerUpDown box = (IntegerUpDown)d;
            // The text is left alone while it already reads as the new value, so typing is not
            // disturbed.
            int typed;
            if (!(int.TryParse(box.Text, out typed) && typed == (int?)e.NewValue))
            {
                box.Text = e.NewValue == null ? "" : e.NewValue.ToString();
            }
            box.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            int typed;
            if (int.TryParse(Text, out typed))
            {
                // SetCurrentValue keeps a one-way binding on Value in place.
                SetCurrentValue(ValueProperty, typed);
            }
        }
    }
}

/*
 * Window that edits one series: the series is both the ToEdit property and the DataContext, so the
 * XAML bindings read and write it directly. Changing the season in the UI calls NavigateTo on the
 * series.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Series;
using System.ComponentModel;

namespace Avo
{
    /// <summary>
    /// Interaction logic for EditAnime.xaml
    /// </summary>
    public partial class EditAnime : Window, INotifyPropertyChanged
    {
        ISeries _toedit;

        public ISeries ToEdit
        {
            get { return _toedit; }
            set 
            {
                // Interfaces cannot overload ==, so this compares references, and setting the same
                // series again raises no PropertyChanged.
                if (value != _toedit)
                {
                    _toedit = value;
                    NotifyPropertyChanged("ToEdit");
                }
            }
        }

        public EditAnime()
        {
        }

        public EditAnime(ISeries toedit)
        {
            InitializeComponent();
            ToEdit = toedit;
            this.DataContext = ToEdit;
        }

        public void ChangeAnime(ISeries change){
            ToEdit = change;
            this.DataContext = ToEdit;
            InitializeComponent();
        }


        #region NotifyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #endregion

        private void CloseMe(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SeasonChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // A null NewValue is skipped; any other value must be a boxed int, or the cast throws.
            if (e.NewValue != null)
            {
                ToEdit.NavigateTo((int)e.NewValue);
            }
        }
    }
}

#pragma warning disable 1591

namespace Avo {
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 364 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem NewMenu;
        
        #line default
        #line hidden
        
        
        #line 365 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem OpenMenu;
        
        #line default
        #line hidden
        
        
        #line 366 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem SaveMenu;
        
        #line default
        #line hidden
        
        
        #line 373 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem UndoMenu;
        
        #line default
        #line hidden
        
        
        #line 375 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem PreferencesMenu;
        
        #line default
        #line hidden
        
        
        #line 376 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem ResetColumns;
        
        #line default
        #line hidden
        
        
        #line 378 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.MenuItem HelpMenu;
        
        #line default
        #line hidden
        
        
        #line 430 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox TowatchContainer;
        
        #line default
        #line hidden
        
        
        #line 555 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox InProgressContainer;
        
        #line default
        #line hidden
        
        
        #line 678 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ListBox CompletedContainer;
        
        #line default
        #line hidden
        
        
        #line 768 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid SearchContainer;
        
        #line default
        #line hidden
        
        
        #line 776 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox SearchText;
        
        #line default
        #line hidden
        
        
        #line 799 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid NewSeriesContainer;
        
        #line default
        #line hidden
        
        
        #line 806 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox NewSeries;
        
        #line default
        #line hidden
        
        
        #line 807 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox SeriesType;
        
        #line default
        #line hidden
        
        
        #line 865 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Label Status;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Avo;component/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 14 "..\..\MainWindow.xaml"
            ((Avo.MainWindow)(target)).Closing += new System.ComponentModel.CancelEventHandler(this.Prepare);
            
            #line default
            #line hidden
            return;
            case 2:
            
            #line 21 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.OpenMenu_Click);
            
            #line default
            #line hidden
            return;
            case 3:
            
            #line 23 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.SaveMenu_Click);
            
            #line default
            #line hidden
            return;
            case 4:
            
            #line 25 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.NewMenu_Click);
            
            #line default
            #line hidden
            return;
            case 5:
            
            #line 27 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.ShowAdd);
            
            #line default
            #line hidden
            return;
            case 6:
            
            #line 29 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.PreferencesMenu_Click);
            
            #line default
            #line hidden
            return;
            case 7:
            
            #line 31 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.UndoMenu_Click);
            
            #line default
            #line hidden
            return;
            case 8:
            
            #line 33 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.SaveAs_Click);
            
            #line default
            #line hidden
            return;
            case 9:
            
            #line 35 "..\..\MainWindow.xaml"
            ((System.Windows.Input.CommandBinding)(target)).Executed += new System.Windows.Input.ExecutedRoutedEventHandler(this.ShowFind);
            
            #line default
            #line hidden
            return;
            case 10:
            this.NewMenu = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 11:
            this.OpenMenu = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 12:
            this.SaveMenu = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 13:
            
            #line 371 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ShowAdd);
            
            #line default
            #line hidden
            return;
            case 14:
            this.UndoMenu = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 15:
            this.PreferencesMenu = ((System.Windows.Controls.MenuItem)(target));
            return;
            case 16:
            this.ResetColumns = ((System.Windows.Controls.MenuItem)(target));
            
            #line 376 "..\..\MainWindow.xaml"
            this.ResetColumns.Click += new System.Windows.RoutedEventHandler(this.ResetColumns_Click);
            
            #line default
            #line hidden
            return;
            case 17:
            this.HelpMenu = ((System.Windows.Controls.MenuItem)(target));
            
            #line 378 "..\..\MainWindow.xaml"
            this.HelpMenu.Click += new System.Windows.RoutedEventHandler(this.HelpMenu_Click);
            
            #line default
            #line hidden
            return;
            case 18:
            
            #line 402 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MoveFromWatchToProgress);
            
            #line default
            #line hidden
            return;
            case 19:
            
            #line 510 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MoveFromProgressToWatch);
            
            #line default
            #line hidden
            return;
            case 20:
            
            #line 527 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MoveFromProgressToComplete);
            
            #line default
            #line hidden
            return;
            case 21:
            
            #line 647 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.MoveFromCompleteToProgress);
            
            #line default
            #line hidden
            return;
            case 22:
            this.TowatchContainer = ((System.Windows.Controls.ListBox)(target));
            
            #line 433 "..\..\MainWindow.xaml"
            this.TowatchContainer.GotFocus += new System.Windows.RoutedEventHandler(this.TowatchContainer_GotFocus);
            
            #line default
            #line hidden
            return;
            case 23:
            
            #line 440 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.EditSeries);
            
            #line default
            #line hidden
            return;
            case 24:
            
            #line 441 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.DeleteSelected);
            
            #line default
            #line hidden
            return;
            case 25:
            this.InProgressContainer = ((System.Windows.Controls.ListBox)(target));
            
            #line 558 "..\..\MainWindow.xaml"
            this.InProgressContainer.GotFocus += new System.Windows.RoutedEventHandler(this.InProgressContainer_GotFocus);
            
            #line default
            #line hidden
            return;
            case 26:
            
            #line 564 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.EditSeries);
            
            #line default
            #line hidden
            return;
            case 27:
            
            #line 565 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.DeleteSelected);
            
            #line default
            #line hidden
            return;
            case 28:
            
            #line 568 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ProgressSeason);
            
            #line default
            #line hidden
            return;
            case 29:
            
            #line 569 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.ProgressEpisode);
            
            #line default
            #line hidden
            return;
            case 30:
            this.CompletedContainer = ((System.Windows.Controls.ListBox)(target));
            
            #line 681 "..\..\MainWindow.xaml"
            this.CompletedContainer.GotFocus += new System.Windows.RoutedEventHandler(this.CompletedContainer_GotFocus);
            
            #line default
            #line hidden
            return;
            case 31:
            
            #line 687 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.EditSeries);
            
            #line default
            #line hidden
            return;
            case 32:
            
            #line 688 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.MenuItem)(target)).Click += new System.Windows.RoutedEventHandler(this.DeleteSelected);
            
            #line default
            #line hidden
            return;
            case 33:
            this.SearchContainer = ((System.Windows.Controls.Grid)(target));
            return;
            case 34:
            this.SearchText = ((System.Windows.Controls.TextBox)(target));
            
            #line 779 "..\..\MainWindow.xaml"
            this.SearchText.KeyUp += new System.Windows.Input.KeyEventHandler(this.InstantSearch);
            
            #line default
            #line hidden
            
            #line 780 "..\..\MainWindow.xaml"
            this.SearchText.LostFocus += new System.Windows.RoutedEventHandler(this.SearchText_LostFocus);
            
            #line default
            #line hidden
            return;
            case 35:
            
            #line 791 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Filter);
            
            #line default
            #line hidden
            return;
            case 36:
            this.NewSeriesContainer = ((System.Windows.Controls.Grid)(target));
            return;
            case 37:
            this.NewSeries = ((System.Windows.Controls.TextBox)(target));
            
            #line 809 "..\..\MainWindow.xaml"
            this.NewSeries.KeyDown += new System.Windows.Input.KeyEventHandler(this.NewSeries_KeyDown);
            
            #line default
            #line hidden
            return;
            case 38:
            this.SeriesType = ((System.Windows.Controls.ComboBox)(target));
            
            #line 820 "..\..\MainWindow.xaml"
            this.SeriesType.KeyDown += new System.Windows.Input.KeyEventHandler(this.NewSeries_KeyDown);
            
            #line default
            #line hidden
            return;
            case 39:
            
            #line 857 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.AddSeries);
            
            #line default
            #line hidden
            return;
            case 40:
            this.Status = ((System.Windows.Controls.Label)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591

/*
 * Hosts the main window of a tracker that keeps series in three lists (to watch, in progress,
 * completed) and moves them between those lists. A CollectionHelper, set as the DataContext, holds
 * the lists; an ArchiveManager reads and writes files and reports progress through events that the
 * handlers here hand to the UI thread with Dispatcher.Invoke. Menu commands, move buttons and
 * context menus act on ContainerWithFocus, the list box that last gained focus. Changes set
 * NeedToSave, which ContinueAfterPrompt checks before opening a file, starting a new collection or
 * closing the window, and each move is pushed onto UndoQueue so UndoMenu_Click can reverse it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

using Series;
using Series.IO;


namespace Avo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, IDisposable
    {
        /// <summary>
        /// Dirty flag, set by changes to the lists and cleared by a save through an open archive or
        /// by starting a new collection; ContinueAfterPrompt reads it to decide whether to ask
        /// before the current lists are discarded.
        /// </summary>
        private bool NeedToSave;
        private CollectionHelper Helper;
        private Series.IO.ArchiveManager Archive;
        /// <summary>
        /// Each entry pairs the category the series were moved from with the series that were
        /// moved, so undo can send them back there; the stack is rebuilt empty, keeping its
        /// MaxItems, when another collection is opened or created.
        /// </summary>
        private SpecialStack<KeyValuePair<Category, List<ISeries>>> UndoQueue;

	    /// <summary>
	    /// Alias for the shared application settings object; the Preferences window edits this same
	    /// object, and changes made here are persisted when Prepare calls Config.Save as the window
	    /// closes.
	    /// </summary>
	    private Avo.Properties.Settings Config = Avo.Properties.Settings.Default;

        /// <summary>
        /// Set only by the GotFocus handlers and null until a list has gained focus; every
        /// selection-based action below returns without effect while it is null.
        /// </summary>
        private ListBox ContainerWithFocus;

        public MainWindow()
        {
            Loaded += MainWindow_Loaded;

            Helper = new CollectionHelper();
            // The DataContext is assigned before InitializeComponent, so XAML bindings resolve
            // against the helper from the start.
            DataContext = Helper;
            
            // Undo history holds up to 100 entries; later resets reuse this capacity through
            // MaxItems.
            UndoQueue = new SpecialStack<KeyValuePair<Category, List<ISeries>>>(100);

            Archive = new ArchiveManager("", false, false);

            // The archive handlers are attached before any file is opened, so progress and error
            // reports from the first load reach the window.
            Archive.FileError += new IOError(Archive_FileError);
            Archive.LoadChanged += new LoadProgressChanged(Archive_LoadChanged);
            Archive.SaveChanged += new SaveProgressChanged(Archive_SaveChanged);
            Archive.SaveCompleted += new SaveComplete(Archive_SaveCompleted);
            Archive.LoadCompleted += new LoadComplete(Archive_LoadCompleted);

            InitializeComponent();

            NeedToSave = false;
        }

        #region Event Handlers
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A file passed in through the application properties takes precedence; auto load
            // opens Config.DefaultFile only when no such file was given.
            if (Application.Current.Properties["FileToOpen"] != null)
            {
                open((string)Application.Current.Properties["FileToOpen"]);
            }
            else if (Config.AutoLoad)
            {
                if (string.IsNullOrWhiteSpace(Config.DefaultFile))
                {
                    MessageBox.Show("You have auto load enabled but no file selected Auto load will be automatically disabled.", "Auto Load Error", MessageBoxButton.OK);
                    // Turning auto load off only changes the settings object in memory; it is
                    // written to disk when the window closes and Prepare calls Config.Save.
                    Config.AutoLoad = false;
                    return;
                }
                open(Config.DefaultFile);
            }
        }

        /// <summary>
        /// Converts back to the main thread and updates the Status bar to indicate
        /// the Load is completed
        /// </summary>
        /// <param name="sender"></param>
        private void Archive_LoadCompleted(object sender)
        {
            Dispatcher.Invoke(new Action(() =>  Status.Content = "Load completed"));
        }

        /// <summary>
        /// Converts back to the main thread and updates the Status bar to indicate
        /// the Save is completed
        /// </summary>
        /// <param name="sender"></param>
        private void Archive_SaveCompleted(object sender)
        {
            Dispatcher.Invoke(new Action(() => Status.Content = "Save completed"));
        }

        private void Archive_SaveChanged(object sender, SaveProgressArgs e)
        {
            // The archive may raise progress on another thread; Invoke blocks that thread until
            // processSave has run on the UI thread, where Status can be touched.
            Dispatcher.Invoke(new Action<SaveProgressArgs>(processSave), e);
        }
        private void processSave(SaveProgressArgs e)
        {
            if (e.Legacy)
            {
                Status.Content = "Save of legacy file complete";
            }
            else
            {
                Status.Content = "Saved " + e.Total + " collections.";
            }
        }

        private void Archive_LoadChanged(object sender, LoadProgressArgs e)
        {
            this.Dispatcher.Invoke(new Action<LoadProgressArgs>(processLoad), e);
        }

        public void processLoad(LoadProgressArgs e)
        {
            // Legacy progress carries a single series in Singleton, added on its own, while other
            // progress carries a whole collection added in one call; in both cases the status line
            // reports what was just loaded.
            if (e.Legacy)
            {
                Helper.SmartAdd(e.Singleton);
                Status.Content = "Loaded: " + e.Singleton.Name + " added " + e.Total + " items.";
            }
            else
            {
                Helper.SmartAdd(e.Collection.AsEnumerable());
                Status.Content = "Loaded collection of size: " + e.Collection.Count;
            }
        }

        private void Archive_FileError(object sender, string message)
        {
            Dispatcher.Invoke(new Action(() => Status.Content = "IO ERROR: " + message));
        }

        /// <summary>
        /// Closing handler: setting e.Cancel keeps the window open when the user cancels the
        /// prompt, or chooses to save and the save leaves NeedToSave set, for example by dismissing
        /// the Save As dialog.
        /// </summary>
        private void Prepare(object sender, CancelEventArgs e)
        {
            if (!ContinueAfterPrompt())
            {
                e.Cancel = true;
                return;
            }
            Config.Save();
        }
        #endregion

        #region File Movement

        private void open(string filename)
        {
            // The lists and undo history are cleared before reading, so no undo entry can refer to
            // series from the previous file.
            Helper.ClearCollections();
            UndoQueue = new SpecialStack<KeyValuePair<Category, List<ISeries>>>(UndoQueue.MaxItems);
            UndoMenu.IsEnabled = false;
            Archive.ChangeArchive(filename);
            // A file that can't be opened is reported through FileError and not read.
            if (Archive.OpenArchive())
            {
                Archive.ReadArchive();
            }
            // The title changes to the new file name even when OpenArchive fails.
            Title = "Avo - \"" + Path.GetFileNameWithoutExtension(filename) + "\"";
        }

        private void PreferencesMenu_Click(object sender, RoutedEventArgs e)
        {
            Preferences x = new Preferences();
            x.ShowDialog();
            e.Handled = true;
        }

        private void OpenMenu_Click(object sender, RoutedEventArgs e)
        {
            if (!ContinueAfterPrompt())
            {
                return;
            }
            Microsoft.Win32.OpenFileDialog x = new Microsoft.Win32.OpenFileDialog();
            x.Filter = "Avo Files|*.avo;*.avdat|All Files|*.*";
            x.Title = "Select a collection to open";
            // ShowDialog returns a nullable bool; GetValueOrDefault treats a null result like a
            // cancelled dialog.
            if (x.ShowDialog().GetValueOrDefault())
            {
                open(x.FileName);
            }
            e.Handled = true;
        }
        private void SaveMenu_Click(object sender, RoutedEventArgs e)
        {
            Save();
            e.Handled = true;
        }
        private void NewMenu_Click(object sender, RoutedEventArgs e)
        {
            if (!ContinueAfterPrompt())
            {
                return;
            }
            // Same reset as open, but the archive is closed instead of read, and the empty
            // collection starts with nothing to save.
            Helper.ClearCollections();
            UndoQueue = new SpecialStack<KeyValuePair<Category, List<ISeries>>>(UndoQueue.MaxItems);
            UndoMenu.IsEnabled = false;
            Archive.Close();
            NeedToSave = false;
        }
        private void HelpMenu_Click(object sender, RoutedEventArgs e)
        {
            AboutBox x = new AboutBox(this);
            x.ShowDialog();
        }

        private void ResetColumns_Click(object sender, RoutedEventArgs e)
        {
            // Three equal star widths give each of the three columns a third of the available
            // width.
            Config.WidthWatch = new GridLength(1, GridUnitType.Star);
            Config.WidthProgress = new GridLength(1, GridUnitType.Star);
            Config.WidthComplete = new GridLength(1, GridUnitType.Star);
        }

        private void SaveAs_Click(object sender, RoutedEventArgs e)
        {
            SaveAs(null, null);
        }

        private void ShowAdd(object sender, RoutedEventArgs e)
        {
            ShowAdd();
            NewSeries.Focus();
        }
        private void ShowAdd()
        {
            // Storyboards are looked up in the window resources by key; a missing key gives null
            // and Begin then throws.
            Storyboard s = (Storyboard)Resources["ShowAdd"];
            s.Begin();
        }

        private void HideAdd()
        {
            Storyboard s = (Storyboard)Resources["HideAdd"];
            s.Begin();
            // Keyboard focus returns to the window so the hidden add bar no longer holds it.
            Focus();
        }

        private void HideFind(object sender, RoutedEventArgs e)
        {
            HideFind();
        }

        private void HideFind()
        {
            ((Storyboard)Resources["HideFind"]).Begin();
            Focus();
        }

        private void ShowFind(object sender, RoutedEventArgs e)
        {
            ShowFind();
        }

        private void ShowFind()
        {
            ((Storyboard)Resources["ShowFind"]).Begin();
            SearchText.Focus();
        }

        /// <summary>
        /// Returns true when the current lists may be discarded. Nothing unsaved, or a No answer,
        /// gives true without saving; Cancel gives false; Yes saves and returns true only if the
        /// save cleared NeedToSave.
        /// </summary>
        private bool ContinueAfterPrompt()
        {
            if (NeedToSave)
            {
                MessageBoxResult m = PromptToSave();

                if (m == MessageBoxResult.Cancel)
                {
                    return false;
                }
                else if (m == MessageBoxResult.Yes)
                {
                    Save();
                    return !NeedToSave;
                }
            }
            return true;
        }

        private MessageBoxResult PromptToSave()
        {
            return MessageBox.Show("Do you want to save before continuing?", "Are you sure?", MessageBoxButton.YesNoCancel);
        }

        private void Save()
        {
            // With an open archive the lists are written at once, passing Config.AutoUpgrade
            // through; otherwise SaveAs asks for a file, opens it and re-enters Save.
            if (Archive.IsOpen)
            {
                Archive.SaveArchive(Helper.EnumerateCollections(), Config.AutoUpgrade);
                NeedToSave = false;
            }
            else
            {
                SaveAs(null, null);
            }
        }

        private void SaveAs(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog x = new Microsoft.Win32.SaveFileDialog();
            // The .avo filter comes first and legacy .avdat second; AddExtension appends the
            // chosen extension when the typed name has none.
            x.Filter = "AVO|*.avo|Legacy File|*.avdat";
            x.AddExtension = true;
            x.DefaultExt = "*.avo";
            if (x.ShowDialog().GetValueOrDefault())
            {
                Archive.ChangeArchive(x.FileName);
                // If the chosen file cannot be opened, nothing is written and NeedToSave stays as
                // it was.
                if (Archive.OpenArchive())
                {
                    Save();
                }
            }
        }

        #endregion

        #region Series Manipulation
        private void EditSeries(ListBox container)
        {
            // The selection is copied first because clearing it on the next line would empty
            // SelectedItems.
            List<ISeries> series = new List<ISeries>(container.SelectedItems.OfType<ISeries>());
            container.SelectedItem = null;
            if (series.Count == 0)
            {
                return;
            }

            EditAnime editpop;

            string message = "Do you want to edit the next selected Series?";
            string caption = "Continue or Quit";
            MessageBoxResult m;
            int i = 0;
            // With three series selected, the first dialog opens and the user is asked; Yes opens
            // the second and No ends the loop, and after the third dialog the loop breaks without
            // asking. Afterwards all three are selected again, whether or not each one was edited.
            do
            {
                editpop = new EditAnime(series[i++]);
                editpop.ShowDialog();
                if (i == series.Count)
                {
                    break;
                }
                m = MessageBox.Show(message, caption, MessageBoxButton.YesNo);
            } while (m != MessageBoxResult.No);
            foreach (ISeries s in series)
            {
                container.SelectedItems.Add(s);
            }
        }

        private void EditSeries(object sender, RoutedEventArgs e)
        {
            if (ContainerWithFocus == null)
            {
                return;
            }
            EditSeries(ContainerWithFocus);
            // NeedToSave is set whenever a container has focus, even if nothing was selected or
            // changed.
            NeedToSave = true;
        }

        #region Add/Remove

        private void UndoMenu_Click(object sender, RoutedEventArgs e)
        {
            if (UndoQueue.Count == 0)
            {
                return;
            }
            // The latest move is reversed by sending its series back to the recorded origin
            // category; the undo itself is not pushed, so it cannot be redone.
            var u = UndoQueue.Pop();
            Helper.SmartMove(u.Value, u.Key);
            NeedToSave = true;
            if (UndoQueue.Count == 0)
            {
                UndoMenu.IsEnabled = false;
            }
        }

        private void MoveFromWatchToProgress(object sender, RoutedEventArgs e)
        { 
            MoveFromXToY(Category.ToWatch, Category.InProgress);
        }

        private void MoveFromProgressToComplete(object sender, RoutedEventArgs e)
        {
            MoveFromXToY(Category.InProgress, Category.Completed);
        }

        private void MoveFromProgressToWatch(object sender, RoutedEventArgs e)
        {
            MoveFromXToY(Category.InProgress, Category.ToWatch);
        }

        private void MoveFromCompleteToProgress(object sender, RoutedEventArgs e)
        {
            MoveFromXToY(Category.Completed, Category.InProgress);
        }

        /// <summary>
        /// Adds the origin category and the selected series to the Undo stack
        /// before they are moved.
        /// 
        /// Moves the selected series to the destination list, then focuses on
        /// the destination and sets its selected items
        /// </summary>
        /// <param name="origin">the start category</param>
        /// <param name="dest">the destination category</param>
        private void MoveFromXToY(Category origin, Category dest)
        {
            if (ContainerWithFocus == null)
            {
                return;
            }
            // The series come from the focused list, not from the origin category's list; origin
            // is only recorded for undo. Copying them to a list keeps the set fixed while
            // SmartMove changes the collections.
            List<ISeries> movable = ContainerWithFocus.SelectedItems.OfType<ISeries>().ToList();
            UndoQueue.Push(new KeyValuePair<Category, List<ISeries>>(origin, movable));
            UndoMenu.IsEnabled = true;
            Helper.SmartMove(movable, dest);
            NeedToSave = true;
            ListBox destination = GetListBox(dest);
            if (destination != null)
            {
                // Focusing first runs the destination's GotFocus handler, which clears every
                // selection and makes the destination ContainerWithFocus; adding the moved series
                // afterwards leaves them selected there.
                destination.Focus();
                foreach (ISeries s in movable)
                {
                    destination.SelectedItems.Add(s);
                }
            }
        }

        private ListBox GetListBox(Category c)
        {
            switch (c)
            {
                case Category.Completed:
                    {
                        return CompletedContainer;
                    }
                case Category.InProgress:
                    {
                        return InProgressContainer;
                    }
                case Category.ToWatch:
                    {
                        return TowatchContainer;
                    }
                default:
                    {
                        return null;
                    }
            }
        }

        /// <summary>
        /// Clears the selected items in all containers
        /// and updates our Container with Focus
        /// so that we will know where to where to work in on the next click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TowatchContainer_GotFocus(object sender, RoutedEventArgs e)
        {
            // Setting SelectedItem to null clears the whole multi-item selection of a list, not
            // just one item.
            CompletedContainer.SelectedItem = null;
            TowatchContainer.SelectedItem = null;
            InProgressContainer.SelectedItem = null;
            ContainerWithFocus = TowatchContainer;
        }

        /// <summary>
        /// Clears the selected items in all containers
        /// and updates our Container with Focus
        /// so that we will know where to where to work in on the next click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InProgressContainer_GotFocus(object sender, RoutedEventArgs e)
        {
            CompletedContainer.SelectedItem = null;
            TowatchContainer.SelectedItem = null;
            InProgressContainer.SelectedItem = null;
            ContainerWithFocus = InProgressContainer;
        }

        /// <summary>
        /// Clears the selected items in all containers
        /// and updates our Container with Focus
        /// so that we will know where to where to work in on the next click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletedContainer_GotFocus(object sender, RoutedEventArgs e)
        {
            CompletedContainer.SelectedItem = null;
            TowatchContainer.SelectedItem = null;
            InProgressContainer.SelectedItem = null;
            ContainerWithFocus = CompletedContainer;
        }

        private void AddSeries(object sender, RoutedEventArgs e)
        {
            // The combo box items must be in the same order as the numeric values of Category,
            // since the selected index is cast directly.
            Category c = (Category)SeriesType.SelectedIndex;
            string name = NewSeries.Text;

            ISeries newseries = new ISeries(name, c);
            // SmartAdd returns false for a series already present; the typed text is then kept and
            // Find reports the category that holds it.
            if (Helper.SmartAdd(newseries))
            {
                NewSeries.Text = "";
                NeedToSave = true;
            }
            else
            {
                MessageBox.Show("The series was already added it was found in the category: " + Helper.Find(newseries).Value.SpacedEnum(), "Already exists");
            }
        }

        /// <summary>
        /// If escape is pressed it will either clear the new series field or if the field is already clear
        /// it will collaspe the add bar. If enter is pressed the series is added.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewSeries_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Escape and Enter are ignored; this handler also serves the
            // SeriesType combo box, so Enter there adds the series too.
            switch (e.Key)
            {
                case Key.Escape:
                    {
                        if (!string.IsNullOrEmpty(NewSeries.Text))
                        {
                            NewSeries.Text = "";
                        }
                        else
                        {
                            HideAdd();
                        }
                        return;
                    }
                case Key.Enter:
                    {
                        AddSeries(null, null);
                        return;
                    }
            }
        }

        private void DeleteSelected(object sender, RoutedEventArgs e)
        {
            // A SelectedIndex of -1 means nothing is selected; the selection is copied to a list
            // before SmartDelete changes the collections the list box shows.
            if (ContainerWithFocus != null && ContainerWithFocus.SelectedIndex != -1)
            {
                Helper.SmartDelete(ContainerWithFocus.SelectedItems.OfType<ISeries>().ToList());
                NeedToSave = true;
            }
        }

        private void ProgressSeason(object sender, RoutedEventArgs e)
        {
            if (ContainerWithFocus == null)
            {
                return;
            }
            foreach (ISeries s in ContainerWithFocus.SelectedItems.OfType<ISeries>())
            {
                // Each selected series goes to the next season and restarts at episode one, with
                // the episode set on CurrentSeason as read after NavigateTo; a series on season 2
                // moves to season 3, episode 1.
                s.NavigateTo(s.CurrentSeason.SeasonNumber + 1);
                s.CurrentSeason.CurrentEpisode = 1;
            }
            NeedToSave = true;
        }

        private void ProgressEpisode(object sender, RoutedEventArgs e)
        {
            if (ContainerWithFocus == null)
            {
                return;
            }
            foreach (ISeries s in ContainerWithFocus.SelectedItems.OfType<ISeries>())
            {
                // Adds one to the current episode of each selected series, so episode 4 becomes 5;
                // no upper limit is checked here.
                s.CurrentSeason.CurrentEpisode += 1;
            }
            NeedToSave = true;
        }
        #endregion

        #endregion

        #region Filter and Search
        private void Filter(object sender, RoutedEventArgs e)
        {
            // The button filters with the current text whether or not InstantSearch is enabled.
            Helper.FilterCollection(SearchText.Text);
        }

        private void InstantSearch(object sender, KeyEventArgs e)
        {
            // Runs on KeyUp. Escape on a blank box hides the search bar; with text present it only
            // clears the text, and in both cases returns before any filtering.
            if (e.Key == Key.Escape)
            {
                if (string.IsNullOrWhiteSpace(SearchText.Text))
                {
                    HideFind();
                }
                else
                {
                    SearchText.Text = "";
                }
                return;
            }

            // With InstantSearch on, every other key release refilters using the full current
            // text.
            if (Config.InstantSearch)
            {
                Helper.FilterCollection(SearchText.Text);
            }
                
        }

        private void SearchText_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the search box hides the bar, and HideFind then gives focus back to the
            // window.
            HideFind();
        }
        #endregion

        public void Dispose()
        {
            // Only the archive is closed; the lists and settings are left untouched.
            Archive.Close();
        }
    }
}

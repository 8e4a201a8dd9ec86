/*
 * Supplies the application's keyboard commands as static RoutedCommand properties. Each getter
 * creates its command on first access through CreateCommand, which attaches one key gesture. Every
 * later access returns that same instance, so the command bindings and the gestures refer to one
 * object per command.
 */
using System.Windows.Input;

namespace Avo
{
    class KeyBindings
    {
        /// <summary>
        /// These backing fields stay null until the matching property is first read.
        /// </summary>
        private static RoutedCommand _newseries;
        private static RoutedCommand _new;
        private static RoutedCommand _saveas;
        private static RoutedCommand _preferences;
        private static RoutedCommand _undo;
        private static RoutedCommand _nextEpisode;
        private static RoutedCommand _nextSeason;

        public static RoutedCommand NewSeries
        {
            get
            {
                if (_newseries == null)
                {
                    // Ctrl+Shift+N; the Shift modifier keeps it apart from New on Ctrl+N.
                    CreateCommand(new KeyGesture(Key.N, ModifierKeys.Control | ModifierKeys.Shift), out _newseries);
                }

                return _newseries;
            }
        }
        public static RoutedCommand NextEpisode
        {
            get
            {
                if (_nextEpisode == null)
                {
                    CreateCommand(new KeyGesture(Key.X, ModifierKeys.Control | ModifierKeys.Shift), out _nextEpisode);
                }

                return _nextEpisode;
            }
        }
        public static RoutedCommand NextSeason
        {
            get
            {
                if (_nextSeason == null)
                {
                    // Ctrl+Shift+Z, which differs from Undo on Ctrl+Z only by Shift.
                    CreateCommand(new KeyGesture(Key.Z, ModifierKeys.Control | ModifierKeys.Shift), out _nextSeason);
                }

                return _nextSeason;
            }
        }
        public static RoutedCommand SaveAs
        {
            get
            {
                if (_saveas == null)
                {
                    CreateCommand(new KeyGesture(Key.S, ModifierKeys.Alt | ModifierKeys.Shift), out _saveas);
                }

                return _saveas;
            }
        }
        public static RoutedCommand New
        {
            get
            {
                if (_new == null)
                {
                    CreateCommand(new KeyGesture(Key.N, ModifierKeys.Control), out _new);
                }

                return _new;
            }
        }
        public static RoutedCommand Undo
        {
            get
            {
                if (_undo == null)
                {
                    CreateCommand(new KeyGesture(Key.Z, ModifierKeys.Control), out _undo);
                }

                return _undo;
            }
        }
        public static RoutedCommand Preferences
        {
            get
            {
                if (_preferences == null)
                {
                    // Ctrl+Alt+P, the only gesture here that combines Control and Alt.
                    CreateCommand(new KeyGesture(Key.P, ModifierKeys.Alt | ModifierKeys.Control), out _preferences);
                }

                return _preferences;
            }
        }

        private static void CreateCommand(KeyGesture gesture, out RoutedCommand command)
        {
            // A RoutedCommand does no work itself: pressing the gesture raises it from the focused
            // element, and it runs only where a CommandBinding for this instance handles it.
            command = new RoutedCommand();
            command.InputGestures.Add(gesture);
        }
    }
}

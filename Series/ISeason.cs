/*
 * One season of a series, with its episode count, current episode, number and an optional name,
 * and PropertyChanged raised for each change. Length and CurrentEpisode adjust each other so that
 * CurrentEpisode never exceeds Length: raising the episode grows the length, and shrinking the
 * length pulls the episode down. Equality and hashing use only the season number, which ISeries
 * relies on to place and find seasons in its sorted linked list.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace Series
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "Season", Namespace = "ISeries")]
    public class ISeason : INotifyPropertyChanged
    {
        private string _seasonname;//String name of the season, might differ from season number
        private int _length;//How many episodes in this season
        private int _currentepisode;//This season's progress
        private int _seasonnumber;//Season number

        /// <summary>
        /// For season 2 at episode 5 this gives "S:2E:5".
        /// </summary>
        public string SeasonInfo { get { return ToString("S:{S}E:{E}"); } }

        #region Properties
        [System.Runtime.Serialization.DataMember]
        public int Length
        {
            get
            {
                return _length;
            }
            set
            {
                if (value != _length)
                {
                    _length = value;
                    // For example, cutting Length from 12 to 10 while at episode 11 sets the
                    // episode to 10; that setter then finds 10 not below 10, so the two setters do
                    // not loop.
                    if (_length < CurrentEpisode)
                        CurrentEpisode = _length;
                    NotifyPropertyChanged("Length");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public string SeasonName
        {
            get
            {
                // A null or empty name reads as "Season N", and because serialization goes through
                // this getter, that default text is what gets stored.
                if (String.IsNullOrEmpty(_seasonname))
                    return String.Format("Season {0}",SeasonNumber);
                else
                    return _seasonname;
            }
            set
            {
                if (value != _seasonname)
                {
                    _seasonname = value;
                    NotifyPropertyChanged("SeasonName");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int CurrentEpisode
        {
            get
            {
                return _currentepisode;
            }
            set
            {
                if (value != _currentepisode)
                {
                    _currentepisode = value;
                    // For example, setting episode 13 on a 10-episode season raises Length to 13;
                    // the Length setter then sees nothing to clamp.
                    if (Length < _currentepisode)
                        Length = _currentepisode;
                    NotifyPropertyChanged("CurrentEpisode");
                    NotifyPropertyChanged("SeasonInfo");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public int SeasonNumber
        {
            get
            {
                return _seasonnumber;
            }
            // Only the constructor and deserialization can set the number, since Equals and
            // GetHashCode depend on it.
            private set
            {
                if (value != _seasonnumber)
                {
                    _seasonnumber = value;
                    NotifyPropertyChanged("SeasonNumber");
                }
            }
        }
        #endregion
        public override bool Equals(object obj)
        {
            // The types must match exactly, and two seasons with the same number but different
            // names or progress count as equal.
            if (obj == null || !obj.GetType().Equals(this.GetType()))
                return false;
            else
            {
                ISeason iSeason = (ISeason)obj;
                return iSeason.SeasonNumber == this.SeasonNumber;
            }
        }
        public override int GetHashCode()
        {
            return this.SeasonNumber;
        }

        public override string ToString()
        {
            return SeasonName;
        }


        public ISeason(int position) : this(position, 0, "") { }

        /// <summary>
        /// Seasons start at episode 0, so setting Length here never needs to clamp anything.
        /// </summary>
        public ISeason(int position, int length, string name)
        {
            SeasonNumber = position;
            Length = length;
            SeasonName = name;
        }
        //INotifyPropertyChanged support
        public event PropertyChangedEventHandler PropertyChanged;
        //Changed Property Helper Function
        private void NotifyPropertyChanged(String property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        /// <summary>
        /// {E} is replaced by the current episode and {S} by the season number before String.Format
        /// runs, so any other literal braces in format must be doubled; "S{S}E{E}" gives "S2E5" for
        /// season 2, episode 5.
        /// </summary>
        public string ToString(string format)
        {
            String pattern = format.Replace("{E}", "{0}");
            pattern = pattern.Replace("{S}", "{1}");
            return String.Format(pattern, this.CurrentEpisode, this.SeasonNumber);
        }
    }
}

/*
 * A tracked series: its name, category and rating, plus a linked list of seasons kept in ascending
 * order of season number, with CurrentSeason pointing at one of them. NavigateTo moves between
 * seasons and creates any missing one in its sorted place, and the constructor starts every series
 * at season 1. Setters raise PropertyChanged only when the value really changes. Two series are
 * equal when their names match ignoring case, and TryParse reads the same three-field line that
 * the legacy writer produces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;


namespace Series
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "Series", Namespace = "ISeries")]
    public class ISeries : INotifyPropertyChanged
    {
        //Built-in Data members
        [System.Runtime.Serialization.DataMember]
        public LinkedList<ISeason> Seasons;

        #region Properties
        private double _rating;
        [System.Runtime.Serialization.DataMember]
        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        private string _name;

        [System.Runtime.Serialization.DataMember]
        public Category Destination
        {
            get { return _cat; }
            set
            {
                if (value != _cat)
                {
                    _cat = value;
                    NotifyPropertyChanged("Destination");
                }
            }
        }
        private Category _cat;

        [System.Runtime.Serialization.DataMember]
        public double Rating
        {
            get { return _rating; }
            set
            {
                if (value != _rating)
                {
                    _rating = value;
                    NotifyPropertyChanged("Rating");
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public ISeason CurrentSeason
        {
            get { return _currentSeason; }
            // Outside this class it is set only through NavigateTo or by deserialization.
            private set { _currentSeason = value; }
        }
        private ISeason _currentSeason;

        #endregion
        /// <summary>
        /// The walk stops at the first season numbered at least the target. With seasons 1, 3 and
        /// 5, NavigateTo(4) stops at 5 and inserts 4 before it, NavigateTo(7) runs off the end and
        /// appends 7, and NavigateTo(3) reuses the existing node, so the list stays sorted and free
        /// of duplicates.
        /// </summary>
        public void NavigateTo(int season)
        {
            LinkedListNode<ISeason> seasonNode = Seasons.First;
            ISeason seasonRef = null;
            while ((seasonNode != null) && (seasonNode.Value.SeasonNumber < season)) { seasonNode = seasonNode.Next; }
            if (seasonNode == null)
            {
                seasonRef = new ISeason(season);
                Seasons.AddLast(seasonRef);
            }
            else
            {
                if (seasonNode.Value.SeasonNumber != season)
                {
                    seasonRef = new ISeason(season);
                    Seasons.AddBefore(seasonNode, seasonRef);
                }
                else
                {
                    seasonRef = seasonNode.Value;
                }
            }  
            CurrentSeason = seasonRef;
            // This is raised even when the same season is chosen again.
            NotifyPropertyChanged("CurrentSeason");
        }

        /// <summary>
        /// The XML holds the current season twice, so after reading, its entry in Seasons is
        /// replaced by the copy read as CurrentSeason, making the two one object again.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void JoinCurrentSeason(System.Runtime.Serialization.StreamingContext context)
        {
            // Find matches through ISeason.Equals, which means by season number, not by reference.
            Seasons.Find(CurrentSeason).Value = CurrentSeason;
        }

        public ISeries(string name, Category cat) : this(name, cat, 0) { }
        public ISeries(string name, Category cat, double rating)
        {
            Name = name;
            Destination    = cat;
            Rating = rating;
            // The list must exist before NavigateTo(1), which walks it and makes season 1 the
            // current one.
            Seasons = new LinkedList<ISeason>();
            NavigateTo(1);
        }

        #region Interface
        //INotifyPropertyChanged support
        public event PropertyChangedEventHandler PropertyChanged;
        //Changed Property Helper Function
        private void NotifyPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (obj == null || base.GetType() != obj.GetType())
                return false;
            else
            {
                ISeries iSeries = (ISeries)obj;
                // The comparison ignores case using the current culture, so "Foo" equals "foo".
                return (String.Compare(Name, iSeries.Name, true) == 0);
            }
        }

        public override int GetHashCode()
        {
            // Hashed ignoring case, as Equals compares.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(Name);
        }

        /// <summary>
        /// Requires exactly three ';'-separated fields. The category is matched ignoring case, and
        /// the rating may have decimals, written with a dot. On failure, anime is null.
        /// </summary>
        public static bool TryParse(string line, out ISeries anime)
        {
            anime = null;
            string[] split = line.Split(';');
            if (split.Length == 3)
            {
                Category cat;
                double rating;
                // Unlike ReadLegacy, which matches the category's exact case, "Foo;completed;7.5"
                // is accepted here as Completed with a rating of 7.5.
                if (Enum.TryParse<Category>(split[1], true, out cat) && Double.TryParse(split[2], NumberStyles.Float, CultureInfo.InvariantCulture, out rating))
                {
                    anime = new ISeries(split[0], cat, rating);
                    return true;
                }
                return false;
            }
            else
                return false;
        }

    }
}

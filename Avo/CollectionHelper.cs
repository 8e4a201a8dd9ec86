/*
 * Keeps series sorted into four observable lists, one per category, and sends adds, moves and
 * deletes to the list named by each series' Destination. The constructor gives the shared default
 * view of each list one sort order and, for all but Lost, the name filter that FilterCollection
 * sets and refreshes. SmartAdd rejects series already in any list, while SmartMove and SmartDelete
 * try the Destination list first and fall back to searching all four.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using Series;

namespace Avo
{
    public class CollectionHelper
    {
        /// <summary>
        /// Null shows every series; it is set only through FilterCollection.
        /// </summary>
        private string Filter;

        //Quick mapping used by SmartAdd, SmartMove and SmartDelete
        Dictionary<Category, ObservableCollection<ISeries>> ShortMapping;

        public ObservableCollection<ISeries> ToBeWatched { get; set; }

        public ObservableCollection<ISeries> InProgress { get; set; }

        public ObservableCollection<ISeries> Completed { get; set; }

        public ObservableCollection<ISeries> Lost { get; set; }

        public CollectionHelper() : this(new SortDescription("Name", ListSortDirection.Ascending)) { }

        public CollectionHelper(SortDescription sortby)
        {
            ToBeWatched = new ObservableCollection<ISeries>();
            InProgress = new ObservableCollection<ISeries>();
            Completed = new ObservableCollection<ISeries>();
            Lost = new ObservableCollection<ISeries>();

            // GetDefaultView returns the same view for the same collection, so the filter and sort
            // set here apply to every binding that uses the default view.
            var towatch = GetView(ToBeWatched);
            var inprogress = GetView(InProgress);
            var complete = GetView(Completed);

            towatch.Filter = FilterHelper;
            inprogress.Filter = FilterHelper;
            complete.Filter = FilterHelper;

            ShortMapping = new Dictionary<Category, ObservableCollection<ISeries>>()
            {
                {Category.ToWatch, ToBeWatched},
                {Category.InProgress, InProgress},
                {Category.Completed, Completed},
                {Category.Undefined, Lost}
            };

            //Add sort
            foreach (var toadd in ShortMapping.Values)
            {
                SortDescriptionCollection sort = GetView(toadd).SortDescriptions;

                // The default is Name ascending, and the same description is added to all four
                // views, Lost included.
                sort.Add(sortby);
            }
        }

        public void FilterCollection(string keyword)
        {
            Filter = keyword;

            var towatch = GetView(ToBeWatched);
            var completed = GetView(Completed);
            var inprogress = GetView(InProgress);

            towatch.Refresh();
            completed.Refresh();
            inprogress.Refresh();
        }

        /// <summary>
        /// Case-insensitive substring match on Name: the filter "ter" keeps "Monster". An empty
        /// filter keeps everything, since every string contains the empty string.
        /// </summary>
        private bool FilterHelper(object sender)
        {
            if (Filter == null)
                return true;

            var anime = (ISeries)sender;

            return anime.Name.ToLower().Contains(Filter.ToLower());
        }

        public bool SmartAdd(ISeries series)
        {
            // Duplicates are judged by Equals across all four lists, so a series equal to one in
            // another category is not added and false is returned.
            if (!Find(series).HasValue)
            {
                ShortMapping[series.Destination].Add(series);
                return true;
            }
            
            return false;
        }
        
        public void SmartAdd(IEnumerable<ISeries> toadd)
        {
            foreach (var v in toadd)
            {
                SmartAdd(v);
            }
        }

        public void SmartMove(ISeries tomove, Category desination)
        {
            if (FastFind(tomove))
            {
                // Removal must use the old Destination before it is overwritten; a Destination
                // outside the four mapped categories makes the indexer throw KeyNotFoundException.
                ShortMapping[tomove.Destination].Remove(tomove);
                tomove.Destination = desination;


                //We're managing this manually because the properties
                //might be different
                ShortMapping[desination].Add(tomove);

                return;
            }

            // Fallback for a series whose Destination does not match the list holding it: with
            // Destination InProgress while it sits in Completed, Find returns Completed, so it is
            // removed there and added to the new list. A series in no list is left unchanged.
            var cat = Find(tomove);

            if (cat.HasValue)
            {
                ShortMapping[cat.Value].Remove(tomove);
                tomove.Destination = desination;

                ShortMapping[desination].Add(tomove);
            }
        }

        public void SmartMove(IEnumerable<ISeries> toMove, Category destination)
        {
            foreach (var v in toMove)
            {
                SmartMove(v, destination);
            }
        }

        public void SmartDelete(IEnumerable<ISeries> todel)
        {
            foreach (var v in todel)
            {
                SmartDelete(v);
            }
        }

        public void SmartDelete(Series.ISeries delete)
        {
            if (FastFind(delete))
            {
                ShortMapping[delete.Destination].Remove(delete);
                return;
            }

            // A series found in no list is ignored without error.
            var cate = Find(delete);

            if (cate.HasValue)
            {
                ShortMapping[cate.Value].Remove(delete);
            }
        }

        public void ClearCollections()
        {
            foreach (var v in ShortMapping)
            {
                v.Value.Clear();
            }
        }

        /// <summary>
        /// Checks whether the collection of the series' own category contains it
        /// </summary>
        public bool FastFind(Series.ISeries s)
        {
            return ShortMapping[s.Destination].Contains(s);
        }

        /// <summary>
        /// Searches Completed, ToWatch, InProgress, then Lost and returns the category of the first
        /// list holding an equal series, or null if none does.
        /// </summary>
        public Category? Find(Series.ISeries series)
        {
            foreach (var v in Completed)
                if (v.Equals(series))
                {
                    return Category.Completed;
                }


            foreach (var v in ToBeWatched)
                if (v.Equals(series))
                    return Category.ToWatch;

            foreach (var v in InProgress)
                if (v.Equals(series))
                    return Category.InProgress;

            foreach (var v in Lost)
                if (v.Equals(series))
                    return Category.Undefined;

            return null;
        }

        private ICollectionView GetView(ObservableCollection<ISeries> c)
        {
            return CollectionViewSource.GetDefaultView(c);
        }

        internal IEnumerable<List<ISeries>> EnumerateCollections()
        {
            // Yields a List copy of each collection, so callers can read it while the observable
            // collections change.
            foreach (var col in ShortMapping)
            {
                yield return col.Value.ToList();
            }
        }
    }
}

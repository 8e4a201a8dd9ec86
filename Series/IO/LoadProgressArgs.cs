using System;
using System.Collections.Generic;

namespace Series.IO
{
    /// <summary>Event Parameters for Load and Save operations</summary>
    public class LoadProgressArgs : EventArgs
    {
        /// <summary>
        /// The caller sets this from a progress handler to ask for the operation to stop.
        /// </summary>
        private bool bCancel = false;
        /// <summary>Allows to cancel the operation.</summary>
        public bool Cancel { get { return bCancel; } set { bCancel = value; } }

        private bool bError = false;
        ///<summary>True if the operation failed (check the console first)</summary>
        public bool Error { get { return bError; } internal set { bError = value; } }

        private bool bLegacy = false;
        ///<summary>True for legacy files, .AvDat</summary>
        public bool Legacy { get { return bLegacy; } internal set { bLegacy = value; } }

        /// <summary>
        /// Filled for collection loads; for a single series, Singleton is used instead.
        /// </summary>
        private List<ISeries> collection;
        ///<summary>The list of progress in case of a collection</summary>
        public List<ISeries> Collection { get { return collection; } internal set { collection = value; } }

        private ISeries singleton = null;
        ///<summary>The series in case of a singleton</summary>
        public ISeries Singleton { get { return singleton; } internal set { singleton = value; } }
        ///<summary>Progress (fraction of Total)</summary>
        public double Progress { get { return ((double)Count / Total); } }

        private long count = 0;
        ///<summary>The current item number</summary>
        public long Count { get { return count; } internal set { count = value; } }

        private long total = 0;
        ///<summary>The total item number</summary>
        public long Total { get { return total; } internal set { total = value; } }
    }

    /// <summary>Event Parameters for Load and Save operations</summary>
    public class SaveProgressArgs : EventArgs
    {
        /// <summary>
        /// The caller sets this from a progress handler to ask for the save to stop.
        /// </summary>
        private bool bCancel = false;
        /// <summary>Allows to cancel the operation.</summary>
        public bool Cancel { get { return bCancel; } set { bCancel = value; } }

        private bool bError = false;
        ///<summary>True if the operation failed (check the console first)</summary>
        public bool Error { get { return bError; } internal set { bError = value; } }

        private bool bLegacy = false;
        ///<summary>True for legacy files, .AvDat</summary>
        public bool Legacy { get { return bLegacy; } internal set { bLegacy = value; } }

        ///<summary>Progress (fraction of Total)</summary>
        public double Progress { get { return ((double)Count / Total); } }

        private long count = 0;
        ///<summary>The current item number</summary>
        public long Count { get { return count; } internal set { count = value; } }

        private long total = 0;
        ///<summary>The total item number</summary>
        public long Total { get { return total; } internal set { total = value; } }
    }
}

/*
 * Declares the Category values used for series and the delegate signatures that ArchiveManager
 * uses for its error, progress and completion events.
 */
using System.Runtime.Serialization.Formatters.Binary;
using Series.IO;

namespace Series
{
    #region enumerations
    /// <summary>
    /// Each category carries a fixed number, with Undefined last at 3.
    /// </summary>
    public enum Category  { ToWatch = 0, InProgress = 1, Completed = 2, Undefined = 3 };
    #endregion
}

namespace Series.IO
{
    #region delegates
    public delegate void IOError(object sender, string message);
    public delegate void SaveProgressChanged(object sender, SaveProgressArgs e);
    public delegate void LoadProgressChanged(object sender, LoadProgressArgs e);
    public delegate void LoadComplete(object sender);
    public delegate void SaveComplete(object sender);
    #endregion
}

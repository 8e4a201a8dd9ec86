/*
 * Reads and writes a save file of series collections, either in a legacy format handled by Factory
 * or as a tar archive with one entry per collection. OpenArchive must succeed before reading or
 * saving, because every read and write path uses the single FileStream held in file. Loading and
 * saving walk lazy sequences, so entries are extracted or serialized one at a time. After each
 * entry a progress event is raised with one shared args object, whose Cancel flag a handler can
 * set to stop early. Completion events still fire after a cancel, and open failures are reported
 * through FileError rather than thrown.
 */
using System; 
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Tar;

namespace Series.IO
{
    /// <summary>
    /// Manages the ISeries save archive; namely inputing and outputing it proper.
    /// </summary>
    public class ArchiveManager : IDisposable
    {
        #region fields
        public event LoadProgressChanged LoadChanged;
        public event SaveProgressChanged SaveChanged;
        public event LoadComplete LoadCompleted;
        public event SaveComplete SaveCompleted;
        public event IOError FileError;
        #endregion

        #region LoadEvent
        /// <summary>
        /// Raises SaveChanged only when a handler is attached, since invoking an event with no
        /// subscribers would throw.
        /// </summary>
        private void SaveProgressChanging(SaveProgressArgs e)
        {
            if (SaveChanged != null)
                SaveChanged(this, e);
        }
        private void LoadProgressChanging(LoadProgressArgs e)
        {
            if (LoadChanged != null)
                LoadChanged(this, e);
        }
        #endregion

        #region OnError
        /// <summary>
        /// With no FileError handler attached, the error message is dropped and the caller only
        /// sees a false result or a skipped save.
        /// </summary>
        private void IOErrored(string error)
        {
            if (FileError != null)
                FileError(this, error);
        }
        #endregion

        #region fields
        string Archive;
        bool FolderMode;
        bool Compress;
        /// <summary>
        /// This is the stream shared by every read and write path, and it doubles as the lock
        /// object for tar access. It stays null until OpenArchive succeeds.
        /// </summary>
        FileStream file;
        #endregion

        /// <summary>
        /// This is set true only by a successful OpenArchive, and set false by a failed open or by
        /// Dispose.
        /// </summary>
        public bool IsOpen { get; private set; }

        /// <summary>
        /// Gets if this instance's archive is a legacy one.
        /// </summary>
        bool Legacy { get { return Factory.isLegacy(Archive); } }

        /// <summary>
        /// Creates a new instance with a specified save Archive file.
        /// </summary>
        public ArchiveManager(string filename, bool foldermode = false, bool compress = false)
        {
            // The constructor only stores settings; nothing is opened until OpenArchive is called.
            Archive = filename;
            FolderMode = foldermode;
            Compress = compress;
        }
        
        /// <summary>
        /// Sets the Archive property to a new location, does not load anymore.
        /// </summary>
        public void ChangeArchive(string filename)
        {
            // The path changes before the old stream is closed, and the new file stays unopened
            // until OpenArchive is called again.
            Archive = filename;
            Close();
        }


        /// <summary>
        /// Opens the save Archive file. Returns false if there was an error.
        /// </summary>
        public bool OpenArchive()
        {
            try
            {
                // OpenOrCreate turns a missing file into an empty one, and FileShare.None keeps
                // other openers out while the stream is held. An exception such as a missing
                // directory becomes a FileError event and a false result.
                file = new FileStream(Archive, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                IsOpen = true;
                return true;
            }
            catch (Exception e)
            {
                IOErrored(e.Message);
                IsOpen = false;
                return false;
            }
        }

        /// <summary>
        /// Loads anime collections from an archive.
        /// </summary>
        public void ReadArchive()
        {
            // The format is decided by Factory.isLegacy from the current Archive path.
            if (Legacy)
                ReadLegacyArchive();
            else
                ReadNewArchive();
        }
        void ReadNewArchive()
        {

            LoadProgressArgs e = new LoadProgressArgs();
            e.Cancel = false;
            e.Count = 0;
            e.Legacy = false;
            // Total is fixed at 3 rather than counted from the archive's entries.
            e.Total = 3;

            // Each tar entry is parsed and reported before the next one is extracted, so a cancel
            // stops extraction early.
            foreach (var stream in ExtractBasicArchive())
            {
                // Every event reuses the same args object, so Collection is overwritten on each
                // step; a handler that needs it later must keep its own reference.
                e.Collection = Factory.ReadCollectionStream(stream, true);
                e.Count += 1;
                LoadProgressChanging(e);
                if (e.Cancel)
                    break;
            }
            if (LoadCompleted != null)
                LoadCompleted(this);
        }
        void ReadLegacyArchive()
        {
            LoadProgressArgs e = new LoadProgressArgs();
            e.Legacy = true;
            e.Total = 0;
            e.Count = 0;
            e.Cancel = false;
            // Items come straight from the open stream and are reported one at a time through
            // Singleton, not Collection.
            foreach (var anime in Factory.ReadLegacy(file, false))
            {
                // The legacy format gives no count up front, so Total grows with each item and
                // always equals Count.
                e.Total += 1;
                e.Count += 1;
                e.Singleton = anime;
                LoadProgressChanging(e);
                if (e.Cancel)
                    break;
            }
            if (LoadCompleted != null)
                LoadCompleted(this);
        }

        /// <summary>
        /// Saves anime collections to an archive.
        /// </summary>
        public void SaveArchive(IEnumerable<List<ISeries>> collections, bool upgrade = true)
        {
            // With upgrade on, any path not ending in .avo is renamed and reopened, so list.avdat
            // saves to list.avo. The old file stays on disk, and a failed reopen ends the save
            // after FileError.
            if (upgrade && Path.GetExtension(Archive) != ".avo")
            {
                Archive = Path.ChangeExtension(Archive, "avo");
                Close();
                if (!OpenArchive()) //can't open archive?
                    return;
            }

            // Legacy reads the current Archive, so it reflects any rename just made.
            if (Legacy)
            {
                // All collections are flattened into one sequence, and a single progress event
                // carrying only the Legacy flag is raised after the write.
                Factory.WriteLegacy(file, GetISeries(collections));
                var e = new SaveProgressArgs();
                e.Legacy = true;
                SaveProgressChanging(e);
                if (SaveCompleted != null)
                    SaveCompleted(this);
            }
            else
                WriteToTar(GetStreams(collections));
        }

        /// <summary>
        /// Flattens the lists lazily and in their given order, losing the boundaries between
        /// collections.
        /// </summary>
        private IEnumerable<ISeries> GetISeries(IEnumerable<List<ISeries>> collections)
        {
            foreach (var list in collections)
            {
                foreach (var item in list)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Each list is serialized only when WriteToTar asks for the next stream, so one
        /// collection's buffer is built at a time.
        /// </summary>
        IEnumerable<MemoryStream> GetStreams(IEnumerable<List<ISeries>> collections)
        {
            foreach (var list in collections)
            {
                yield return Factory.WriteList(list);
            }
        }

        
        /// <summary>
        /// The lock is held until enumeration finishes or the enumerator is disposed. Rewinding to
        /// 0 makes each read start at the tar header, however the stream was used before.
        /// </summary>
        private IEnumerable<MemoryStream> ExtractBasicArchive()
        {
            lock (file)
            {
                file.Position = 0;
                //unpack tar
                //file -> memory
                var astream = new TarInputStream(file);
                // This keeps the shared file open when astream is closed.
                astream.IsStreamOwner = false;
                TarEntry entry;
                while ((entry = astream.GetNextEntry()) != null)
                {
                    var stream = new MemoryStream();
                    astream.CopyEntryContents(stream);
                    // The buffer is rewound so the consumer reads the entry from its first byte.
                    stream.Position = 0;
                    yield return stream;
                }
                astream.Close();
            }
        }
        private void WriteToTar(IEnumerable<MemoryStream> towrite)
        {
            lock (file)
            {
                var e = new SaveProgressArgs();
                e.Cancel = false;
                e.Count = 0;
                e.Legacy = false;
                e.Total = 0;

                // pos numbers the entries, so three collections are stored as 0.xml, 1.xml and
                // 2.xml in that order.
                int pos = 0;
                // Writing starts at offset 0, overwriting the previous archive in place.
                file.Position = 0;
                //write to tar
                //memory -> file
                using (TarOutputStream astream = new TarOutputStream(file))
                {
                    // Without this, disposing astream would close file, which SetLength still
                    // needs below.
                    astream.IsStreamOwner = false;
                    foreach (var item in towrite)
                    {
                        using (item)
                        {
                            var length = item.Length;
                            var entry = TarEntry.CreateTarEntry(pos++ + ".xml");
                            // The tar header must state the size before the data, which is why
                            // each collection is fully buffered in a MemoryStream first.
                            entry.Size = length;

                            astream.PutNextEntry(entry);

                            // Data is copied in 32 KB chunks, so a 70,000-byte stream goes out as
                            // 32,768 + 32,768 + 4,464 bytes.
                            var data = new byte[32 * 1024];
                            int count;
                            while ((count = item.Read(data, 0, data.Length)) > 0)
                            {
                                astream.Write(data, 0, count);
                            }
                        }
                        // CloseEntry pads the entry's data out to the tar block boundary.
                        astream.CloseEntry();
                        e.Count += 1;
                        // The sequence length is not known ahead, so Total grows together with
                        // Count.
                        e.Total += 1;
                        SaveProgressChanging(e);
                        if (e.Cancel)
                            break;
                    }
                }
                // Once the using block has written the tar end, truncating at the current position
                // drops leftover bytes from a longer earlier archive.
                file.SetLength(file.Position);
                if (SaveCompleted != null)
                    SaveCompleted(this);
            }
        }
        /// <summary>
        /// Reads a tar file by path instead of the shared stream, pairing each entry name with its
        /// buffered contents. The file stays open until enumeration ends or is disposed.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, MemoryStream>> ExtractYeildReturn(string tarFileName)
        {
            using (var tarFileStream = new FileStream(tarFileName, FileMode.Open, FileAccess.Read))
            {
                var astream = new TarInputStream(tarFileStream);
                TarEntry entry;
                while ((entry = astream.GetNextEntry()) != null)
                {
                    var stream = new MemoryStream();
                    astream.CopyEntryContents(stream);
                    stream.Position = 0;
                    yield return new KeyValuePair<string, MemoryStream>(entry.Name, stream);
                }
            }
        }
        /// <summary>
        /// Entry names come from the keys, and FileMode.Create truncates any existing file, so no
        /// SetLength step is needed.
        /// </summary>
        private static void WriteToTar(string filename, IEnumerable<KeyValuePair<string, MemoryStream>> toWrite)
        {
            using (var tarFileStream = new FileStream(filename, FileMode.Create, FileAccess.Write))
            {
                //write to tar
                using (TarOutputStream astream = new TarOutputStream(tarFileStream))
                {
                    astream.IsStreamOwner = false;
                    foreach (var item in toWrite)
                    {
                        using (var memorystream = item.Value)
                        {
                            var length = memorystream.Length;
                            var entry = TarEntry.CreateTarEntry(item.Key);
                            entry.Size = length;

                            astream.PutNextEntry(entry);

                            var data = new byte[32 * 1024];
                            int count;
                            while ((count = memorystream.Read(data, 0, data.Length)) > 0)
                            {
                                astream.Write(data, 0, count);
                            }
                        }
                        astream.CloseEntry();
                    }
                }
            }
        }


        /// <summary>
        /// Returns a valid file name, modifying the path if necessary.
        /// </summary>
        public static string ValidExtension(string filename, bool legacy = false)
        {
            // new Uri needs an absolute path or URI, so a bare name like save.dat throws
            // UriFormatException.
            Uri uri = new Uri(filename);
            string extension = Path.GetExtension(uri.LocalPath);
            string value = filename;
            if (extension != ".avo" && extension != ".avdat")
            {
                if (legacy)
                    value = Path.ChangeExtension(value, "avdat");
                else
                    value = Path.ChangeExtension(value, "avo");
            }
            return value;
        }

        /// <summary>
        /// Closes the archive stream.
        /// </summary>
        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            // file is never reset to null, so IsOpen is the only sign that the stream is closed.
            if (file != null)
            {
                IsOpen = false;
                file.Close();
            }
            GC.SuppressFinalize(this);
        }
    }
}

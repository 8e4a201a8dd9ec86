/*
 * Exercises ArchiveManager's save and load round trips against real files in a temporary folder
 * owned by each test instance. Load and ReadThenSave wrap the call order ChangeArchive,
 * OpenArchive, ReadArchive and then SaveArchive, and collect what LoadChanged delivers, so each
 * test compares plain lists of ISeries. Lists groups series by Category into the per-category
 * lists that SaveArchive takes. The tests cover the .avo format, the semicolon-separated .avdat
 * lines in their three forms, decimal ratings, extension correction and saving with upgrade.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Series;
using Series.IO;
using Xunit;

namespace Series.Tests
{
    /// <summary>
    /// Drives ArchiveManager as MainWindow does: ChangeArchive, OpenArchive, then ReadArchive or
    /// SaveArchive, with the lists handed on through the load events.
    /// </summary>
    public class ArchiveManagerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("avo").FullName;

        /// <summary>
        /// xUnit calls Dispose after each test, and the recursive delete removes every file that
        /// test wrote.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string PathOf(string name)
        {
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Reads a whole archive into one flat list: a legacy event carries one series in Singleton
        /// and any other event carries a Collection, and both are appended in event order.
        /// </summary>
        private static List<ISeries> Load(string filename)
        {
            var loaded = new List<ISeries>();
            var completed = false;
            using (var archive = new ArchiveManager("", false, false))
            {
                archive.LoadCompleted += sender => completed = true;
                archive.LoadChanged += (sender, e) =>
                {
                    if (e.Legacy)
                        loaded.Add(e.Singleton);
                    else
                        loaded.AddRange(e.Collection);
                };
                archive.ChangeArchive(filename);
                // A false return from OpenArchive fails the test here, before any read is
                // attempted.
                Assert.True(archive.OpenArchive());
                archive.ReadArchive();
            }
            // LoadCompleted must have fired by the time the manager is disposed.
            Assert.True(completed);
            return loaded;
        }

        /// <summary>
        /// Reads a legacy file, lets change alter what was read, then saves through the same open
        /// archive, as the program does between opening and saving.
        /// </summary>
        private static void ReadThenSave(string filename, Action<List<ISeries>> change, bool upgrade)
        {
            var loaded = new List<ISeries>();
            using (var archive = new ArchiveManager(""))
            {
                // Only Singleton is taken, so this helper works for legacy files only.
                archive.LoadChanged += (sender, e) => loaded.Add(e.Singleton);
                archive.ChangeArchive(filename);
                archive.OpenArchive();
                archive.ReadArchive();
                change(loaded);
                // The changed list is regrouped by category, so an added series lands with its
                // category rather than at the end.
                archive.SaveArchive(Lists(loaded.ToArray()), upgrade);
            }
        }

        /// <summary>
        /// For Naruto (ToWatch) and Monster (Completed), every category still gets a list,
        /// including empty ones, so the outer count always equals the number of Category values.
        /// </summary>
        private static List<List<ISeries>> Lists(params ISeries[] series)
        {
            // One list a category, in the order CollectionHelper enumerates them.
            return Enum.GetValues<Category>().Select(c => series.Where(s => s.Destination == c).ToList()).ToList();
        }

        [Fact]
        public void SavedCollectionsReadBackFromAvo()
        {
            // Bleach sits on season 2, episode 5, so reading it back must restore both seasons and
            // which one is current.
            var progress = new ISeries("Bleach", Category.InProgress, 8.5);
            progress.NavigateTo(2);
            progress.CurrentSeason.CurrentEpisode = 5;
            var saved = 0;
            var completed = false;

            using (var archive = new ArchiveManager(""))
            {
                // The total is compared with 4 below, one more than the number of series saved.
                archive.SaveChanged += (sender, e) => saved += 1;
                archive.SaveCompleted += sender => completed = true;
                archive.ChangeArchive(PathOf("list.avo"));
                Assert.True(archive.OpenArchive());
                archive.SaveArchive(Lists(new ISeries("Naruto", Category.ToWatch), progress, new ISeries("Monster", Category.Completed)), false);
            }

            Assert.Equal(4, saved);
            Assert.True(completed);
            var loaded = Load(PathOf("list.avo"));
            // Series come back in category order, which is the order Lists handed them over.
            Assert.Equal(new[] { "Naruto", "Bleach", "Monster" }, loaded.Select(s => s.Name));
            Assert.Equal(new[] { Category.ToWatch, Category.InProgress, Category.Completed }, loaded.Select(s => s.Destination));
            Assert.Equal(8.5, loaded[1].Rating);
            // "S:2E:5" shows that both the season number and the episode survived the file.
            Assert.Equal("S:2E:5", loaded[1].CurrentSeason.SeasonInfo);
            Assert.Equal(new[] { 1, 2 }, loaded[1].Seasons.Select(s => s.SeasonNumber));
        }

        [Fact]
        public void SeasonProgressMadeAfterReopeningStaysWithTheSeason()
        {
            var series = new ISeries("Bleach", Category.InProgress);
            series.NavigateTo(2);
            series.CurrentSeason.CurrentEpisode = 5;
            using (var archive = new ArchiveManager(PathOf("list.avo")))
            {
                archive.OpenArchive();
                archive.SaveArchive(Lists(series), false);
            }

            var loaded = Load(PathOf("list.avo")).Single();
            // The current season must be the same node held in Seasons and not a copy, or the
            // episode set below would be lost on navigating away and back.
            Assert.Same(loaded.Seasons.Last.Value, loaded.CurrentSeason);
            loaded.CurrentSeason.CurrentEpisode = 6;
            loaded.NavigateTo(1);
            loaded.NavigateTo(2);
            Assert.Equal(6, loaded.CurrentSeason.CurrentEpisode);
        }

        [Fact]
        public void LegacyLinesReadInAllThreeForms()
        {
            // Three valid forms (name;category;rating, name;category, a bare name) and two lines
            // that must be skipped: one with an unknown category and one with four fields.
            File.WriteAllLines(PathOf("old.avdat"), new[] { "Naruto;ToWatch;8", "Bleach;InProgress", "One Piece", "Skipped;Nowhere", "Too;many;fields;here" });

            var loaded = Load(PathOf("old.avdat"));

            Assert.Equal(new[] { "Naruto", "Bleach", "One Piece" }, loaded.Select(s => s.Name));
            Assert.Equal(new[] { Category.ToWatch, Category.InProgress, Category.Undefined }, loaded.Select(s => s.Destination));
            // A missing rating reads as 0, and a bare name gets Category.Undefined.
            Assert.Equal(new[] { 8.0, 0, 0 }, loaded.Select(s => s.Rating));
        }

        [Fact]
        public void LegacySaveAfterReadingWritesExactlyTheNewCollection()
        {
            File.WriteAllLines(PathOf("old.avdat"), new[] { "Naruto;ToWatch;8", "Bleach;InProgress", "One Piece", "Rated;Completed;7.5" });

            // The read is checked inside the callback: 7.5 must parse before the list is changed.
            ReadThenSave(PathOf("old.avdat"), loaded =>
            {
                Assert.Equal(7.5, loaded.Single(s => s.Name == "Rated").Rating);
                loaded.RemoveAll(s => s.Name == "Bleach");
                loaded.Add(new ISeries("Monster", Category.InProgress, 9));
            }, false);

            // Lines come out grouped by category, in the order ToWatch, InProgress, Completed,
            // Undefined, each with all three fields, so One Piece gains ";Undefined;0" and the
            // removed Bleach is gone.
            Assert.Equal(new[] { "Naruto;ToWatch;8", "Monster;InProgress;9", "Rated;Completed;7.5", "One Piece;Undefined;0" }, File.ReadAllLines(PathOf("old.avdat")));
        }

        [Fact]
        public void DecimalRatingSurvivesLegacyRoundTrip()
        {
            using (var archive = new ArchiveManager(PathOf("new.avdat")))
            {
                archive.OpenArchive();
                // Writing 7.5 to .avdat and reading it back must keep the fraction rather than
                // yield 7.
                archive.SaveArchive(Lists(new ISeries("Monster", Category.Completed, 7.5)), false);
            }

            Assert.Equal(7.5, Load(PathOf("new.avdat")).Single().Rating);
        }

        [Fact]
        public void ValidExtensionChangesOnlyAnInvalidOne()
        {
            // An already valid .avdat or .avo is kept whatever the flag says, while a.txt becomes
            // .avdat when the flag is true and .avo when it is false.
            Assert.Equal(PathOf("a.avdat"), ArchiveManager.ValidExtension(PathOf("a.avdat"), false));
            Assert.Equal(PathOf("a.avo"), ArchiveManager.ValidExtension(PathOf("a.avo"), true));
            Assert.Equal(PathOf("a.avo"), ArchiveManager.ValidExtension(PathOf("a.txt"), false));
            Assert.Equal(PathOf("a.avdat"), ArchiveManager.ValidExtension(PathOf("a.txt"), true));
        }

        [Fact]
        public void SaveWithUpgradeWritesAvoBesideLegacy()
        {
            File.WriteAllLines(PathOf("old.avdat"), new[] { "Naruto;ToWatch;8", "Bleach;InProgress" });

            // With upgrade set, the legacy file keeps its lines unchanged and an .avo of the same
            // name is written next to it.
            ReadThenSave(PathOf("old.avdat"), loaded => { }, true);

            Assert.Equal(new[] { "Naruto;ToWatch;8", "Bleach;InProgress" }, File.ReadAllLines(PathOf("old.avdat")));
            Assert.Equal(new[] { "Naruto", "Bleach" }, Load(PathOf("old.avo")).Select(s => s.Name));
        }
    }
}

/*
 * Checks ISeries and ISeason on their own, with no files: season navigation and insertion, the
 * link between episode and length, parsing of a semicolon line, change notification on moving a
 * series, and the display labels from SpacedEnum.
 */
using System.Collections.Generic;
using System.Linq;
using Series;
using Xunit;

namespace Series.Tests
{
    public class SeriesTests
    {
        [Fact]
        public void NavigateToKeepsSeasonsSortedAndInsertsMissingOnes()
        {
            var series = new ISeries("Naruto", Category.InProgress);
            // The initial season is kept so the test can prove that navigating back reuses it
            // instead of creating a new one.
            var first = series.CurrentSeason;

            // Jumping to 3 fills in season 2, so asking for 2 afterwards finds it rather than
            // adding a duplicate, and the count stays 3.
            series.NavigateTo(3);
            series.NavigateTo(2);

            Assert.Equal(new[] { 1, 2, 3 }, series.Seasons.Select(s => s.SeasonNumber));
            Assert.Equal(2, series.CurrentSeason.SeasonNumber);
            series.NavigateTo(1);
            Assert.Same(first, series.CurrentSeason);
            Assert.Equal(3, series.Seasons.Count);
        }

        [Fact]
        public void EpisodeAndLengthHoldEachOther()
        {
            var season = new ISeason(2, 12, "");

            // Episode 13 is past a length of 12, so Length grows to 13; shrinking Length to 4 then
            // pulls the episode down to 4.
            season.CurrentEpisode = 13;
            Assert.Equal(13, season.Length);
            season.Length = 4;
            Assert.Equal(4, season.CurrentEpisode);
            Assert.Equal("Season 2", season.SeasonName);
            Assert.Equal("S:2E:4", season.SeasonInfo);
        }

        [Fact]
        public void TryParseNeedsThreeFieldsAndAValidCategoryAndRating()
        {
            ISeries anime;

            // The lowercase "completed" parses, so category matching ignores case.
            Assert.True(ISeries.TryParse("Monster;completed;7.5", out anime));
            Assert.Equal(Category.Completed, anime.Destination);
            Assert.Equal(7.5, anime.Rating);
            Assert.False(ISeries.TryParse("Monster;Completed", out anime));
            // On a failed parse, the out value is null.
            Assert.Null(anime);
            Assert.False(ISeries.TryParse("Monster;Completed;good", out anime));
            Assert.False(ISeries.TryParse("Monster;Elsewhere;7", out anime));
        }

        [Fact]
        public void MovingASeriesNotifiesItsDestination()
        {
            var series = new ISeries("Naruto", Category.ToWatch);
            var changed = new List<string>();
            series.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            series.Destination = Category.InProgress;

            // Only Destination is reported, with no other property name raised.
            Assert.Equal(new[] { "Destination" }, changed);
        }

        [Fact]
        public void SpacedEnumLabelsEveryCategory()
        {
            Assert.Equal("To watch", Category.ToWatch.SpacedEnum());
            Assert.Equal("In Progress", Category.InProgress.SpacedEnum());
            Assert.Equal("Completed", Category.Completed.SpacedEnum());
            Assert.Equal("Undefined", Category.Undefined.SpacedEnum());
            // A value outside the enum gets the fallback label.
            Assert.Equal("Type not found", ((Category)7).SpacedEnum());
        }
    }
}

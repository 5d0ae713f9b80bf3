/*
 * Runs the MediaBrowser reader end to end. Each test lays out files under its own temporary
 * folder, writes the add-in configuration through ConfigurationManager and then constructs the
 * reader. It then checks either the returned entity or the log that the Tracer singleton appends.
 * xUnit builds a new instance for each test, so the constructor and Dispose bracket every test.
 * They save and restore the machine-wide configuration file and the current culture, and they
 * delete the log and the folder.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using MetaVideoEditorEvolved.AddIn.AddInViews;
using MetaVideoEditorEvolved.AddIn.Entity;
using MetaVideoEditorEvolved.Helper;
using Xunit;

namespace ReaderMediaBrowser.Tests
{
    // One class: every test reads the machine's one configuration file, and some write it.
    public class MediaBrowserTests : IDisposable
    {
        /// <summary>
        /// This one file is shared by the reader and by every test. Configure overwrites it, and
        /// Dispose puts back whatever was there before.
        /// </summary>
        private static readonly string ConfigurationPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            @"MetaVideoEditorEvolved\AddIn\ReaderMediaBrowser.config");

        /// <summary>
        /// Matches the tracer's naming, FileName plus ".log" in the temp folder; the first test
        /// asserts that FileName is "MediaBrowserReader".
        /// </summary>
        private static readonly string LogPath = Path.Combine(Path.GetTempPath(), "MediaBrowserReader.log");

        /// <summary>
        /// A new GUID per instance keeps each test's files apart, even when an earlier run left its
        /// folder behind.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ReaderMediaBrowserTests", Guid.NewGuid().ToString());

        /// <summary>
        /// Null records that no configuration existed before the test, so Dispose deletes the file
        /// instead of rewriting it.
        /// </summary>
        private readonly string savedConfiguration;

        private readonly CultureInfo savedCulture = CultureInfo.CurrentCulture;

        public MediaBrowserTests()
        {
            Directory.CreateDirectory(root);
            savedConfiguration = File.Exists(ConfigurationPath) ? File.ReadAllText(ConfigurationPath) : null;
            // Deleting the log first means that log assertions see only lines written during this
            // test. File.Delete does not throw when the file is absent.
            File.Delete(LogPath);
        }

        public void Dispose()
        {
            // Restores the culture first, because some tests switch to fr-FR.
            CultureInfo.CurrentCulture = savedCulture;
            Directory.Delete(root, true);
            if (savedConfiguration == null)
            {
                File.Delete(ConfigurationPath);
            }
            else
            {
                File.WriteAllText(ConfigurationPath, savedConfiguration);
            }
        }

        /// <summary>
        /// Creates any missing parent folders and returns the full path. Tests compare that path
        /// with the LocalPath of the Uris the reader returns, as in Write("Movie/folder.jpg")
        /// giving root/Movie/folder.jpg.
        /// </summary>
        private string Write(string relativePath, string content = "")
        {
            string path = Path.Combine(root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// The configuration is serialized before the reader is constructed, because construction
        /// is where the reader picks up the trace level and the image folder.
        /// </summary>
        private static ReaderView Configure(string pathImagesByName, string traceLevel)
        {
            ConfigurationManager.Serialize(new ConfigurationAddIn { PathImagesByName = pathImagesByName, TraceLevel = traceLevel });
            return new MediaBrowser();
        }

        [Fact]
        public void StartWithoutConfigurationWritesTheDefaultOne()
        {
            // With no file present, the constructor must write the defaults: an empty image path
            // and the Error level.
            File.Delete(ConfigurationPath);

            ReaderView reader = new MediaBrowser();

            ConfigurationAddIn written = ConfigurationManager.Deserialize();
            Assert.Equal(string.Empty, written.PathImagesByName);
            Assert.Equal("Error", written.TraceLevel);
            Assert.Equal(TracerLevel.Error, Tracer.TracerInstance.Level);
            Assert.Equal("MediaBrowserReader", Tracer.TracerInstance.FileName);
            Assert.True(reader.HasOption());
        }

        [Fact]
        public void ConfiguredTraceLevelTracesTheStartAndEndOfAMovieRead()
        {
            ReaderView reader = Configure(string.Empty, "Information");

            // The root holds no mymovies.xml. Only the start and end log lines are checked here,
            // not the result.
            reader.ReadMovie(root);

            Assert.Equal(TracerLevel.Information, Tracer.TracerInstance.Level);
            string log = File.ReadAllText(LogPath);
            Assert.Contains("Start the MediaBrowser Reader for the location : " + root, log);
            Assert.Contains("End the MediaBrowser ReaderMovie for the location : " + root, log);
        }

        [Fact]
        public void ReadMovie()
        {
            string movie = Path.Combine(root, "Movie");
            Write("Movie/mymovies.xml",
                "<Title><LocalTitle>Le Film</LocalTitle><OriginalTitle>The Film</OriginalTitle>"
                + "<Description>A story.</Description><ProductionYear>1999</ProductionYear><IMDBrating>7.5</IMDBrating>"
                + "<RunningTime>120</RunningTime><MPAARating>PG-13</MPAARating>"
                + "<Genres><Genre>Drama</Genre><Genre>Comedy</Genre></Genres><Studios><Studio>Gaumont</Studio></Studios>"
                + "<Countries><Country>France</Country></Countries>"
                + "<Persons><Person><Name>Ann Lee</Name><Type>Actor</Type><Role>Jane</Role></Person>"
                + "<Person><Name>Bob Ray</Name><Type>Director</Type></Person></Persons></Title>");
            string poster = Write("Movie/folder.jpg");
            string backdrop = Write("Movie/backdrop.jpg");
            string backdrop1 = Write("Movie/backdrop1.jpg");
            string trailer = Write("Movie/Trailers/trailer.avi");
            // The folder named in PathImagesByName, with People/<full name>/folder.jpg inside it,
            // supplies a cast member's picture. Bob Ray has no such folder, so his Picture stays
            // null.
            string picture = Write("IBN/People/Ann Lee/folder.jpg");
            ReaderView reader = Configure(Path.Combine(root, "IBN"), "Error");

            // Under fr-FR, 7.5 would not read as the intended number if the reader parsed with the
            // current culture; the expected 7.5f shows that the rating is read with a
            // culture-independent format.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR"); // a comma decimal separator; the file keeps its dot
            Movie result = reader.ReadMovie(movie);

            Assert.Equal("Le Film", result.Title);
            Assert.Equal("The Film", result.OriginalTitle);
            Assert.Equal("A story.", result.Overview);
            Assert.Equal(1999, result.Year);
            Assert.Equal(7.5f, result.Rating);
            Assert.Equal(120, result.Duration);
            Assert.Equal("PG-13", result.MPAARating);
            Assert.Equal(new[] { "Drama", "Comedy" }, result.Genres);
            Assert.Equal(new[] { "Gaumont" }, result.Studios);
            Assert.Equal(new[] { "France" }, result.Countries);
            Assert.Equal(2, result.CastMembers.Count);
            CastMember ann = result.CastMembers[0];
            Assert.Equal(new[] { "Ann Lee", "Actor", "Jane", picture },
                         new[] { ann.FullName, ann.Activity, ann.Role, ann.Picture.LocalPath });
            Assert.Equal("Director", result.CastMembers[1].Activity);
            Assert.Null(result.CastMembers[1].Picture);
            Assert.Equal(new[] { trailer }, result.Trailers.Select(t => t.DefaultPath.LocalPath));
            // Backdrops come back in order, backdrop.jpg before backdrop1.jpg.
            Assert.Equal(new[] { backdrop, backdrop1 }, result.Backdrops.Select(u => u.LocalPath));
            Assert.Equal(new[] { poster }, result.Posters.Select(u => u.LocalPath));
        }

        [Fact]
        public void ReadSerie()
        {
            string serie = Path.Combine(root, "Serie");
            // Actors and Genre are lists wrapped in pipes, and the empty ends are dropped, so
            // "|Drama|Mystery|" gives two genres. Network becomes the only studio.
            Write("Serie/series.xml",
                "<Series><id>73739</id><SeriesName>Lost</SeriesName><Overview>An island.</Overview>"
                + "<Actors>|Ann Lee|Bob Ray|</Actors><Genre>|Drama|Mystery|</Genre><Runtime>45</Runtime>"
                + "<Rating>8.5</Rating><Network>ABC</Network></Series>");
            // Here banner.jpg fills Graphicals, folder.jpg fills Posters and backdrop.jpg fills
            // Backdrops.
            string banner = Write("Serie/banner.jpg");
            string poster = Write("Serie/folder.jpg");
            string backdrop = Write("Serie/backdrop.jpg");
            ReaderView reader = Configure(string.Empty, "Error");

            Serie result = reader.ReadSerie(serie);

            Assert.Equal("73739", result.Id);
            Assert.Equal("Lost", result.Name);
            Assert.Equal("An island.", result.Overview);
            Assert.Equal(45, result.Duration);
            Assert.Equal(8.5f, result.Rating);
            Assert.Equal(new[] { "Drama", "Mystery" }, result.Genres);
            Assert.Equal(new[] { "ABC" }, result.Studios);
            Assert.Equal(new[] { "Ann Lee", "Bob Ray" }, result.CastMembers.Select(c => c.FullName));
            // Names from the Actors field all become cast members with the activity Actor.
            Assert.All(result.CastMembers, c => Assert.Equal("Actor", c.Activity));
            Assert.Equal(new[] { banner }, result.Graphicals.Select(u => u.LocalPath));
            Assert.Equal(new[] { poster }, result.Posters.Select(u => u.LocalPath));
            Assert.Equal(new[] { backdrop }, result.Backdrops.Select(u => u.LocalPath));
        }

        [Fact]
        public void ReadSeason()
        {
            string image = Write("Season 1/folder.jpg");
            ReaderView reader = Configure(string.Empty, "Error");

            // A season's images come from folder.jpg in the season folder itself.
            Season result = reader.ReadSeason(Path.Combine(root, "Season 1"));

            Assert.Equal(new[] { image }, result.Images.Select(u => u.LocalPath));
        }

        [Fact]
        public void ReadEpisode()
        {
            string video = Write("Season 1/ep1.avi");
            // Episode metadata sits in a metadata folder beside the video, named after the video
            // without its extension: ep1.avi leads to metadata/ep1.xml and metadata/ep1.jpg. The
            // Writer element fills Writers.
            Write("Season 1/metadata/ep1.xml",
                "<Item><EpisodeName>Pilot</EpisodeName><Overview>It starts.</Overview><Rating>8.5</Rating>"
                + "<SeasonNumber>1</SeasonNumber><Directors>|J. J.|</Directors><GuestStars>|Ann Lee|Bob Ray|</GuestStars>"
                + "<Writer>|Cy Moe|Di Roe|</Writer></Item>");
            string image = Write("Season 1/metadata/ep1.jpg");
            ReaderView reader = Configure(string.Empty, "Error");

            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            Episode result = reader.ReadEpisode(video);

            Assert.Equal("Pilot", result.Name);
            Assert.Equal("It starts.", result.Overview);
            Assert.Equal(8.5f, result.Rating);
            Assert.Equal(1, result.SeasonNumber);
            // "|J. J.|" gives a single entry, so the lists split only on pipes, not on dots or
            // spaces.
            Assert.Equal(new[] { "J. J." }, result.Directors);
            Assert.Equal(new[] { "Ann Lee", "Bob Ray" }, result.GuestStars);
            Assert.Equal(new[] { "Cy Moe", "Di Roe" }, result.Writers);
            Assert.Equal(new[] { image }, result.Images.Select(u => u.LocalPath));
        }

        /// <summary>
        /// With no metadata file, the movie, serie and episode reads give null, while a season
        /// still comes back, with an empty Images list.
        /// </summary>
        [Fact]
        public void FolderWithoutMetadataGivesNothing()
        {
            string video = Write("ep2.avi");
            ReaderView reader = Configure(string.Empty, "Error");

            Assert.Null(reader.ReadMovie(root));
            Assert.Null(reader.ReadSerie(root));
            Assert.Null(reader.ReadEpisode(video));
            Assert.Empty(reader.ReadSeason(root).Images);
        }

        [Fact]
        public void UnreadableSeriesIsTracedAndThrownAgain()
        {
            // The closing tag does not match its opening tag, so the series file cannot be parsed.
            Write("series.xml", "<Series><SeriesName>Lost</Series>");
            ReaderView reader = Configure(string.Empty, "Error");

            // The failure reaches the caller as an InvalidOperationException. It is also logged at
            // the Error level, along with the location that was read.
            Assert.Throws<InvalidOperationException>(() => reader.ReadSerie(root));
            Assert.Contains("Exception MediaBrowser ReadSerie mediaLocation=" + root, File.ReadAllText(LogPath));
        }
    }
}

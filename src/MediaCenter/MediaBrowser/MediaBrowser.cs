/*
 * Reads metadata files stored beside media on disk and turns them into the host's Movie, Serie,
 * Episode and Season objects. Each Read method builds a path from the media location and
 * deserializes the matching XML with XmlSerializer only if the file exists. It then maps the
 * fields and attaches image and trailer URIs found by file-naming convention. The constructor must
 * run first: it loads or creates the shared configuration, which ReadActor uses for cast pictures
 * and which the options dialog receives. ReadSerie, ReadEpisode and ReadSeason log exceptions
 * through the tracer and rethrow them, while ReadMovie has no catch.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.AddIn;
using System.IO;
using System.Xml.Serialization;
using System.AddIn.Pipeline;
using System.Linq;

using MetaVideoEditorEvolved.AddIn.AddInViews;
using MetaVideoEditorEvolved.AddIn.Entity;
using MetaVideoEditorEvolved.Helper;

namespace ReaderMediaBrowser
{
    [AddIn("MediaBrowser Reader", Version = "1.0.0.0", Description = "MediaBrowser Reader", Publisher = "Jordan Sample")]
    public class MediaBrowser
        : ReaderView
    {
        const string MetadataFilename = "mymovies.xml";
        const string MetadataSerieFilename = "series.xml";
        /// <summary>
        /// Loaded once in the constructor and read again by ReadActor for every cast member of
        /// every movie or series.
        /// </summary>
        private ConfigurationAddIn configurationAddIn;

        public MediaBrowser()
        {
            configurationAddIn = ConfigurationManager.Deserialize();
            // Null means no configuration file existed yet, so defaults are written back and the
            // next start finds a file.
            if (configurationAddIn == null)
            {
                configurationAddIn = new ConfigurationAddIn();
                // An empty image root turns off actor picture lookup in ReadActor.
                configurationAddIn.PathImagesByName = string.Empty;
                configurationAddIn.TraceLevel = TracerLevel.Error.ToString();
                ConfigurationManager.Serialize(configurationAddIn);
            }
            // An empty trace level falls back to Error. Any other text must name a TracerLevel
            // member, or Enum.Parse throws and construction fails.
            Tracer.TracerInstance.Level = string.IsNullOrEmpty(configurationAddIn.TraceLevel)
                                              ? TracerLevel.Error
                                              : (TracerLevel)Enum.Parse(typeof(TracerLevel), configurationAddIn.TraceLevel);
            Tracer.TracerInstance.FileName = "MediaBrowserReader";
        }

        public override void ShowOption()
        {
            Option option = new Option(configurationAddIn);
            // Opens modally and returns only when the dialog is closed.
            option.ShowDialog();
        }

        /// <summary>
        /// Returns null when mymovies.xml is absent or does not deserialize to a Title. Otherwise
        /// every list property is non-null, and a list is empty when its source element is missing.
        /// </summary>
        public override Movie ReadMovie(string mediaLocation)
        {
            Tracer.TracerInstance.TraceInformation("Start the MediaBrowser Reader for the location : " + mediaLocation);

            Movie movie = null;
            Title title = null;
            {
                XmlSerializer sr = new XmlSerializer(typeof(Title));
                string metadataFilename = Path.Combine(mediaLocation, MetadataFilename);
                if (File.Exists(metadataFilename))
                {
                    using (StreamReader reader = new StreamReader(metadataFilename))
                    {
                        title = sr.Deserialize(reader) as Title;
                    }
                }
                if (title != null)
                {
                    movie = new Movie();
                    // Each person's picture is looked up by name through ReadActor, so a person
                    // without a matching image folder gets a null Picture.
                    movie.CastMembers = title.Persons == null
                                            ? new List<CastMember>()
                                            : new List<CastMember>(title.Persons.Select(p => new CastMember
                                                                                           {
                                                                                               FullName = p.Name,
                                                                                               Activity = p.Type,
                                                                                               Picture = ReadActor(p.Name) ,
                                                                                               Role = p.Role
                                                                                           }).ToList());
                    // A missing or empty number becomes 0. A non-numeric value makes int.Parse
                    // throw, and because this method has no catch, the exception reaches the
                    // caller without being traced.
                    movie.Duration = string.IsNullOrEmpty(title.RunningTime) ? 0 : int.Parse(title.RunningTime);
                    movie.Genres = title.Genres == null ? new List<string>() : new List<string>(title.Genres);
                    movie.OriginalTitle = title.OriginalTitle;
                    movie.Overview = title.Description;
                    // Parsed with the invariant culture, so a dot is the decimal separator
                    // whatever the machine locale: "7.5" becomes 7.5f even on a system that writes
                    // 7,5.
                    movie.Rating = string.IsNullOrEmpty(title.IMDBrating) ? 0 : float.Parse(title.IMDBrating, CultureInfo.InvariantCulture);
                    movie.Studios = title.Studios == null ? new List<string>() : new List<string>(title.Studios);
                    movie.Title = title.LocalTitle;
                    movie.Year = string.IsNullOrEmpty(title.ProductionYear) ? 0:  int.Parse(title.ProductionYear);
                    movie.MPAARating = title.MPAARating;
                    movie.Countries = title.Countries == null ? new List<string>() : new List<string>(title.Countries);
                    // Trailers and backdrops both come from the media folder itself, not from the
                    // XML.
                    movie.Trailers = ReadTrailers(mediaLocation);
                    movie.Backdrops = ReadBackdrops(mediaLocation);
                    // Only folder.jpg in the media folder counts as a poster, which gives a list
                    // of zero or one URI.
                    movie.Posters = File.Exists(Path.Combine(mediaLocation, "folder.jpg"))
                                            ? new List<Uri> { new Uri(Path.Combine(mediaLocation, "folder.jpg")) }
                                            : new List<Uri>();

                }
                Tracer.TracerInstance.TraceInformation("End the MediaBrowser ReaderMovie for the location : " + mediaLocation);
                return movie;
            }
        }

        /// <summary>
        /// Returns null when series.xml is missing or does not yield a Series. Any exception is
        /// traced with the location and then rethrown.
        /// </summary>
        public override Serie ReadSerie(string mediaLocation)
        {
            Series series = null;
            try
            {
                XmlSerializer sr = new XmlSerializer(typeof(Series));
                string metadataFilename = Path.Combine(mediaLocation, MetadataSerieFilename);
                if (File.Exists(metadataFilename))
                {
                    using (StreamReader reader = new StreamReader(metadataFilename))
                    {
                        series = sr.Deserialize(reader) as Series;
                    }
                }
                if (series != null)
                {
                    // Pipe-delimited fields have their outer pipes trimmed before splitting, so
                    // "|Drama|Comedy|" gives Drama and Comedy with no empty entries at the ends.
                    // Each actor gets Activity "Actor" and a picture from ReadActor, and
                    // banner.jpg alone supplies Graphicals.
                    return new Serie
                               {
                                   Graphicals = File.Exists(Path.Combine(mediaLocation, "banner.jpg"))
                                                    ? new List<Uri>(){ new Uri(Path.Combine(mediaLocation, "banner.jpg"))}
                                                    : new List<Uri>() ,
                                   Backdrops = ReadBackdrops(mediaLocation),
                                   CastMembers = series.Actors == null
                                                     ? new List<CastMember>()
                                                     : series.Actors.Trim('|').Split('|').
                                                           Select(a => new CastMember
                                                                           {
                                                                               FullName = a,
                                                                               Picture = ReadActor(a),
                                                                               Activity = "Actor"
                                                                           }).ToList(),
                                   Duration = string.IsNullOrEmpty(series.Runtime) ? 0  : int.Parse(series.Runtime),
                                   Genres = series.Genre != null ? series.Genre.Trim('|').Split('|').ToList() : new List<string>(),
                                   Name = series.SeriesName,
                                   Overview = series.Overview,
                                   Posters = File.Exists(Path.Combine(mediaLocation, "folder.jpg"))
                                         ? new List<Uri> { new Uri(Path.Combine(mediaLocation, "folder.jpg")) }
                                         : new List<Uri>(),
                                   Rating = Single.Parse(series.Rating.ToString()),
                                   Studios = !string.IsNullOrEmpty(series.Network) ? series.Network.Trim('|').Split('|').ToList() : new List<string>(),
                                   Id = series.id
                               };
                }
            }
            catch (Exception ex)
            {
                Tracer.TracerInstance.TraceError(string.Format("Exception MediaBrowser ReadSerie mediaLocation={0}",mediaLocation) , ex);
                // A bare throw rethrows the original exception with its stack, after the location
                // has been logged for context.
                throw;
            }
            return null;
        }

        /// <summary>
        /// mediaLocation is the video file itself. Its metadata sits in a metadata subfolder next
        /// to it, named after the file with the extension swapped.
        /// </summary>
        public override Episode ReadEpisode(string mediaLocation)
        {
            Episode episode = null;
            Item item = null;

            try
            {
                XmlSerializer sr = new XmlSerializer(typeof (Item));
                FileInfo info = new FileInfo(mediaLocation);
                // For Show\ep01.avi this gives Show\metadata\ep01.xml. The episode image is found
                // the same way, as Show\metadata\ep01.jpg.
                var path = Path.Combine(info.Directory.FullName, "metadata", info.Name.Replace(info.Extension, ".xml"));
                if (File.Exists(path))
                {
                    using (StreamReader reader = new StreamReader(path))
                    {
                        item = sr.Deserialize(reader) as Item;
                    }
                }
                if (item != null)
                {
                    // Rating uses the invariant culture like the movie rating, and Directors,
                    // GuestStars and Writers split on pipes the same way as the series fields.
                    episode = new Episode
                                  {
                                      Images = File.Exists(
                                          Path.Combine(info.Directory.FullName, "metadata", info.Name.Replace(info.Extension, ".jpg")))
                                                   ? new List<Uri>
                                                         {
                                                             new Uri(
                                                             Path.Combine(info.Directory.FullName,
                                                                          "metadata",
                                                                          info.Name.Replace(info.Extension, ".jpg")))
                                                         }
                                                   : new List<Uri>(),
                                      Name = item.EpisodeName,
                                      Overview = item.Overview,
                                      Rating = string.IsNullOrEmpty(item.Rating)
                                                   ? 0
                                                   : float.Parse(item.Rating, CultureInfo.InvariantCulture),
                                      Directors = !string.IsNullOrEmpty(item.Directors)
                                                      ? item.Directors.Trim('|').Split('|').ToList()
                                                      : new List<string>(),
                                      GuestStars = !string.IsNullOrEmpty(item.GuestStars)
                                                       ? item.GuestStars.Trim('|').Split('|').ToList()
                                                       : new List<string>(),
                                      Writers = !string.IsNullOrEmpty(item.Writer) ? item.Writer.Trim('|').Split('|').ToList() : new List<string>(),
                                      SeasonNumber = string.IsNullOrEmpty(item.SeasonNumber) ? 0 :  int.Parse(item.SeasonNumber),
                                  };
                }
                // Null when no metadata file exists or when it did not contain an Item.
                return episode;
            }
            catch (Exception ex)
            {
                Tracer.TracerInstance.TraceError(string.Format("Exception in MediaBrowser ReadEpisode mediaLocation={0}", mediaLocation), ex);
                throw;
            }
       }

        public override Season ReadSeason(string mediaLocation)
        {
            // A Season is returned even when no folder.jpg exists. Only Images is filled, with
            // zero or one URI.
            Season season = new Season();
            try
            {
                season.Images = File.Exists(Path.Combine(mediaLocation, "folder.jpg"))
                           ? new List<Uri> { new Uri(Path.Combine(mediaLocation, "folder.jpg")) }
                           : new List<Uri>();
            }
            catch (Exception ex)
            {
                Tracer.TracerInstance.TraceError(string.Format("Exception in MediaBrowser ReadSeason mediaLocation={0}", mediaLocation), ex);
                throw;
            }
            
            return season;
        }

        /// <summary>
        /// Looks for People\&lt;name&gt;\folder.jpg under the configured image root. For root R and
        /// the name "Some Actor" that is R\People\Some Actor\folder.jpg. Returns null when the root
        /// is empty or that file is missing.
        /// </summary>
        private Uri ReadActor(string fullName)
        {
            if (!string.IsNullOrEmpty(configurationAddIn.PathImagesByName))
            {
                var picturePath = Path.Combine(configurationAddIn.PathImagesByName, "People" , fullName, "folder.jpg");
                if (File.Exists(picturePath))
                {
                    return new Uri(picturePath);
                }
            }
            return null;
        }

        /// <summary>
        /// Matches every file whose name starts with backdrop, whatever its extension. Sorting by
        /// full path keeps the order the same between calls.
        /// </summary>
        private List<Uri> ReadBackdrops(string mediaLocation)
        {
            return new DirectoryInfo(mediaLocation).GetFiles("backdrop*")
                .OrderBy(b => b.FullName).Select(b => new Uri(b.FullName)).ToList();
        }


        /// <summary>
        /// Every file directly inside the Trailers subfolder becomes a trailer whatever its type,
        /// and nested folders are not searched. A missing folder gives an empty list.
        /// </summary>
        private List<Trailer> ReadTrailers(string mediaLocation)
        {
            List<Trailer> trailers = new List<Trailer>();
            string trailersPath = Path.Combine(mediaLocation, "Trailers");
            if (Directory.Exists(trailersPath))
            {
                DirectoryInfo info = new DirectoryInfo(trailersPath);
                foreach (FileInfo file in info.GetFiles())
                {
                    trailers.Add(new Trailer { DefaultPath = new Uri(file.FullName) });
                }
            }
            return trailers;
        }


        /// <summary>
        /// Always true, which tells the host it may call ShowOption.
        /// </summary>
        public override bool HasOption()
        {
            return true;
        }

        
    }
}

/*
 * Takes a kind and a path from the command line, calls the matching Read method on a MediaBrowser
 * reader through its ReaderView base, and prints the returned entity by reflection. Bad arguments
 * give exit code 1; every other run gives 0, including one where the reader finds nothing.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using MetaVideoEditorEvolved.AddIn.AddInViews;

namespace ReaderHost
{
    /// <summary>
    /// Does the host's part: creates the add-in as a ReaderView, reads one folder or video and prints what it gives.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string[] kinds = { "movie", "serie", "season", "episode" };
            // The kind must be exactly one of the four lowercase words, because Contains on a
            // string array compares ordinally, so "Movie" shows the usage line; a missing or extra
            // argument does too.
            if (args.Length != 2 || !kinds.Contains(args[0]))
            {
                Console.Error.WriteLine("usage: ReaderHost.exe <movie|serie|season|episode> <path>");
                return 1;
            }

            // The host hands the add-in the full path of what the user picked.
            string path = Path.GetFullPath(args[1]);
            // The add-in is held as a ReaderView, so the host relies only on the abstract members
            // that every reader overrides.
            ReaderView reader = new ReaderMediaBrowser.MediaBrowser();
            object result;
            switch (args[0])
            {
                case "movie":
                    result = reader.ReadMovie(path);
                    break;
                case "serie":
                    result = reader.ReadSerie(path);
                    break;
                case "season":
                    result = reader.ReadSeason(path);
                    break;
                // Only "episode" reaches this branch, because the check at the top has already
                // rejected every other kind.
                default:
                    result = reader.ReadEpisode(path);
                    break;
            }

            // A reader returns null when the location holds no metadata. The host reports this as
            // a normal outcome, not as an error.
            if (result == null)
            {
                Console.WriteLine("No metadata found at " + path);
            }
            else
            {
                Print(result, string.Empty);
            }
            return 0;
        }

        /// <summary>
        /// Walks the entity's public properties. A scalar, a null value or a list holding only
        /// strings or Uris prints on one line, such as "Genres: Drama, Comedy". Any other list,
        /// such as CastMembers or Trailers, prints its name and then each item recursively, four
        /// spaces deeper, after a "-" marker line.
        /// </summary>
        private static void Print(object entity, string indent)
        {
            foreach (var property in entity.GetType().GetProperties())
            {
                object value = property.GetValue(entity, null);
                var list = value as IList;
                // All is true for an empty list, so an empty list prints as a name with no text,
                // not as a heading.
                if (list == null || list.Cast<object>().All(item => item is string || item is Uri))
                {
                    // Convert.ToString turns a null value into an empty string, and Join calls
                    // ToString on each item, so a Uri prints its full text.
                    string text = list == null ? Convert.ToString(value) : string.Join(", ", list.Cast<object>());
                    Console.WriteLine("{0}{1}: {2}", indent, property.Name, text);
                    continue;
                }
                Console.WriteLine("{0}{1}:", indent, property.Name);
                foreach (object item in list)
                {
                    Console.WriteLine("{0}  -", indent);
                    Print(item, indent + "    ");
                }
            }
        }
    }
}

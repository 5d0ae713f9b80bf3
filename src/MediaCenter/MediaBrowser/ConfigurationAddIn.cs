/*
 * Stores the reader's two settings, an image-folder path and a trace level name, as XML in one
 * fixed file under the machine-wide application data folder. The static constructor works out that
 * path once. Serialize overwrites the file with the given object. Deserialize reads it back and
 * returns null when the file is absent, which lets the caller detect a first run and write
 * defaults.
 */
using System.IO;
using System.Xml.Serialization;
using System;

namespace ReaderMediaBrowser
{
    public class ConfigurationAddIn
    {
        
        public string PathImagesByName { get; set; }
        public string TraceLevel { get; set; }
    }

    public static class ConfigurationManager
    {
        private static string configurationPath;
        /// <summary>
        /// Runs once before first use, so every Serialize and Deserialize call shares the same file
        /// location.
        /// </summary>
        static ConfigurationManager()
        {
            configurationPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            configurationPath = Path.Combine(configurationPath ,
                    @"MetaVideoEditorEvolved\AddIn\ReaderMediaBrowser.config");
        }

        public static void Serialize(ConfigurationAddIn configurationAddIn)
        {
            XmlSerializer sr = new XmlSerializer(typeof(ConfigurationAddIn));
            // StreamWriter replaces any existing file but does not create missing folders, so the
            // AddIn directory must already exist.
            using (StreamWriter writer = new StreamWriter(configurationPath))
            {
                sr.Serialize(writer, configurationAddIn);
            }
        }

        public static ConfigurationAddIn Deserialize()
        {
            ConfigurationAddIn configuration = null;
            XmlSerializer sr = new XmlSerializer(typeof(ConfigurationAddIn));
            if (File.Exists(configurationPath))
            {
                using (StreamReader reader = new StreamReader(configurationPath))
                {
                    configuration = sr.Deserialize(reader) as ConfigurationAddIn;
                }
            }

            return configuration;
        }
    }
}

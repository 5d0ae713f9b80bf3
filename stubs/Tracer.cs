// Stand-in for the MetaVideoEditorEvolved host: its tracer, which appends each message that its level
// lets through to a log file named after FileName in the temp folder.
using System;
using System.IO;

namespace MetaVideoEditorEvolved.Helper
{
    public enum TracerLevel
    {
        Error,
        Information
    }

    public class Tracer
    {
        private static readonly Tracer tracerInstance = new Tracer();

        public static Tracer TracerInstance
        {
            get { return tracerInstance; }
        }

        public TracerLevel Level { get; set; }

        public string FileName { get; set; }

        public void TraceInformation(string message)
        {
            Trace(TracerLevel.Information, message);
        }

        public void TraceError(string message, Exception exception)
        {
            // The type and message only: mono can't write this add-in's stack frames, as its [AddIn] attribute's assembly is missing.
            Trace(TracerLevel.Error, string.Format("{0} {1}: {2}", message, exception.GetType().FullName, exception.Message));
        }

        private void Trace(TracerLevel level, string message)
        {
            if (level <= Level)
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), FileName + ".log"),
                                   string.Format("{0:o} {1} {2}{3}", DateTime.Now, level, message, Environment.NewLine));
            }
        }
    }
}

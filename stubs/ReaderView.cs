// Stand-in for the MetaVideoEditorEvolved host: the add-in view that the host creates a reader add-in as.
using MetaVideoEditorEvolved.AddIn.Entity;

namespace MetaVideoEditorEvolved.AddIn.AddInViews
{
    public abstract class ReaderView
    {
        public abstract bool HasOption();

        public abstract void ShowOption();

        public abstract Movie ReadMovie(string mediaLocation);

        public abstract Serie ReadSerie(string mediaLocation);

        public abstract Episode ReadEpisode(string mediaLocation);

        public abstract Season ReadSeason(string mediaLocation);
    }
}

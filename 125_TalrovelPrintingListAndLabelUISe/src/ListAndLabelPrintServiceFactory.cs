using evrilix.Reporting;

namespace Talrovel.Printing.ListAndLabel.UI
{
    /// <summary>
    /// Starts the List &amp; Label engine once per process, before the first print service is
    /// created: one engine instance stays alive for the whole run, as ListLabelCreator does for its
    /// access violation workaround, so later print jobs never load and unload the engine.
    /// </summary>
    public static class ListAndLabelPrintServiceFactory
    {
        private static ListLabel _engine;

        public static void Init()
        {
            if (_engine == null)
            {
                _engine = new ListLabel();
            }
        }
    }
}

namespace Talrovel.Studio.CadApi.DocumentHandling
{
    /// <summary>
    /// The command line of a CAD document: a provider runs the typed command text.
    /// </summary>
    public abstract class CadCommandLine
    {
        protected CadCommandLine(CadDocument cadDocument)
        {
            CadDocument = cadDocument;
        }

        public CadDocument CadDocument { get; private set; }

        public abstract void ExecuteCommand(string cmdText);
    }
}

namespace Talrovel.Studio.HeizlastProvider
{
    using Talrovel.Interface;
    using Talrovel.Interface.DHCI;
    using Talrovel.Studio.Engine.CoreModel;
    using Talrovel.Studio.Engine.DocumentModel;
    using Talrovel.Studio.Heizlast.Dhci;
    using Talrovel.Studio.Heizlast.Projekt;
    using Talrovel.Util;

    /// <summary>
    /// Stellt den Import-Filter für Heizlast dar.
    /// </summary>
    public class HeizlastImportFilter : ImportFilter
    {
        /// <summary>
        /// Öffnet das Dokument.
        /// </summary>
        /// <param name="document">Das Dokument.</param>
        /// <param name="fileName">Der Dateiname.</param>
        public override void LoadDocument(DocumentBase document, string fileName)
        {
        }
    }
}

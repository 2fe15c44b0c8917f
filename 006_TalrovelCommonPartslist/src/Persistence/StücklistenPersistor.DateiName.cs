namespace Talrovel.Common.Partslist.Persistence
{
    public static partial class StücklistenPersistor
    {
        /// <summary>
        /// The parts-list file beside a document, as the XmlStücklistenRepository names it (called by 223, 247, 271).
        /// </summary>
        public static string BerechneStücklistenDateiName(string documentName, string gewerkId, bool forDpni = false) => Repository.BerechneStücklistenDateiName(documentName, gewerkId, forDpni);
    }
}

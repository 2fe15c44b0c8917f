/*
 * Holds the fields of one position as raw values. Setters store the value as given, and getters
 * return it already wrapped as a GAEB 2000 element. After setting OZ to "0101", reading OZ gives
 * "[OZ]0101[end]"; after setting null or "", it reads empty.
 */
namespace Talrovel.Common.Partslist.Exportfilter.Gaeb2000
{
    /// <summary>
    /// Eine Position des Leistungsverzeichnisses mit Ordnungszahl, Menge, Einheit, Preisen und Beschreibung.
    /// </summary>
    public abstract class Position : Gaeb2000Objekt
    {
        private string _oz;
        private string _menge;
        private string _me;
        private string _ep;
        private string _gb;

        protected Position(string oz, string kurztext)
        {
            _oz = oz;
            // The short text goes into the description; Gaeb2000ExportFilter sets its Langtext
            // later.
            Beschreibung = new Beschreibung(kurztext);
        }

        public override string Schlüsselwort => "Position";

        public Beschreibung Beschreibung { get; }

        public string OZ
        {
            get => GetElement("OZ", _oz);
            set => _oz = value;
        }

        public string Menge
        {
            get => GetElement("Menge", _menge);
            set => _menge = value;
        }

        public string ME
        {
            get => GetElement("ME", _me);
            set => _me = value;
        }

        public string EP
        {
            get => GetElement("EP", _ep);
            set => _ep = value;
        }

        public string GB
        {
            get => GetElement("GB", _gb);
            set => _gb = value;
        }
    }
}

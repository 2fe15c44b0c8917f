namespace Talrovel.Common.Partslist.Exportfilter.Gaeb2000
{
    /// <summary>
    /// Ein Objekt einer GAEB-2000-Datei: <c>#begin[Schlüsselwort]</c>, seine Elemente <c>[Name]Wert[end]</c>,
    /// <c>#end[Schlüsselwort]</c>.
    /// </summary>
    public abstract class Gaeb2000Objekt
    {
        public abstract string Schlüsselwort { get; }

        public string OpeningObjektTag => $"#begin[{Schlüsselwort}]";

        public string ClosingObjektTag => $"#end[{Schlüsselwort}]";

        public abstract string[] GetObjektText();

        /// <summary>
        /// Gibt das Element <paramref name="name"/> mit seinem Wert zurück, ein leerer Wert gibt einen leeren Text.
        /// </summary>
        protected static string GetElement(string name, string wert)
        {
            return string.IsNullOrEmpty(wert) ? string.Empty : $"[{name}]{wert}[end]";
        }
    }
}

namespace Talrovel.VDIErweiterungen.Model
{
    /// <summary>
    /// Erweiterung der technischen Daten eines Artikels; the article number is the key under which
    /// the adapters look it up and under which the files of one sheet are merged.
    /// </summary>
    public abstract class TechnischeDatenErweiterung
    {
        public string ArtikelNummer { get; set; }
    }
}

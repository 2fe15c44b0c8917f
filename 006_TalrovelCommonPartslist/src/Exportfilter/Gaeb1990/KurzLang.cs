namespace Talrovel.Common.Partslist.Exportfilter.Gaeb1990
{
    /// <summary>
    /// Kennzeichen der GAEB-90-Übergabe: Kurztext- oder Langtext-Leistungsverzeichnis.
    /// </summary>
    public enum KurzLang
    {
        K,
        L,
    }
}

namespace Talrovel.Material.TechnicalData.SanitärObjekte
{
    /// <summary>
    ///     Bodenablauf mit Rückstauverschluss
    /// </summary>
    public interface IBodenRückstauVerschluss : ISanitärObjekt
    {
        /// <summary>
        /// Number of flaps of the backwater closure.
        /// </summary>
        int AnzahlKlappen { get; }
    }
}

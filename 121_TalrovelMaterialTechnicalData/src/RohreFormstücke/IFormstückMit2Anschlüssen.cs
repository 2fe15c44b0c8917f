namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.Common.Domaintypes.Hydraulik;

    /// <summary>
    /// Stellt die Basisschnittstelle für Formstücke mit genau 2 Anschlüssen dar.
    /// </summary>
    public interface IFormstückMit2Anschlüssen : IFormstück, IBauteilMitZweiAnschlüssen, IProduktMitAnschlussAbständen, IFormstückZusatz
    {
        /// <summary>
        /// Den Zetawert eines Formstücks.
        /// Kapselt den Zetawert seiner vergleichsweise komplexen Herkunft.
        /// Ist normalerweise der ausgabeWert.
        /// </summary>
        ZetaWert ZetaWert { get; }

        /// <summary>
        /// Versucht den Zetawert eines Formstücks zu holen.
        /// Die Methode kapselt die normalerweise mehrphasige Logik um den Zeta-Wert für ein Formstück mit zwei Anschlüssen auszuwerten.
        /// </summary>
        ZetaWert? TryGetZetaWert();

        /// <summary>
        /// Holt die Einzelwiderstandskennung sie als Enumerable.
        /// </summary>
        EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen { get; }

        /// <summary>
        /// Kraftschlüssigkeit ist eine Eigenschaft von passenden Armaturen.
        /// </summary>
        bool Kraftschlüssig { get; }
    }
}

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.Common.Domaintypes.Geometrie;

    /// <summary>
    /// Stellt die Basisschnittstelle für Formstücke dar.
    /// </summary>
    public partial interface IFormstück : IRohrSystemProdukt
    {
        /// <summary>
        /// Holt die datanormgemäße Einzelwiderstandskurzbezeichnung als Zeichenkette.
        /// </summary>
        string EinzelwiderstandsKurzzeichenAsString { get; }

        /// <summary>
        /// Null means the fitting has no type assigned.
        /// </summary>
        FittingType? FittingType { get; }

        /// <summary>
        /// Null where the fitting has no angle.
        /// </summary>
        Winkel? Angle { get; }
    }
}

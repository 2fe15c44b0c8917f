namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Stellt die Informationen eines Kreuzförmigen Formstückes bereit.
    /// </summary>
    public interface IKreuzFormStück : IVerzweigungsStück
    {
        /// <summary>
        /// Second branch connection added to the one inherited from IVerzweigungsStück.
        /// </summary>
        IGeometrieAnschlussDaten VerzweigungAnschlussAbzweig2 { get; }
    }
}

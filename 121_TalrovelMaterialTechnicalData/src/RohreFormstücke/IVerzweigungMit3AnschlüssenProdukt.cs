namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für Produkte mit 3 Anschlüssen wie z.b. Alpha- / Beta- Verzweigung
    /// </summary>
    public interface IVerzweigungMit3AnschlüssenProdukt : IVerzweigungsProdukt
    {
        /// <summary>
        /// Gibt das Produkt an
        /// </summary>
        ITformStück Produkt { get; }
    }
}

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// A cleaning opening (sheet 29, Typ 19): a fitting read like an adapter.
    /// </summary>
    public interface IReinigungsÖffnung : IAdapter
    {
    }
}

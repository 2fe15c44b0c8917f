namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// An apparatus sits between two connections whose geometry it gives (its Blatt 17 adapter lists this interface).
    /// </summary>
    public partial interface IApparat : RohreFormstücke.IBauteilMitZweiAnschlüssen
    {
    }
}

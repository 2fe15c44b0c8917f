namespace Talrovel.Material.TechnicalData.PumpProviders.Model
{
    /// <summary>
    /// Eine Pumpe, deren Druck zwischen MinP und MaxP eingestellt wird (Betriebsart Pmax);
    /// PumpSerializer setzt beide Werte aus pmin und pmax der Datei.
    /// </summary>
    public interface IPMinPMaxSetAblePump
    {
        double MinP { get; set; }

        double MaxP { get; set; }
    }
}

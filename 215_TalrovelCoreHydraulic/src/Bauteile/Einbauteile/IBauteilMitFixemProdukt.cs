namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// A component whose product is not sized but taken as it stands in its product sequence; the
    /// product is assigned before the design.
    /// </summary>
    public interface IBauteilMitFixemProdukt : IBauteilMitProdukt
    {
    }
}

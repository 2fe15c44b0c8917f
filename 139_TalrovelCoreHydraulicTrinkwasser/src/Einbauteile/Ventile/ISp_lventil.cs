namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    /// <summary>
    /// Marks a flushing valve (or a cold-water regulating valve used as one) on a flushing path.
    /// </summary>
    public interface ISpülventil
    {
    }
}

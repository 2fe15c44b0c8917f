namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler
{
    /// <summary>
    /// Marks a ring-starting component that flushes its ring.
    /// </summary>
    public interface IIstRingSpülend
    {
    }

    /// <summary>
    /// Marks a ring-starting component whose through-passage is sized apart from its ring.
    /// </summary>
    public interface IIstDurchgangUnabhängigVonRingDimensionierbar
    {
    }
}

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// A single resistance whose pressure loss is computed by the component itself, not from a
    /// zeta value; a section adds these losses separately.
    /// </summary>
    public interface IEinzelWiderstandOhneZetaWert : IEinzelWiderstand
    {
    }

    /// <summary>
    /// A backflow preventer: its pressure loss is counted on its own, and it lets no flow back.
    /// </summary>
    public interface IRückflussverhinderer : IEinzelWiderstand
    {
    }
}

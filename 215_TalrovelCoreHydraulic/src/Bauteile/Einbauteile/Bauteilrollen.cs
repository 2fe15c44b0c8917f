using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// A component that appears in the bill of materials.
    /// </summary>
    public interface IMaterialListenBauteil : IRohrnetzBauteil
    {
    }

    /// <summary>
    /// A fitting (bend, coupling, reducer, ...).
    /// </summary>
    public interface IFormstückBauteil : IRohrnetzBauteil
    {
    }

    /// <summary>
    /// A component at which a section ends.
    /// </summary>
    public interface ITeilstreckenBeendendesBauteil : IRohrnetzBauteil
    {
    }

    /// <summary>
    /// A component at which a section starts.
    /// </summary>
    public interface ITeilstreckenStartendesBauteil : IRohrnetzBauteil
    {
    }

    /// <summary>
    /// A component that encloses the pipe (fire collar, ...).
    /// </summary>
    public interface IRohrUmfassendesBauteil : IRohrnetzBauteil
    {
    }

    /// <summary>
    /// A component that takes the place of the section's bends.
    /// </summary>
    public interface IEinbauteilErsetztWinkel
    {
    }

    /// <summary>
    /// A component whose product is determined by the design and cannot be set by the user.
    /// </summary>
    public interface IIstBauteilMitNichtEinstellbaremProdukt
    {
    }
}

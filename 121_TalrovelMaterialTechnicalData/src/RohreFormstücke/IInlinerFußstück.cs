/*
 * An inliner foot piece: a two-connection fitting that also names inlet and outlet connections for
 * both Pwh and Pwhc.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    public interface IInlinerFußstück : IFormstückMit2Anschlüssen
    {
        IGeometrieAnschlussDaten EingangPwh { get; }

        IGeometrieAnschlussDaten AusgangPwh { get; }

        IGeometrieAnschlussDaten EingangPwhc { get; }

        IGeometrieAnschlussDaten AusgangPwhc { get; }
    }
}

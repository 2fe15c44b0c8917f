/*
 * An inliner head piece: like the foot piece, but Pwhc has only an outlet, with no EingangPwhc.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    public interface IInlinerKopfstück:IFormstückMit2Anschlüssen
    {
        IGeometrieAnschlussDaten EingangPwh { get; }

        IGeometrieAnschlussDaten AusgangPwh { get; }

        IGeometrieAnschlussDaten AusgangPwhc { get; }
    }
}

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// The connection value must match exactly the output flow of the object's network node.
    /// </summary>
    public interface IEntwässerungsObjektMitAnschlussWert : IEntwässerungsObjekt, IRohrnetzBauteil
    {
        /// <summary>
        ///     Zeitwert [l/s]
        ///     Entspricht genau dem Output-Volumenstrom eines Knotens.
        /// </summary>
        Volumenstrom GetAnschlussWert();
    }
}

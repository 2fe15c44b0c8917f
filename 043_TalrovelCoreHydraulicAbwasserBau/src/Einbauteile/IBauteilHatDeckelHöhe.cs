/*
 * Gives a pipe network component with a drainage area label an optional, settable Deckelhöhe as
 * well.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IBauteilHatDeckelHöhe : IHatEntwässerungsflächenbezeichnung, IRohrnetzBauteil
    {
        Länge? Deckelhöhe { get; set; }
    }
}

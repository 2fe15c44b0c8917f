/*
 * Gives a pipe network component a settable drainage area label and a read-only
 * IstFreiflächenBauteil flag.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface IHatEntwässerungsflächenbezeichnung : IRohrnetzBauteil
    {
        string Entwässerungsflächenbezeichnung { get; set; }

        bool IstFreiflächenBauteil { get; }
    }
}

/*
 * Combines Deckelhöhe, BerechneteAusgangsHöhe and material list membership with a read-only
 * IstOffenerSchacht and SymbolGeschlossen, plus a settable Durchmesser and Höhe.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    public interface ISchacht : IBauteilHatDeckelHöhe, IEinbauteilHatBerechneteAusgangsHöhe, IMaterialListenBauteil
    {
        bool IstOffenerSchacht { get; }

        string SymbolGeschlossen { get; }

        Durchmesser Durchmesser { get; set; }

        Länge Höhe { get; set; }
    }
}

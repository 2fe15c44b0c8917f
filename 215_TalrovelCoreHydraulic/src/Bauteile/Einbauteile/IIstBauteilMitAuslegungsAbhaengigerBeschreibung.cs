/*
 * Contract for components whose description text depends on the section's flow direction.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    public interface IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        string GetBeschreibung(Fließrichtung teilstreckenFließrichtung);
    }
}

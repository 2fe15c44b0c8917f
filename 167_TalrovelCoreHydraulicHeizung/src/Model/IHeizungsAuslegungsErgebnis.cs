/*
 * Exposes the result of a heating design run: distribution systems, circulation plants, hydraulic
 * circuits, flow paths and pipe sections, plus per-section hydraulic results. Teilstrecken and
 * AlleTeilstrecken are separate members, and flow paths can be looked up for a single end
 * component. SortiereErgebnis is a void call that reorders the result, and
 * GetÜbergabeAbschnittTeilstrecken returns a circuit's sections together with their transfer
 * pressure loss.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.Ergebnis;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    public interface IHeizungsAuslegungsErgebnis : IAuslegungsErgebnis
    {
        IEnumerable<IThermischesVerteilsystem> ThermischeVerteilsysteme { get; }
        IEnumerable<IThermischeZirkulationsAnlage> ThermischeZirkulationsAnlagen { get; }
        IEnumerable<IHydraulischerKreis> HydraulischeKreise { get; }
        IEnumerable<IHeizungsFließweg> Fließwege { get; }
        IEnumerable<HeizungsTeilstrecke> Teilstrecken { get; }
        IEnumerable<HeizungsTeilstrecke> AlleTeilstrecken { get; }
        IEnumerable<IHeizungsFließweg> GetFließwege(IEndbauteil endbauteil);
        HydraulischeAbschnittsErgebnisse HydraulischeAbschnittsErgebnisse { get; }
        void SortiereErgebnis();
        TeilstreckenMitÜbergabeKreisDruckVerlust GetÜbergabeAbschnittTeilstrecken(IHydraulischerKreis hydraulischerKreis);
    }
}

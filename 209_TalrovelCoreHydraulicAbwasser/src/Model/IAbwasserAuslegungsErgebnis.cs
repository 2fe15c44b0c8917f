/*
 * Exposes the outcome of a wastewater design run: the designed pipe sections, the flow paths and
 * the systems that group them, lift-station results, and open-area results keyed by string. It
 * builds on the general design-result contract.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    public interface IAbwasserAuslegungsErgebnis : IAuslegungsErgebnis
    {
        IEnumerable<AbwasserTeilstrecke> Teilstrecken { get; }

        IEnumerable<AbwasserTeilstrecke> AlleTeilstrecken { get; }

        IEnumerable<IAbwassersystemFließweg> Fließwege { get; }

        /// <summary>
        /// The material repository is passed in rather than held by the result, so the caller
        /// chooses which material data the lift-station results are built from.
        /// </summary>
        IEnumerable<AbwasserHebeAnlageErgebnis> GetAbwasserHebeAnlagenErgebnisse(Core.Material.Contracts.IMaterialRepository material);

        IEnumerable<IAbwassersystem> Abwassersysteme { get; }

        /// <summary>
        /// Gibt zur übergebenen Entwässerungsobjekten-Referenz das Fließweg-Objekt zurück.
        /// </summary>
        /// <param name="entwässerungsObjekt">Die Entwässerungsobjekt-Referenz.</param>
        /// <returns>Der zu übergebenen Entwässerungsobjekten-Referenz zugehörige Fließweg.</returns>
        IAbwassersystemFließweg TryGetFließweg(IEntwässerungsObjekt entwässerungsObjekt);

        IDictionary<string,FreiflächenErgebnis> FreiflächenErgebnisse { get; }
    }

}

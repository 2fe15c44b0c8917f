/*
 * Orders the first sections of heating flow paths so that a group's section comes only after every
 * remaining group it feeds. Paths are grouped by first section, and each pass takes the first
 * group whose paths never end at a generator installed in another remaining group's first section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    internal static class StartTeilstreckenBerechnungsService
    {
        #region Methods

        /// <summary>
        /// An empty array yields an empty result, and a path with no sections makes First throw.
        /// </summary>
        public static IEnumerable<FluidTeilstrecke> Berechne(IHeizungsFließweg[] fließwege)
        {
            var startTeilstrecken = new List<FluidTeilstrecke>();

            // Startgruppen erzeugen
            var startgruppen = fließwege.GroupBy(fw => fw.Teilstrecken.First()).ToList();

            // ToDictionary throws if a path appears twice, so each path must be listed once.
            var endbauteileLookup = fließwege.ToDictionary(fw => fw, fw => fw.GetEndbauteil());

            while (startgruppen.Any())
            {
                IGrouping<FluidTeilstrecke, IHeizungsFließweg> gruppe = null;

                // Hat die Gruppe keine Verbindung zu einer anderen Endgruppe (Der Erzeuger des Endbauteils versorgt eine andere Endgruppe), dann 
                // ist sie eine Endgruppe
                foreach (var g in startgruppen)
                {
                    var andereGruppen = startgruppen.Except(new[] { g }).ToArray();
                    // Example: if A's path ends at generator E and E is installed in B's first
                    // section, A is skipped while B remains, giving B before A.
                    if (!FließwegGruppeHatNachfolgerGruppe(g, andereGruppen, endbauteileLookup))
                    {
                        gruppe = g;
                        break;
                    }
                }

                // When every remaining group feeds another, take the first so each pass removes
                // one group and the loop ends.
                if (gruppe == null)
                {
                    gruppe = startgruppen.First();
                }

                startTeilstrecken.Add(gruppe.Key);
                startgruppen.Remove(gruppe);
            }

            return startTeilstrecken.Distinct().ToArray();
        }

        private static bool FließwegGruppeHatNachfolgerGruppe(IGrouping<FluidTeilstrecke, IHeizungsFließweg> gruppe, IGrouping<FluidTeilstrecke, IHeizungsFließweg>[] restlicheGruppen,
                                                              IDictionary<IHeizungsFließweg, IEndbauteil> fließwegEndbauteile)
        {
            foreach (var fliessweg in gruppe)
            {
                // End components that are not thermal generators never create a successor link.
                var erzeuger = fließwegEndbauteile[fliessweg] as IThermischerErzeuger;
                if (erzeuger != null)
                {
                    if (IstErzeugerEinerGruppe(erzeuger, restlicheGruppen))
                    {
                        // Fließweg wird Nachfolger
                        return true;
                    }
                }
            }

            return false;
        }

        private static bool IstErzeugerEinerGruppe(IThermischerErzeuger erzeuger, IGrouping<FluidTeilstrecke, IHeizungsFließweg>[] gruppen)
        {
            foreach (var grp in gruppen)
            {
                // The installed part must belong to this same generator instance, compared by
                // reference, and count as a generator's installed part.
                if (grp.Key.Einbauteile.Any(eb => (object)eb.HauptBauteil == erzeuger && eb.IstEinbauteilVonThermischerErzeuger()))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion
    }
}

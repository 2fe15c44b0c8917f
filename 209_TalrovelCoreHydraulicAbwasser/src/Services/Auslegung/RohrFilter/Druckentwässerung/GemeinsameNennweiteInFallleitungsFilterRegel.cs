/*
 * Forces each chain of consecutive fall pipe or offset sections onto common nominal sizes. Chains
 * are built from the flow paths, and each FallleitungsKette works out the pipes allowed for its
 * sections from the shared dictionary. The dictionary entries are then overwritten with those
 * results, and a design reason or note is added wherever a section lost pipes.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung
{
    internal class GemeinsameNennweiteInFallleitungsFilterRegel
    {
        public void ReduziereAufGemeinsameRohre(
            IDictionary<Teilstrecke, IRohr[]> verfügbareRohre,
            IEnumerable<IAbwassersystemFließweg> fließwege)
        {
            var allgemeinePerieden = TeilstreckenTypKettenErkennungsService.ErkenneTeilstreckenTypDictionary(fließwege, ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug());
            var fallleitungsKetten = TeilstreckenTypKettenErkennungsService.GetKetten(allgemeinePerieden).Select(k => new FallleitungsKette(k)).ToArray();

            // Every chain is checked before this method writes any entry. A chain that finds no
            // common size throws the invalid-section exception taken from the returned message,
            // and the loop below is never reached.
            foreach (var kette in fallleitungsKetten)
            {
                var msg = kette.TryBestimmeGemeinsameNennweiten(verfügbareRohre, true);
                if (msg != null)
                    throw msg.TryGetExceptionOfType<Teilstrecken.Exceptions.InvalidTeilstreckenException>();
            }

            foreach (var kette in fallleitungsKetten)
            {
                foreach (var teilstrecke in kette.Teilstrecken)
                {
                    var rohre = kette.VerfügbareFallLeitungsRohre[teilstrecke];
                    // This compares against the number of pipes the section had before.
                    if (rohre.Length < verfügbareRohre[teilstrecke].Length)
                    {
                        // A section left with one pipe gets a reduction reason, while a section
                        // left with several gets only a note carrying the same text.
                        if (rohre.Length == 1)
                        {
                            teilstrecke.AuslegungsGründe
                                       .AddGrundFürReduzierungAuf1Rohr(
                                                                       DimensionierungsGrundlagen.Abwasser.KeineNennweitenÄnderungInFallleitungen);
                        }
                        else
                        {
                            teilstrecke.AuslegungsGründe
                                       .AddHinweis(
                                                   DimensionierungsGrundlagen.Abwasser.KeineNennweitenÄnderungInFallleitungen);
                        }
                    }

                    // The entry is written even when nothing was removed, so every section in a
                    // chain ends up holding the chain's array.
                    verfügbareRohre[teilstrecke] = rohre;
                }
            }
        }
    }
}

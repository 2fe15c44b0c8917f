/*
 * Builds flushing systems from calculated flow paths. Collective flushing paths are grouped by the
 * single EntnahmeSpülventilB each one contains, and each group becomes one SammelSpülAnlage. For
 * each path, the supply sections are taken from the first PWC/PWH withdrawal path that feeds into
 * the path's last section. The resulting paths are then sorted by length.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Fließwege;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.SpülAnlagen
{
    internal class SpülAnlagenErmittlungsRegel
    {
        private readonly ITeilstreckenVolumenstromDetailsFactory _volumenstromDetailsFactory;

        public SpülAnlagenErmittlungsRegel(ITeilstreckenVolumenstromDetailsFactory volumenstromDetailsFactory)
        {
            _volumenstromDetailsFactory = volumenstromDetailsFactory;
        }

        public IEnumerable<ISammelSpülAnlage> ErzeugeSpülAnlagen(IEnumerable<IFluidFließweg> fließwege, bool normVolumenströmeVerwenden)
        {
            // The input is enumerated twice below, so it is turned into an array once unless it
            // already is a FluidFließweg array.
            var häufigkeitsFließwege = (fließwege as FluidFließweg[]) ?? fließwege.ToArray();
            var pwcPwhEntnahmeFließwege = häufigkeitsFließwege.OfType<IPwcPwhEntnahmeFließweg>().ToArray();

            // Single throws if a collective flushing path holds no EntnahmeSpülventilB or more
            // than one. The Select is lazy, so each enumeration of the result builds new systems.
            return häufigkeitsFließwege.OfType<ISammelSpülFließweg>().ToArray().GroupBy(
                                    fw => fw.Bauteile.OfType<EntnahmeSpülventilB>().Single()).Select(
                                    gruppe => ErzeugeSpülAnlagen(gruppe.Key, gruppe, pwcPwhEntnahmeFließwege, normVolumenströmeVerwenden));
        }


        private ISammelSpülAnlage ErzeugeSpülAnlagen(EntnahmeSpülventilB bVentil, IEnumerable<ISammelSpülFließweg> fließwegRückläufe, IEnumerable<IPwcPwhEntnahmeFließweg> pwcPwhEntnahmeFließwege, bool normVolumenströmeVerwenden)
        {
            var spülFließwege = fließwegRückläufe.Select(spülFließweg => ErzeugeSpülFließweg(spülFließweg, pwcPwhEntnahmeFließwege, normVolumenströmeVerwenden)).ToList();
            // The comparer is given the list it sorts.
            spülFließwege.Sort(new FließwegNachLängeComparer<ISpülAnlagenFließweg>(spülFließwege));
            return new SammelSpülAnlage(spülFließwege, bVentil);
        }

        private ISpülAnlagenFließweg ErzeugeSpülFließweg(ISammelSpülFließweg sammelSpülFließweg, IEnumerable<IPwcPwhEntnahmeFließweg> pwcPwhEntnahmeFließwege, bool normVolumenströmeVerwenden)
        {
            return new SpülAnlagenFließweg(ErmittleVorlauf(sammelSpülFließweg, pwcPwhEntnahmeFließwege).ToArray(), sammelSpülFließweg, _volumenstromDetailsFactory, normVolumenströmeVerwenden);
        }

        private IEnumerable<TrinkwasserTeilstrecke> ErmittleVorlauf(ISammelSpülFließweg sammelSpülFließweg,
            IEnumerable<IPwcPwhEntnahmeFließweg> pwcPwhEntnahmeFließwege)
        {
            // The return path's last section is the point where a supply path must branch off.
            var ruckLaufFliesswegletzteTeilstrecke = sammelSpülFließweg.Teilstrecken.Last();

            // The withdrawal paths are searched in the order given, and the first one that
            // connects wins.
            foreach (IPwcPwhEntnahmeFließweg pwcPwhEntnahmeFließweg in pwcPwhEntnahmeFließwege)
            {
                List<TrinkwasserTeilstrecke> vorlaufteilstrecken = new List<TrinkwasserTeilstrecke>();

                foreach (TrinkwasserTeilstrecke trinkwasserTeilstrecke in pwcPwhEntnahmeFließweg.Teilstrecken)
                {
                    // Sections are collected from the start of the withdrawal path up to and
                    // including the one that feeds the return section.
                    vorlaufteilstrecken.Add(trinkwasserTeilstrecke);

                    if (trinkwasserTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(ruckLaufFliesswegletzteTeilstrecke))
                    {
                        return vorlaufteilstrecken;
                        
                    }
                    // A connection is also accepted if it exists only in the flushing (Spülung) operating case
                    // rather than in the design case.
                    if (trinkwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Spülung).AbgehendeTeilstrecken.Contains(ruckLaufFliesswegletzteTeilstrecke))
                    {
                        return vorlaufteilstrecken;
                    }
                }
            }

            // Reached when no withdrawal path branches into the return section, including when
            // there are no withdrawal paths.
            throw new InvalidOperationException("Ungültiger Spülfließweg '" + sammelSpülFließweg+"': Keine Verbindung mit einer PWC Vorlaufteilstrecke gefunden.");
        }
    }
}

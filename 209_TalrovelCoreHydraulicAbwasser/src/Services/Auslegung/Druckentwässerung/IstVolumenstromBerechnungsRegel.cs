/*
 * Runs the flow balancing on the actual (Ist) data of each pressure drainage system. For each
 * system, it sets the Ist flow of each start segment from a cached value for its id or, failing
 * that, from the target (Soll) flow. It then sums inflows from the shared end segment upstream and
 * runs the base balancing. The resulting start flows are written to the roof drain or emergency
 * overflow object, and the start flows are stored by segment id.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    public class IstVolumenstromBerechnungsRegel : IstVolumenstromBerechnungsBasis
    {
        /// <summary>
        /// Keyed by segment id; MerkeVolumenströme writes it and SetzeInitialeVolumenströme clears
        /// and reads it.
        /// </summary>
        private readonly Dictionary<string, Volumenstrom> _teilstreckenVolumenströmeCache =
            new Dictionary<string, Volumenstrom>();

        public IstVolumenstromBerechnungsRegel(ProgressManager progressManager) : base(progressManager,
            "Berechnung der Ist-Volumenströme")
        {
        }

        public void Execute(IEnumerable<IAbwassersystem> abwassersysteme)
        {
            var abwassersystemeArray = abwassersysteme.ToArray();

            var druckentwässerungsSysteme =
                abwassersystemeArray.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung);
            foreach (var abwassersystem in druckentwässerungsSysteme)
            {
                ProgressManager.MerkeAbwassersystemNummer(abwassersystem.Nummer, abwassersystemeArray.Length);

                // Each path must have an available pressure; otherwise the .Value access fails
                // before balancing starts.
                var fließwegInfos = abwassersystem.Fließwege.Cast<IDruckentwässerungsFließweg>()
                    .Select(fw => new FließwegInfo(fw.TeilstreckenInFließrichtung.Cast<DruckentwässerungsTeilstrecke>().ToArray(),
                        fw.VerfügbarerDruck.Value))
                    .ToArray();

                // The shared end segment is the root from which inflows are summed upstream.
                var gemeinsameEndTeilstrecke = (DruckentwässerungsTeilstrecke) abwassersystem.GemeinsameEndTeilstrecke;

                // Flows must be set and summed before balancing, because the base computes every
                // pressure loss from the current Ist flows.
                SetzeInitialeVolumenströme(fließwegInfos, gemeinsameEndTeilstrecke);
                base.Execute(fließwegInfos);

                //Setzen Volumenstrom Regenwasser für Notabfluss und Dachablauf
                foreach (var fließweg in fließwegInfos)
                {
                    var startTeilstrecke = fließweg.TeilstreckenInFließrichtung.First();
                    var volumenstrom = startTeilstrecke.AuslegungsFall
                        .GetDruckentwässerungsIstDaten().Volumenstrom;

                    // Den Notabfluß je Dimensionierungsberechnung auf die berechneten Volumenströme einstellen
                    var dachEntwässerungsObjekt =
                        startTeilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>().LastOrDefault();
                    // Only the last roof drainage object on the start segment is updated, and only
                    // if it is one of the two subtypes below.
                    if (dachEntwässerungsObjekt != null)
                    {
                        if (dachEntwässerungsObjekt is NotablaufDruckentwässerung notablaufDruckentwässerung)
                            notablaufDruckentwässerung.SetRegenwasserIstAbfluss(volumenstrom.Value);

                        else if (dachEntwässerungsObjekt is DachablaufDruckentwässerung dachablaufDruckentwässerung)
                            dachablaufDruckentwässerung.SetRegenwasserIstAbfluss(volumenstrom.Value);
                    }
                }

                MerkeVolumenströme(fließwegInfos);
            }
        }

        /// <summary>
        /// Distinct sets a start segment shared by several paths only once; summing then runs from
        /// the shared end segment over the whole network.
        /// </summary>
        private void SetzeInitialeVolumenströme(IEnumerable<FließwegInfo> fließwege, DruckentwässerungsTeilstrecke gemeinsameEndTeilstrecke)
        {
            _teilstreckenVolumenströmeCache.Clear();

            var teilstrecken = fließwege.Select(fw => fw.TeilstreckenInFließrichtung.First()).Distinct().ToArray();
            foreach (var teilstrecke in teilstrecken)
            {
                var druckentwässerungsDaten = GetDruckentwässerungsDatenToAdjust(teilstrecke);
                if (_teilstreckenVolumenströmeCache.TryGetValue(teilstrecke.TeilstreckenId, out var volumenstrom))
                {
                    druckentwässerungsDaten.Volumenstrom = volumenstrom;
                }
                else
                {
                    var druckentwässerungsSolldaten = teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten();
                    druckentwässerungsDaten.Volumenstrom = druckentwässerungsSolldaten.Volumenstrom.Value;
                }
            }

            SetzeEingehendeVolumenströme(gemeinsameEndTeilstrecke);
        }

        private void MerkeVolumenströme(IEnumerable<FließwegInfo> fließwege)
        {
            foreach (var fließweg in fließwege)
            {
                var startTeilstrecke = fließweg.TeilstreckenInFließrichtung.First();
                var druckentwässerungsDaten = GetDruckentwässerungsDatenToAdjust(startTeilstrecke);
                _teilstreckenVolumenströmeCache[startTeilstrecke.TeilstreckenId] = druckentwässerungsDaten.Volumenstrom.Value;
            }
        }

        protected override DruckentwässerungsDaten GetDruckentwässerungsDatenToAdjust(
            DruckentwässerungsTeilstrecke teilstrecke)
        {
            return teilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten();
        }

        /// <summary>
        /// The base uses this value to skip paths without positive flow and to reject steps that
        /// would make the flow negative.
        /// </summary>
        protected override Volumenstrom GetFließwegStartVolumenstrom(FließwegInfo fließweg)
        {
            var startTeilstrecke = fließweg.TeilstreckenInFließrichtung.First();
            var druckentwässerungsDaten = GetDruckentwässerungsDatenToAdjust(startTeilstrecke);
            return druckentwässerungsDaten.Volumenstrom.Value;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services.Physik;
using Talrovel.Core.Material.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    /// <summary>
    /// The temperature along a circulation loop, supply then return, as the circulation design of the
    /// operating case left it in the sections: one point at each section's inlet and outlet over the
    /// unrolled loop length. A section without a temperature continues at the one before it, the first at
    /// the heater's supply temperature. The limit line lies the permitted spread away from that supply
    /// temperature (for cold water the spread is negative, so the limit lies above it).
    /// </summary>
    public class ZirkulationsKreisTemperaturVerlaufViewModel : ITemperaturVerlaufViewModel
    {
        public ZirkulationsKreisTemperaturVerlaufViewModel(
            IEnumerable<TrinkwasserTeilstrecke> vorlauf,
            IEnumerable<TrinkwasserTeilstrecke> rücklauf,
            Temperatur initialVorlaufTemperatur,
            TemperaturDifferenz maximalZulässigeSpreizung,
            InlinerTemperaturverlaufBerechnungRegel inlinerTemperaturverlaufBerechnungRegel,
            IEnumerable<Ringleitung> ringleitungen,
            TrinkwasserOptionen trinkwasserOptionen,
            BetriebsFall betriebsFall,
            Action<Teilstrecke> setSelectedTeilstrecke,
            IMaterialRepository materialRepository)
        {
            SetSelectedTeilstrecke = setSelectedTeilstrecke;
            var temperatur = initialVorlaufTemperatur;
            double position = 0;
            foreach (var teilstrecke in vorlauf.Concat(rücklauf))
            {
                var daten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten();
                var ende = position + teilstrecke.Länge.GetGlobalValueInM();
                TemperaturKurve.Add(new WertePaar(position, (daten.EingangsTemperatur ?? temperatur).InGradC));
                temperatur = daten.AusgangsTemperatur ?? daten.EingangsTemperatur ?? temperatur;
                TemperaturKurve.Add(new WertePaar(ende, temperatur.InGradC));
                TeilstreckenAbschnitte[teilstrecke] = new WertePaar(position, ende);
                position = ende;
            }

            GrenzTemperatur = initialVorlaufTemperatur - maximalZulässigeSpreizung;
            GrenzTemperaturGerade = new List<WertePaar> { new(0, GrenzTemperatur.InGradC), new(position, GrenzTemperatur.InGradC) };
            YMax = Math.Max(TemperaturKurve.Select(p => p.Y).DefaultIfEmpty(0).Max(), GrenzTemperatur.InGradC) * 1.1;
        }

        public Action<Teilstrecke> SetSelectedTeilstrecke { get; }

        public List<WertePaar> TemperaturKurve { get; } = new List<WertePaar>();

        public Temperatur GrenzTemperatur { get; }

        public List<WertePaar> GrenzTemperaturGerade { get; }

        public double YMax { get; }

        /// <summary>
        /// Start and end of each section along the unrolled loop.
        /// </summary>
        public Dictionary<Teilstrecke, WertePaar> TeilstreckenAbschnitte { get; } = new Dictionary<Teilstrecke, WertePaar>();

        public List<WertePaar>? SelectedTeilstreckeSection { get; private set; }

        public void OnSelectedTeilstreckenChanged(IEnumerable<Teilstrecke>? selectedTeilstrecken)
        {
            var teilstrecke = selectedTeilstrecken?.FirstOrDefault();
            SelectedTeilstreckeSection = teilstrecke != null && TeilstreckenAbschnitte.TryGetValue(teilstrecke, out var abschnitt)
                ? new List<WertePaar> { new(abschnitt.X, YMax), new(abschnitt.Y, YMax), new(abschnitt.Y, 0), new(abschnitt.X, 0) }
                : null;
        }
    }
}

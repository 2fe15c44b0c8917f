/*
 * Wraps one result view model of a draw-off section so a report can read its values as flat
 * properties. The section and its operating-case data are copied once in the constructor. Every
 * other property reads the wrapped view model again on each access, so later changes to that view
 * model show up in the report. Optional loss, gradient and coefficient values fall back to zero,
 * but the mean flow velocity must be present.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class EntnahmeTeilstreckenErgebnisReportModel
    {
        public EntnahmeTeilstreckenErgebnisReportModel(EntnahmeTeilstreckeErgebnisViewModel entnahmeTeilstreckeErgebnisViewModel)
        {
            _entnahmeTeilstreckeErgebnisViewModel = entnahmeTeilstreckeErgebnisViewModel;
            // Teilstrecke stays settable after construction, and LaufendeNummer reads the section
            // number from whatever section is assigned at the time it is read.
            Teilstrecke = entnahmeTeilstreckeErgebnisViewModel.Teilstrecke;
            TeilstreckenDatenDesBetriebsFalls = entnahmeTeilstreckeErgebnisViewModel.TeilstreckenDatenDesBetriebsFalls;
        }

        private readonly EntnahmeTeilstreckeErgebnisViewModel _entnahmeTeilstreckeErgebnisViewModel;

        public ITeilstreckenDatenDesBetriebsFalls TeilstreckenDatenDesBetriebsFalls { get; }
        public Teilstrecke Teilstrecke { get; set; }
        /// <summary>
        /// Reads the stagnation temperature from the drinking-water data of the operating-case
        /// object captured in the constructor, not from the view model.
        /// </summary>
        public Temperatur? StagnationsTemperatur => TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten().StagnationsTemperatur;
        public DruckVerlust? DruckVerlustStrömungsteiler => _entnahmeTeilstreckeErgebnisViewModel.DruckVerlustAusStrömungsteilern;
        public string DruckstufenId => _entnahmeTeilstreckeErgebnisViewModel.DruckstufenId;
        public int LaufendeNummer => Teilstrecke.Merkmale.TeilstreckenNummer;
        public Länge TeilstreckenLänge => _entnahmeTeilstreckeErgebnisViewModel.LängeDerTeilstrecke;
        public string TeilstreckenTyp => _entnahmeTeilstreckeErgebnisViewModel.LeitungtypDisplayName;
        public string Werksstoff => _entnahmeTeilstreckeErgebnisViewModel.Werkstoff;
        public int? Nennweite => _entnahmeTeilstreckeErgebnisViewModel.Nennweite;
        public Durchmesser? InnenDurchmesser => _entnahmeTeilstreckeErgebnisViewModel.Innendurchmesser;
        public Verhältnis? DämmungsGradNachEnEv => _entnahmeTeilstreckeErgebnisViewModel.DämmungsGradNachNorm;

        public Volumenstrom? VolumenstromGesamt => _entnahmeTeilstreckeErgebnisViewModel.AuslegungsVolumenstrom;
        /// <summary>
        /// Has no fallback. The view model must supply a mean velocity, because reading this
        /// property when that value is null throws InvalidOperationException.
        /// </summary>
        public StrömungsGeschwindigkeit MittlereFließgeschwindigkeit => _entnahmeTeilstreckeErgebnisViewModel.MittlereFließgeschwindigkeit!.Value;
        /// <summary>
        /// Returns the gradient's InHPaProM value as a plain double, or 0 when the view model has
        /// no friction gradient.
        /// </summary>
        public double RohrreibungsdruckgefälleInHaProMeter => _entnahmeTeilstreckeErgebnisViewModel.Rohrreibungsdruckgefälle?.InHPaProM ?? 0;
        /// <summary>
        /// This property and the following loss and coefficient properties substitute Zero for a
        /// missing value, so the report never receives null from them.
        /// </summary>
        public DruckVerlust DruckverlustAusRohrreibung => _entnahmeTeilstreckeErgebnisViewModel.DruckverlustAusRohrreibung ?? DruckVerlust.Zero;
        public ZetaWert SummeDerWiderstandsbeiwerte => _entnahmeTeilstreckeErgebnisViewModel.SummeDerWiderstandsbeiwerte ?? ZetaWert.Zero;
        public DruckVerlust DruckverlustAusEinzelwiderständen => _entnahmeTeilstreckeErgebnisViewModel.DruckVerlustAusEinzelwiderständenMitZetaWert ?? DruckVerlust.Zero;
        public DruckVerlust DruckverlustAusRohrreibungUndEinzelwiderständen => _entnahmeTeilstreckeErgebnisViewModel.DruckverlustAusRohrreibungUndEinzelwiderständen ?? DruckVerlust.Zero;
    }
}

using System.Windows.Media;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle
{
    /// <summary>
    /// Results-table row for one drinking-water section: every figure is read from the drinking-water
    /// result of the operating case the row was built for (the draw-off or a circulation case).
    /// </summary>
    public abstract class TrinkwasserTeilstreckeErgebnisViewModel : HydraulikTeilstreckeErgebnisViewModel
    {
        protected TrinkwasserTeilstreckeErgebnisViewModel(FluidTeilstrecke teilstrecke, ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten,
                                                          TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
            : base(teilstrecke, betriebsFallDaten, teilstreckenBauteilViewModelFactory)
        {
        }

        public new FluidTeilstrecke Teilstrecke => (FluidTeilstrecke)base.Teilstrecke;

        // No part holds the drinking-water pipe-type images.
        public override ImageSource LeitungsartImage => null;

        private TrinkwasserTeilstreckenErgebnis Daten => SafeTeilstreckenDatenDesBetriebsFalls?.GetTrinkwasserDaten();

        public string DruckstufenId => (Teilstrecke as TrinkwasserTeilstrecke)?.DruckstufenId;

        public Volumenstrom? AuslegungsVolumenstrom => Daten?.Volumenstrom;

        public StrömungsGeschwindigkeit? MittlereFließgeschwindigkeit => Daten?.MittlereFließGeschwindigkeit;

        public RWert? Rohrreibungsdruckgefälle => Daten?.Rwert;

        public DruckVerlust? DruckverlustAusRohrreibung => Daten?.DruckVerlustAusRohrreibung;

        public ZetaWert? SummeDerWiderstandsbeiwerte => Daten?.GetZetaWert();

        public DruckVerlust? DruckVerlustAusEinzelwiderständenMitZetaWert => Daten?.DruckVerlustAusEinzelwiderständenMitZetaWert;

        public DruckVerlust? DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert => Daten?.DruckVerlustAusRohrreibungUndEinzelwiderständenMitZetaWert;

        public DruckVerlust? DruckverlustAusRohrreibungUndEinzelwiderständen => Daten?.DruckVerlustAusRohrreibungUndEinzelwiderständen;

        public DruckVerlust? DruckVerlustAusStrömungsteilern => Daten?.DruckVerlustAusStrömungsteilern;

        public DruckVerlust? DruckVerlustAusApparaten => Daten?.DruckVerlustAusApparaten;

        /// <summary>
        /// The section's heat loss as the circulation sizing (DIN) set it in this operating case; null
        /// where the case has none.
        /// </summary>
        public Leistung? WärmeverlustTeilstrecke =>
            TeilstreckenDatenDesBetriebsFalls.TryGetErgebnis<IWärmeVerlustFürZirkulationsAuslegungNachDin>(out var wärmeVerlust) ? wärmeVerlust.WärmeVerlust : null;
    }
}

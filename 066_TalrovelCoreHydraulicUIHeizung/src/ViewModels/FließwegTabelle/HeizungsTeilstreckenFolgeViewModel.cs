/*
 * Wraps the partial routes of one flow path for the heating result table. The constructor stores
 * the pump pressure. Every pressure-loss sum, the available friction gradient, the residual
 * pressure and the R value are computed again from Teilstrecken on each read, and the
 * pump-dependent ones use PumpenDruck. A tooltip property lists the balancing-valve losses for
 * each distinct regulating component. Nothing is cached, so setting PumpenDruck later changes
 * every pump-dependent value on its next read.
 */
namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
    using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
    using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle;
    using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Core.PipeNetwork.Model.Rooms;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

    public class HeizungsTeilstreckenFolgeViewModel : FluidTeilstreckenFolgeViewModel
    {
        /// <summary>
        /// Set by the constructor; the three pump-dependent properties at the end and RWert read it
        /// anew on every access.
        /// </summary>
        public DruckVerlust PumpenDruck { get; set; }

        /// <summary>
        /// Overridden to a fixed zero loss instead of a value computed from the partial routes.
        /// </summary>
        public override DruckVerlust? ApparateDruckverluste => DruckVerlust.Zero;

        /// <summary>
        /// This sum and the ones below are expression bodies, so each is evaluated over
        /// Teilstrecken again on every read; being virtual, derived view models can replace them.
        /// </summary>
        public virtual DruckVerlust? SummeDruckVerlustHeizungsVerbraucher => Teilstrecken.SummeDruckVerlustHeizungsVerbraucher();

        public virtual DruckVerlust? SummeDruckverlustWärmeMengenZähler => Teilstrecken.SummeDruckverlustWärmeMengenZähler();

        public virtual DruckVerlust? SummeDruckverlustMischer => Teilstrecken.SummeDruckverlustMischer();

        public virtual DruckVerlust? SummeDruckverlustHeizungsFilter => Teilstrecken.SummeDruckverlustHeizungsFilter();

        public virtual DruckVerlust? SummeDruckverlustThermostatVentil => Teilstrecken.SummeDruckverlustThermostatVentil();

        public virtual DruckVerlust? SummeDruckverlustRücklaufVerschraubung => Teilstrecken.SummeDruckverlustRücklaufVerschraubung();

        public virtual DruckVerlust? SummeDruckverlustRegelOrgane => Teilstrecken.SummeDruckverlustRegelOrgane();

        public virtual DruckVerlust? DruckverlustStrangRegulierVentile => Teilstrecken.DruckverlustStrangRegulierVentile();

        public virtual DruckVerlust? SummeDruckverlustEinbauteile => Teilstrecken.SummeDruckverlustEinbauteile();

        public virtual DruckVerlust? SummeDruckverlustAllerEinbauteile => Teilstrecken.SummeDruckverlustAllerEinbauteile();

        public virtual DruckVerlust? SummeDruckverlustOhneRegelorgane => Teilstrecken.SummeDruckverlustOhneRegelorgane();

        public virtual DruckVerlust? SummeDruckverlustAbgleich => Teilstrecken.SummeDruckverlustAbgleich();

        public override DruckVerlust? SummeDruckverlustAusRohrreibungUndEinzelwiderständen => Teilstrecken.SummeDruckverlustAusRohrreibungUndEinzelwiderständen();

        public override DruckVerlust? SummeDruckverlustAusRohrreibung => Teilstrecken.SummeDruckverlustAusRohrreibung();

        public override DruckVerlust? SummeDruckverlustAusEinzelwiderständenMitZetawert => Teilstrecken.SummeDruckverlustAusEinzelwiderständenMitZetawert();

        /// <summary>
        /// Builds a multi-line text: a resource heading, then one line per distinct regulating
        /// component made of its BauteilId, a colon, a tab and the loss in hPa. If no partial route
        /// has a regulator, only the heading is returned.
        /// </summary>
        public string SummeDruckverlustAbgleichToolTip
        {
            get
            {
                var rows = new List<string>();

                // Tracks components already listed; Add returns false for a duplicate, so a valve
                // spanning, for example, three partial routes yields one row, taken from the first
                // of them.
                var druckverluxtAbgleichViewModels = new HashSet<IRohrnetzBauteil>();
                foreach (var teilstrecke in Teilstrecken)
                {
                    // A strand regulating valve among the Bauteile takes precedence; only when
                    // there is none is the main component of the first single-pipe flow regulator
                    // sub-part among the Einbauteile used, and if that is absent too, regler stays
                    // null and the route is skipped.
                    var regler = (IRohrnetzBauteil)teilstrecke.Bauteile.OfType<IHeizungsStrangRegulierVentil>().FirstOrDefault() ??
                                     teilstrecke.Einbauteile.OfType<EinrohrVolumenstromReglerSubbauteil>().FirstOrDefault()?.HauptBauteil;
                    if (regler != null && druckverluxtAbgleichViewModels.Add(regler))
                    {
                        // The loss comes from the design case of the partial route where the
                        // component was first met.
                        rows.Add(regler.BauteilId + ":\t" + teilstrecke.AuslegungsFall.GetHeizungsDaten().DruckverlustStrangRegulierVentile.GetGlobalDisplayStringInHPa());
                    }
                }
                var allRows = new[] { Resources.HeizungsTeilstrecken_DruckverlustAusRegulierventilen }.Concat(rows);
                return string.Join("\n", allRows);
            }
        }
        /// <summary>
        /// Converts the available friction gradient, through its hPa value, into an R value per
        /// meter, so it follows any change to PumpenDruck.
        /// </summary>
        public RWert RWert => RWert.FromHPaProM(VerfügbaresRohrreibungsgefälle.InHPa);

        /// <summary>
        /// The base constructor takes medium after fließwegId and laufendeNummer, unlike this
        /// signature.
        /// </summary>
        public HeizungsTeilstreckenFolgeViewModel(IEnumerable<FluidTeilstrecke> teilstrecken, Medium medium, string fließwegId, int laufendeNummer, DruckVerlust druckverlust, IRaumRepository raumRepository)
            : base(teilstrecken, fließwegId, laufendeNummer, medium, raumRepository)
        {
            PumpenDruck = druckverlust;
            // Starts with an empty array of result view models; nothing in this class fills it.
            TeilstreckenViewModels = new HeizungsTeilstreckeErgebnisViewModel[]{ };
        }

        /// <summary>
        /// These three pass PumpenDruck into the Teilstrecken calculations.
        /// </summary>
        public virtual DruckVerlust VerfügbaresRohrreibungsgefälle => Teilstrecken.VerfügbaresRohrreibungsgefälle(PumpenDruck);

        public virtual DruckVerlust? Restdruck => Teilstrecken.Restdruck(PumpenDruck);

        public virtual DruckVerlust? VerfügbarerDruckVerlust => Teilstrecken.VerfügbarerDruckVerlust(PumpenDruck);
    }
}

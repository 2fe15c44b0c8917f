/*
 * Builds the two tabs of a pipe section's component view. One tab has a row per relevant component
 * with its count and summed pressure loss, and the other has the zeta-value rows from the result
 * view model, each with totals. Pressure losses come from a supplied function that yields fluid
 * and flow for the operating case, or else from the operating case's own hydraulic data. Without a
 * result view model both lists stay empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile
{
    public class TeilstreckenBauteileMitDruckverlustViewModel : TeilstreckenBauteileViewModel
    {
        /// <summary>
        /// When set, it replaces the operating case's own hydraulic data in every pressure-loss
        /// calculation.
        /// </summary>
        private readonly Func<ITeilstreckenDatenDesBetriebsFalls, FluidTeilstreckenErgebnis> _getHydraulikDaten;

        /// <summary>
        /// Produces an instance with empty collections and no result view model.
        /// </summary>
        public TeilstreckenBauteileMitDruckverlustViewModel()
            : this(null, null)
        {
        }

        public HydraulikTeilstreckeErgebnisViewModel TeilstreckeErgebnisViewModel =>
            (HydraulikTeilstreckeErgebnisViewModel) base.TeilstreckeErgebnisViewModel;

        public TeilstreckenBauteileMitDruckverlustViewModel(HydraulikTeilstreckeErgebnisViewModel teilstreckeErgebnisViewModel,
            Func<ITeilstreckenDatenDesBetriebsFalls, FluidTeilstreckenErgebnis> getHydraulikDaten = null) : base(teilstreckeErgebnisViewModel)
        {
            // Assigned before the rows are built, because BerechneDruckverlust reads it during
            // construction.
            _getHydraulikDaten = getHydraulikDaten;
            if (teilstreckeErgebnisViewModel == null)
            {
                TeilstreckenBauteile = new ObservableCollection<TeilstreckenBauteileMitDruckverlustBauteilViewModel>();
                Zetawerte = new ObservableCollection<ZetawertItem>();
                return;
            }
            var teilstreckenBauteileDOesArray = GetViewModelsRelevanterBauteile(teilstreckeErgebnisViewModel);
            TeilstreckenBauteile = new ObservableCollection<TeilstreckenBauteileMitDruckverlustBauteilViewModel>(
                teilstreckenBauteileDOesArray.Select(tbvm => new TeilstreckenBauteileMitDruckverlustBauteilViewModel
                {
                    Anzahl = GetAnzahl(tbvm.RohrnetzBauteil),
                    Bezeichnung = tbvm.BauteilBezeichnung,
                    Details = tbvm.BauteilDetails,
                    RohrnetzBauteil = tbvm.RohrnetzBauteil,
                    Druckverlust = BerechneDruckverlust(tbvm.TeilstreckenEinbauteileVonBauteil)
                }).ToArray());

            // Calls BerechneZetaWerte afresh instead of reading the result's cached Zetawerte.
            Zetawerte = new ObservableCollection<ZetawertItem>(TeilstreckeErgebnisViewModel.BerechneZetaWerte());
        }

        public DruckVerlust SummeEinbauteilDruckverluste => TeilstreckenBauteile.Sum(tsb => tsb.Druckverlust);

        public string SummeEinbauteilDruckverlusteStringValue
            => DruckverlustHPaGlobalizer.Global.GetStringValue(SummeEinbauteilDruckverluste, Precision.Plus3);

        /// <summary>
        /// Totals count times zeta over all rows, e.g. rows of 3×0.5 and 1×2.0 give 3.5.
        /// </summary>
        public double SummeSummeZeta => Zetawerte.Sum(z => z.SummeZetaWert);

        public int AnzahlSummeZeta => Zetawerte.Sum(tsb => tsb.Anzahl);

        public override int AnzahlSummeEinbauteile => TeilstreckenBauteile.Sum(tsb => tsb.Anzahl);

        /// <summary>
        /// Each installed part adds its own loss. With the supplied function, fluid and volume flow
        /// are fetched again for every part, and Volumenstrom must have a value there.
        /// </summary>
        private DruckVerlust BerechneDruckverlust(IEnumerable<Core.PipeNetwork.Model.Bauteile.Einbauteil> teilstreckenEinbauteileVonBauteil)
        {
            var td = TeilstreckeErgebnisViewModel.TeilstreckenDatenDesBetriebsFalls;
            var sum = DruckVerlust.Zero;

            foreach (var einbauteil in teilstreckenEinbauteileVonBauteil)
                if (_getHydraulikDaten != null)
                {
                    var hydraulikDaten = _getHydraulikDaten(td);
                    sum += td.BerechneDruckverlust(hydraulikDaten.Fluid, einbauteil, hydraulikDaten.Volumenstrom.Value);
                }
                else
                {
                    // Parts without hydraulic data or without a volume flow add nothing, so the
                    // sum can stay zero.
                    var tryGetHydraulikDaten = td.TryGetHydraulikDaten();
                    if (tryGetHydraulikDaten != null && tryGetHydraulikDaten.Volumenstrom.HasValue)
                        sum += td.BerechneDruckverlust(tryGetHydraulikDaten.Fluid, einbauteil);
                }

            return sum;
        }

        bool isTabEinbauteileAktiv = true;

        public bool IsTabEinbauteileAktiv
        {
            get => isTabEinbauteileAktiv;
            set => isTabEinbauteileAktiv = value;
        }

        /// <summary>
        /// Mirrors IsTabEinbauteileAktiv through the same field, so exactly one of the two tabs
        /// counts as active.
        /// </summary>
        public bool IsTabZetawerteAktiv
        {
            get => !IsTabEinbauteileAktiv;
            set => IsTabEinbauteileAktiv = !value;
        }

        public ObservableCollection<TeilstreckenBauteileMitDruckverlustBauteilViewModel> TeilstreckenBauteile { get; }

        public ObservableCollection<ZetawertItem> Zetawerte { get; set; }
    }

    public class ZetawertItem : TeilstreckenBauteileMitDruckverlustBauteilViewModel
    {
        public double Zetawert { get; set; }

        /// <summary>
        /// Total zeta of the row, e.g. Anzahl 3 and Zetawert 0.5 give 1.5.
        /// </summary>
        public double SummeZetaWert => Anzahl * Zetawert;
    }
}

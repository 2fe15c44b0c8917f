/*
 * Gathers the settings a heating or cooling design ran with into flat values and lists that a
 * report can bind to. The constructor builds the options view model once and reads the designed
 * sections to find which media occur and which pipe articles are used. It then fills fluids,
 * section types, velocities, valve authorities and balancing limits from those options. Pipe
 * properties come last: a pipe-series editor view model is built on the same options and loaded,
 * and each series is selected in turn so that only pipes used in the design are collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Products;
using Talrovel.Ui.Wpf.Controls;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;

public class BerechnungsVorgabenReportModel
{
    /// <summary>
    /// Distinct article links of all pipes placed in the design. CreateRohreigenschaften uses them
    /// to skip whole series and to filter single pipes.
    /// </summary>
    private readonly DatanormLink[] _alleVerwendetenRohrDatanormLinks;
    /// <summary>
    /// Kept as a field because CreateRohreigenschaften changes its selected series while reading
    /// pipes; LoadModel must have run before that.
    /// </summary>
    private readonly RohrreihenEditorViewModel _rohrreihenEditorViewModel;

    public List<FluidReportModel> FluidReportModelsHeizung { get; }
    public List<FluidReportModel> FluidReportModelsKälte { get; }
    public string DocumentName { get; }
    public bool HatKälte { get; }
    public bool HatHeizung { get; }
    public List<RohrfolgeDämmungReportModel> RohrfolgeDämmungReportModels { get; }

    /// <summary>
    ///     Dictionary und Tuples gehen nicht mit Reports. List<T> geht!
    /// </summary>
    public List<GeschwindigkeitenUndRwerteReportModel> GeschwindigkeitenUndRwerteReportModels { get; set; }

    public List<RohrEigenschaft> RohrEigenschaften { get; private set; }
    public List<AutoritätZeileReportModel> VentilautoritätReportModels { get; set; }
    public bool RücklaufverschraubungVoreinstellen { get; set; }
    public double RegelDifferenz { get; set; }
    public double WarnungBeiRestdruckGrößerAls { get; set; }

    /// <summary>
    ///     The settings the design ran with, as the heating options hold them: fluids, pipe series and insulation of the
    ///     section types designed, velocities and R-values per network section, valve authorities and the balancing limits.
    /// </summary>
    public BerechnungsVorgabenReportModel(Func<HeizungsOptionenViewModel> heizungsOptionenFactory, IHeizungsAuslegungsErgebnis auslegungsErgebnis,
        Func<IRohrfolgeProvider> rohrfolgeProviderFactory, DefaultHydraulicOptionen defaultHeizungsOptionen, IProductData productData,
        string documentName, IMaterialRepository materialRepository)
    {
        // The factory is called only once, so every later read and the pipe-series editor share
        // this one options instance.
        var optionen = heizungsOptionenFactory();
        // Materialized once, because the section list is enumerated many times below, including
        // once per section type.
        var teilstrecken = auslegungsErgebnis.AlleTeilstrecken.ToArray();
        DocumentName = documentName;
        // A design can hold both media. With no sections, both flags are false and both fluid
        // lists stay empty.
        HatKälte = teilstrecken.Any(ts => ts.Medium.IstKälteMedium());
        HatHeizung = teilstrecken.Any(ts => !ts.Medium.IstKälteMedium());
        // Sections without a pipe are skipped; Distinct keeps each article link once.
        _alleVerwendetenRohrDatanormLinks = teilstrecken.Where(ts => ts.Rohr != null).Select(ts => ts.Rohr.DatanormLink).Distinct().ToArray();

        var temperaturen = optionen.HeizungsSystemTemperaturOptionenViewModel;
        // A fluid table is built only for a medium that occurs in the design; otherwise the list
        // is empty rather than null.
        FluidReportModelsHeizung = HatHeizung ? CreateFluidReportModels(temperaturen.Heizung) : [];
        FluidReportModelsKälte = HatKälte ? CreateFluidReportModels(temperaturen.Kälte) : [];

        // the section types designed, each with the series the trade takes for it and its insulation
        var rohrfolgeProvider = rohrfolgeProviderFactory();
        // Only section types whose medium and type occur together in at least one designed section
        // are listed. Rohrfolge is null when the provider has no default series, and Dämmung and
        // Wärmeleitfähigkeit are null when no insulation is set.
        RohrfolgeDämmungReportModels = optionen.TeilstreckenTypSpezifischeOptionenModel.TeilstreckenTypen
            .Where(o => teilstrecken.Any(ts => ts.Medium == o.Medium && ts.Merkmale.TeilstreckenTyp == o.TeilstreckenTyp))
            .Select(o => new RohrfolgeDämmungReportModel
            {
                Medium = o.Medium.ToString(),
                Teilstreckentyp = o.TeilstreckenTypDescription,
                Rohrfolge = rohrfolgeProvider.GetDefaultRohrfolge(o.TeilstreckenTyp, o.Medium)?.Name,
                Dämmung = o.Dämmung?.GetDämmungsBeschreibung(productData.ProduktfolgeProvider, o.TeilstreckenTyp, true),
                Wärmeleitfähigkeit = o.Dämmung?.Wärmeleitfähigkeit?.ToString()
            })
            .ToList();

        // One row per network section option, in the order the dictionary's Values yield them.
        GeschwindigkeitenUndRwerteReportModels = optionen.HeizungsDimensionierungsOptionenViewModel.NetzabschnittOptionen.Values
            .Select(n => new GeschwindigkeitenUndRwerteReportModel { Netzabschnitt = n.HeizungsNetzabschnittName, StrömungsGeschwindigkeit = n.MaxFließgeschwindigkeit, RWert = n.RWert })
            .ToList();

        var abgleich = optionen.HeizungsHydraulischerAbgleichOptionenViewModel;
        VentilautoritätReportModels =
        [
            new AutoritätZeileReportModel
            {
                // Two fixed rows, thermostatic valves first and then branch fittings, each with
                // its set, minimum and maximum authority.
                Bezeichnung = UI.Heizung.Properties.Resources.BerechnungsVorgabenWizardPageVM_Thermostatventile, Autorität = abgleich.ThermostatVentilautorität.Value,
                AutoritätMin = abgleich.ThermostatVentilautoritätMin.Value, AutoritätMax = abgleich.ThermostatVentilautoritätMax.Value
            },
            new AutoritätZeileReportModel
            {
                Bezeichnung = UI.Heizung.Properties.Resources.BerechnungsVorgabenWizardPageVM_Strangarmaturen, Autorität = abgleich.StrangarmarturenVentilautorität.Value,
                AutoritätMin = abgleich.StrangarmarturenVentilautoritätMin.Value, AutoritätMax = abgleich.StrangarmarturenVentilautoritätMax.Value
            }
        ];
        RücklaufverschraubungVoreinstellen = abgleich.SindRücklaufverschraubungenVoreinstellbar;
        RegelDifferenz = abgleich.RegelDifferenz;
        // The residual pressure limit is reported in hPa.
        WarnungBeiRestdruckGrößerAls = abgleich.MaximalZulässigerRestdruck.InHPa;

        // The editor is built on the same options instance, so its series and pipe flags match the
        // ones the design used.
        _rohrreihenEditorViewModel = new HeizungsRohrreihenEditorViewModel(optionen, optionen, productData, rohrfolgeProviderFactory, defaultHeizungsOptionen, materialRepository);
        _rohrreihenEditorViewModel.LoadModel();
        CreateRohreigenschaften();
    }

    /// <summary>The fluid of a system at the mean of its generator's supply and return temperatures.</summary>
    private static List<FluidReportModel> CreateFluidReportModels(SystemTemperaturOptionenViewModel temperaturen)
    {
        // Returns an empty list when no fluid or either generator temperature is missing;
        // otherwise it returns exactly one row.
        var fluid = temperaturen.SelectedFluid;
        if (fluid == null || temperaturen.VorlaufTemperaturThermischerErzeuger == null || temperaturen.RücklaufTemperaturThermischerErzeuger == null)
        {
            return [];
        }

        // Properties are taken at the arithmetic mean temperature. For example, supply 70 °C and
        // return 50 °C give 60 °C, so density, viscosity and conductivity are read at 60 °C.
        var mittel = Temperatur.FromGradC((temperaturen.VorlaufTemperaturThermischerErzeuger.Value.InGradC + temperaturen.RücklaufTemperaturThermischerErzeuger.Value.InGradC) / 2);
        return
        [
            new FluidReportModel
            {
                // The specific heat capacity is the fluid's mean value and does not depend on the
                // mean temperature above.
                Fluid = fluid, Dichte = fluid.GetDichte(mittel), KinematischeViskosität = fluid.GetKinematischeViskosität(mittel),
                Wärmeleitfähigkeit = fluid.GetWärmeleitfähigkeit(mittel), SpezifischeWärmekapazität = fluid.SpezifischeWärmekapazitätMittel
            }
        ];
    }

    /// <summary>
    /// Walks every series the editor offers and collects one entry per used pipe article, labelled
    /// with the series it was first found in.
    /// </summary>
    private void CreateRohreigenschaften()
    {
        // The list starts empty, because the duplicate check below tests against what earlier
        // series have already added.
        RohrEigenschaften = [];
        var rohrfolgeMitRohrSymbol = _rohrreihenEditorViewModel.AvailableRohrfolgen.ToArray();
        foreach (var rohrfolge in rohrfolgeMitRohrSymbol)
        {
            // Series that share no article with the design are skipped without being selected.
            if (!_alleVerwendetenRohrDatanormLinks.Intersect(rohrfolge.Rohrfolge.Produkte.Select(p => p.DatanormLink))
                    .Any())
            {
                continue;
            }

            // The series is selected before AvailableRohre is read, so the pipes and their flags
            // are read with this series active.
            _rohrreihenEditorViewModel.SelectedRohrfolge = rohrfolge;
            // The second filter drops pipes an earlier series already added. A pipe that belongs
            // to two series is therefore listed once, under the first series in
            // AvailableRohrfolgen order.
            var rohrEigenschaften = _rohrreihenEditorViewModel.AvailableRohre
                .Where(rohrViewModel => _alleVerwendetenRohrDatanormLinks.Contains(rohrViewModel.Rohr.DatanormLink))
                .Where(rohrViewModel =>
                    RohrEigenschaften.All(r => r.Rohr.DatanormLink != rohrViewModel.Rohr.DatanormLink))
                .Select(rohrViewModel =>
                    new RohrEigenschaft
                    {
                        Rohrbezeichnung = rohrfolge.Rohrfolge.Name,
                        Rohr = rohrViewModel.Rohr,
                        LieferLänge = rohrViewModel.Rohr.RohrLänge,
                        IsAktiv = rohrViewModel.Aktiv,
                        IsBiegbar = rohrViewModel.KannGebogenWerden,
                        WirdGebogenVerlegt = rohrViewModel.WirdGebogenVerlegt
                    })
                .ToList();

            RohrEigenschaften.AddRange(rohrEigenschaften);
        }
    }
}

/*
 * Turns an immutable drinking-water options object into a tree of editable view models for an
 * options dialog. The top-level Convert builds the root view model from the usage kinds, usage
 * units and section-split flag, and copies a few scalar settings onto it. It then converts each
 * options group through the Convert overload that C# picks from the group's static type and passes
 * each result to SaveObject on the root. Nested groups, such as the dimensioning options, call
 * further overloads for circulation, nominal-diameter, medium and flow-path entries. Pipe and
 * product settings come from a shared converter, and symbol prefix mappings are appended to the
 * root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters
{
    /// <summary>
    /// Every method is named Convert, so the compiler picks an overload from the argument's
    /// declared type. Adding a new options group means adding an overload here and a matching
    /// SaveObject call in the entry method.
    /// </summary>
    public static class TrinkwasserOptionenToOptionenViewModelConverter
    {
        /// <summary>
        /// Each Convert overload shown here builds new objects and does not change its input. The
        /// root keeps every converted group through SaveObject instead of through typed properties.
        /// </summary>
        public static TrinkwasserOptionenViewModel Convert(TrinkwasserOptionen opts)
        {
            // Both Select calls are deferred. The per-item conversions, and the ArgumentException
            // for an unknown usage kind, only run when the constructor or later code enumerates
            // the sequences.
            var result = new TrinkwasserOptionenViewModel(opts.Nutzungsarten.Select(Convert),
                opts.Nutzungseinheiten.Select(Convert), opts.IsSectionSplitSupported)
            {
                HerstellerId = opts.HerstellerId,
                OptionenSindKonfiguriert = opts.OptionenSindKonfiguriert,
                ExpertenOptionenAktiv = opts.ExpertenOptionenAktiv,
            };

            // Each group follows the same two steps: convert it with its own overload, then store
            // the result on the root with SaveObject.
            var apparateDimensionierungsOptionenViewModel =
                Convert(opts.ApparateDimensionierungsOptionen);
            result.SaveObject(apparateDimensionierungsOptionenViewModel);

            var bauteilEigenschaftenOptionenViewModel =
                Convert(opts.BauteilEigenschaftenOptionen);
            result.SaveObject(bauteilEigenschaftenOptionenViewModel);

            var trinkwasserDimensionierungsOptionenViewModel =
                Convert(opts.TrinkwasserDimensionierungsOptionen);
            result.SaveObject(trinkwasserDimensionierungsOptionenViewModel);

            var trinkwasserValidierungsOptionenViewModel =
                Convert(opts.TrinkwasserValidierungsOptionen);
            result.SaveObject(trinkwasserValidierungsOptionenViewModel);

            var volumenstromBerechnungsOptionenViewModel =
                Convert(opts.VolumenstromBerechnungsOptionen);
            result.SaveObject(volumenstromBerechnungsOptionenViewModel);

            // Unlike the other groups, pipe and product settings are written in place. The shared
            // converter gets both the partly filled root and the source options.
            OptionenToOptionenViewModelConverter.ConvertRohrUndProduktOptions(result, opts);

            // Adds one mapping view model per source mapping, in source order. Each one is built
            // from the SymbolId, and its Prefix is set through the initializer.
            result.PrefixMappings.AddRange(opts.SymbolToPrefixMappings.Select(m =>
                new SymbolToPrefixMappingViewModel(m.SymbolId)
                {
                    Prefix = m.Prefix
                }));

            var stagnationBeiTerminierungsbauteilenValidierungsOptionen =
                Convert(opts.StagnationBeiTerminierungsbauteilenValidierungsOptionen);
            result.SaveObject(stagnationBeiTerminierungsbauteilenValidierungsOptionen);

            var teilstreckenTypSpezifischeOpts = Convert(opts.TeilstreckenTypSpezifischeOptionen);
            result.SaveObject(teilstreckenTypSpezifischeOpts);

            // Despite its generic name, this holds the MindestdruckOptionenViewModel returned by
            // the minimum-pressure overload.
            var viewModel = Convert(opts.MindestdruckOptionen);
            result.SaveObject(viewModel);

            // The material overload returns a MaterialOptionen rather than a view-model type. It
            // is stored through SaveObject all the same.
            var optsViewModel = Convert(opts.TrinkwasserMaterialOptionen);
            result.SaveObject(optsViewModel);

            // This variable holds the hydrant options view model built by the private
            // HydrantenOptionen overload.
            var konstruktionOptionen = Convert(opts.HydrantenOptionen);
            result.SaveObject(konstruktionOptionen);

            var simulationOptionenen = Convert(opts.SimulationOptions);
            result.SaveObject(simulationOptionenen);

			var probenahmeValidierungsOptionenViewModel = Convert(opts.ProbenahmeValidierungsOptionen);
			result.SaveObject(probenahmeValidierungsOptionenViewModel);

			return result;
        }

        /// <summary>
        /// Dispatches on the runtime type of the usage kind, and each branch builds a different
        /// view-model subclass. A null argument fails both `is` tests, as does any other subtype,
        /// so either one ends in the ArgumentException at the bottom.
        /// </summary>
        public static NutzungsartViewModel Convert(NutzungsartOptionen nutzungsart)
        {
            // The linear kind carries a simultaneity factor and a minimum flow, next to the shared
            // id, standard flag, name and description.
            if (nutzungsart is LineareNutzungsartOptionen linearNutzungsart)
            {
                return new LineareNutzungsartViewModel
                {
                    NutzungsartId = linearNutzungsart.NutzungsartId,
                    IsStandardNutzungsart = linearNutzungsart.IsStandardNutzungsart,
                    Name = linearNutzungsart.Name,
                    Description = linearNutzungsart.Description,
                    GleichzeitigkeitsFaktor = linearNutzungsart.GleichzeitigkeitsFaktor,
                    MinimumVolumenstrom = linearNutzungsart.MinimumVolumenstrom
                };
            }

            // The DIN kind replaces those two values with the three coefficients FaktorA,
            // ExponentB and SubtrahentC, which are copied unchanged.
            if (nutzungsart is NutzungsartNachDinOptionen nutzungsartNachDin)
            {
                return new NutzungsartNachDinViewModel
                {
                    NutzungsartId = nutzungsartNachDin.NutzungsartId,
                    IsStandardNutzungsart = nutzungsartNachDin.IsStandardNutzungsart,
                    Name = nutzungsartNachDin.Name,
                    Description = nutzungsartNachDin.Description,
                    FaktorA = nutzungsartNachDin.FaktorA,
                    ExponentB = nutzungsartNachDin.ExponentB,
                    SubtrahentC = nutzungsartNachDin.SubtrahentC
                };
            }

            // Reached only when neither type test matched.
            throw new ArgumentException("Unerwartete Nutzungsart");
        }
        
        /// <summary>
        /// Private, because it is only used by the Select over Nutzungseinheiten in the entry
        /// method.
        /// </summary>
        private static NutzungseinheitViewModel Convert(NutzungseinheitOptionen nutzungseinheit)
        {
            return new NutzungseinheitViewModel
            {
                NutzungseinheitId = nutzungseinheit.NutzungseinheitId,
                MaxAnzahlVerbraucher = nutzungseinheit.MaxAnzahlVerbraucher,
                NonStandardVerbraucherBerücksichtigen = nutzungseinheit.NonStandardVerbraucherBerücksichtigen
            };
        }

        /// <summary>
        /// A field-for-field copy of the minimum-pressure settings, including water hardness.
        /// </summary>
        public static MindestdruckOptionenViewModel Convert(MindestdruckOptionen opts)
        {
            return new MindestdruckOptionenViewModel
            {
                DruckverlustDurchTeilstreckenbauteile = opts.DruckverlustDurchTeilstreckenbauteile,
                MaximalerRuheDruck = opts.MaximalerRuheDruck,
                MindestVersorgungsDruck = opts.MindestVersorgungsDruck,
                MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln =
                    opts.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln,
                Wasserhärte = opts.Wasserhärte
            };
        }

        /// <summary>
        /// Insulation norm and per-section-type values come from extension methods and string
        /// parsing, not from direct property copies. GetDämmNormId supplies the norm id,
        /// GetAsDämmung supplies each entry's insulation, and FromFullString turns the stored type
        /// string back into a section type.
        /// </summary>
        public static TeilstreckenTypSpezifischeOptionenModel Convert(TeilstreckenTypSpezifischeOptionen opts)
        {
            return new TeilstreckenTypSpezifischeOptionenModel
            {
                DämmOptionenViewModel = new DämmOptionenViewModel
                {
                    DämmNormId = opts.GetDämmNormId()
                },
                TeilstreckenTypen = opts.TeilstreckenTypen.Select(t => new TeilstreckenTypSpezifischeOptionModel
                {
                    Dämmung = t.GetAsDämmung(),
                    DefaultUmgebungsTemperatur = t.DefaultUmgebungsTemperatur,
                    Medium = t.Medium,
                    TeilstreckenTyp = TeilstreckenTypConverter.FromFullString(t.TeilstreckenTypAsString)
                }).ToList<ITeilstreckenTypSpezifischeOption>()
            };
        }

        /// <summary>
        /// Copies the five stagnation-check limits for terminating components unchanged.
        /// </summary>
        public static StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel Convert(
            StagnationBeiTerminierungsbauteilenValidierungsOptionen opts)
        {
            return new StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel
            {
                AusstoßzeitBerechnungsArt = opts.AusstoßzeitBerechnungsArt,
                LängeZuDurchmesserVerhältnis = opts.LängeZuDurchmesserVerhältnis,
                MaxAusstoßzeit = opts.MaxAusstoßzeit,
                MaxPwcTemperatur = opts.MaxPwcTemperatur,
                MaxStagnationszeit = opts.MaxStagnationszeit
            };
        }

        /// <summary>
        /// Copies the default usage-kind id and the usage-kind factor.
        /// </summary>
        public static VolumenstromBerechnungsOptionenViewModel Convert(VolumenstromBerechnungsOptionen opts)
        {
            return new VolumenstromBerechnungsOptionenViewModel
            {
                DefaultNutzungsartId = opts.DefaultNutzungsartId,
                NutzungsArtenFaktor = opts.NutzungsArtenFaktor
            };
        }

        /// <summary>
        /// Copies the two scald-protection check flags, one for showers and bathtubs and one for
        /// washbasins.
        /// </summary>
        public static TrinkwasserValidierungsOptionenViewModel Convert(TrinkwasserValidierungsOptionen opts)
        {
            return new TrinkwasserValidierungsOptionenViewModel
            {
                DuscheUndBadewannenAufVerbrühschutzPrüfen = opts.DuscheUndBadewannenAufVerbrühschutzPrüfen,
				WaschtischeAufVerbrühschutzPrüfen = opts.WaschtischeAufVerbrühschutzPrüfen
            };
        }

        /// <summary>
        /// The equipment-pattern id is wrapped in a new AusstattungsMusterId value. The wall-system
        /// id and the over-measured-length flag are copied as they are.
        /// </summary>
        public static BauteilEigenschaftenOptionenViewModel Convert(BauteilEigenschaftenOptionen opts)
        {
            return new BauteilEigenschaftenOptionenViewModel
            {
                AusstattungsMusterId = new AusstattungsMusterId(opts.AusstattungsMusterId),
                VorwandSystemId = opts.VorwandSystemId,
                MaterialauszugMitÜbermessenenLängen = opts.MaterialauszugMitÜbermessenenLängen
            };
        }
        
        /// <summary>
        /// Both lists are rebuilt as new ObservableCollections of newly created entries. Editing an
        /// entry in the dialog therefore changes the view model's copy, not the source options.
        /// </summary>
        public static ApparateDimensionierungsOptionenViewModel Convert(ApparateDimensionierungsOptionen opts)
        {
            return new ApparateDimensionierungsOptionenViewModel
            {
                MaximaleDruckverluste = new ObservableCollection<ApparateDruckverlust>(
                    opts.MaximaleDruckverluste.Select(a =>
                        new ApparateDruckverlust
                        {
                            ApparateTyp = a.ApparateTyp,
                            MaximalerDruckVerlust = a.MaximalerDruckVerlust,
                        })),
                MaximaleGeschwindigkeiten = new ObservableCollection<ApparateGeschwindigkeit>(
                    opts.MaximaleGeschwindigkeiten.Select(a =>
                        new ApparateGeschwindigkeit
                        {
                            ApparateTyp = a.ApparateTyp,
                            MaximaleGeschwindigkeit = a.MaximaleGeschwindigkeit,
                        }))
            };
        }

        /// <summary>
        /// Besides copying flags and pump counts, this recurses into four nested shapes. Flow-path
        /// lengths and medium options are converted per item and materialized into lists right
        /// away. The nominal-diameter options go through their own overload. The PWH and PWC
        /// circulation options each go separately through the one circulation overload.
        /// </summary>
        public static TrinkwasserDimensionierungsOptionenViewModel Convert(TrinkwasserDimensionierungsOptionen opt)
        {
            return new TrinkwasserDimensionierungsOptionenViewModel
            {
                DimensionierungsFaktor = opt.DimensionierungsFaktor,
                DimensionierungsFaktorBerücksichtigen = opt.DimensionierungsFaktorBerücksichtigen,
                DruckVerlusteDurchTstückeBerücksichtigen = opt.DruckVerlusteDurchTstückeBerücksichtigen,
                DruckVerlustÜberprüfen = opt.DruckVerlustÜberprüfen,
                DynamischerDimensionierungsFaktor = opt.DynamischerDimensionierungsFaktor,
                ErlaubeUnterdimensionierungFallsBestMatch = opt.ErlaubeUnterdimensionierungFallsBestMatch,
                FestgelegteTeilstreckenMitRealDruckRechnen = opt.FestgelegteTeilstreckenMitRealDruckRechnen,
                FließGeschwindigkeitÜberprüfen = opt.FließGeschwindigkeitÜberprüfen,
                NennweitenVerjüngungÜberprüfen = opt.NennweitenVerjüngungÜberprüfen,
                DimensionierungLoggen = opt.DimensionierungLoggen,
                IstDimensionierungsVisualisierungAktiv = opt.IstDimensionierungsVisualisierungAktiv,
                EntnahmeFließwegLängenMitRWert =
                    opt.EntnahmeFließwegLängenMitRWert.Select(Convert).ToList(),
                MediumOptionen = opt.MediumOptionen.Select(Convert).ToList(),
                AnzahlPumpenInDruckErhöhungsAnlagen = opt.AnzahlPumpenInDruckErhöhungsAnlagen,
                AnzahlReservepumpenInDruckErhöhungsAnlagen =
                    opt.AnzahlReservepumpenInDruckErhöhungsAnlagen,
                NennweitenBerechnungsOptionenModel = Convert(opt.NennweitenBerechnungsOptionen),
                PwhZirkulationsDimensionierungsOptionenViewModel =
                    Convert(opt.PwhImZirkulationsDimensionierungsOptionen),
                PwcZirkulationsDimensionierungsOptionenViewModel =
                    Convert(opt.PwcImZirkulationsDimensionierungsOptionen),
                NormVolumenströmeVerwenden = opt.NormVolumenströmeVerwenden,
            };
        }

        /// <summary>
        /// Both circulation media share this mapping, and it copies every value one to one.
        /// </summary>
        public static ZirkulationsDimensionierungsOptionenViewModel Convert(ZirkulationsDimensionierungsOptionen opt)
        {
            return new ZirkulationsDimensionierungsOptionenViewModel
            {
                DefaultVorlaufTemperatur = opt.DefaultVorlaufTemperatur,
                Beimischfaktor = opt.Beimischfaktor,
                BeimischfaktorBerücksichtigen = opt.BeimischfaktorBerücksichtigen,
                MaximalZulässigeSpreizung = opt.MaximalZulässigeSpreizung,
                MaxFließgeschwindigkeitFürKleinerDn20 = opt.MaxFließgeschwindigkeitFürKleinerDn20,
                RWertFürZirkulationsleitungen = opt.RWertFürZirkulationsleitungen,
                MinimalerDruckverlustThermischesRegulierventil = opt.MinimalerDruckverlustThermischesRegulierventil
            };
        }

        /// <summary>
        /// Copies the two nominal-diameter sizing preferences.
        /// </summary>
        public static NennweitenBerechnungsOptionenModel Convert(NennweitenBerechnungsOptionen opt)
        {
            return new NennweitenBerechnungsOptionenModel
            {
                StockwerkUndEinzelzuleitungenNachFließgDimensionieren = opt.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                HauptVerteilungsleitungenTendenziellKleiner = opt.HauptVerteilungsleitungenTendenziellKleiner
            };
        }

        /// <summary>
        /// Keeps the medium and converts each of its per-type options through the overload that
        /// matches the element type, then materializes the result into a list.
        /// </summary>
        public static MediumOptionenViewModel Convert(MediumOptionen opt)
        {
            return new MediumOptionenViewModel
            {
                Medium = opt.Medium,
                Options = opt.Options.Select(Convert).ToList()
            };
        }

        /// <summary>
        /// The section type is stored as a full string in the options and parsed back through
        /// FromFullString.
        /// </summary>
        public static TeilstreckenTypDimensionierungOptionenModel Convert(TeilstreckenTypDimensionierungOptionen opt)
        {
            return new TeilstreckenTypDimensionierungOptionenModel
            {
                MaxFließgeschwindigkeit = opt.MaxFließgeschwindigkeit,
                TeilstreckenTyp = TeilstreckenTypConverter.FromFullString(opt.TeilstreckenTypAsString)
            };
        }

        /// <summary>
        /// Minimum length and R value are set in the initializer. The maximum length is applied
        /// afterwards through SetzeMaximaleLänge instead of a property.
        /// </summary>
        public static FließwegLängeMitRWertViewModel Convert(FließwegLängeMitRWertOptionen opt)
        {
            var result = new FließwegLängeMitRWertViewModel
            {
                MinimaleLänge = opt.MinimaleLänge,
                RWert = opt.RWert,
            };
            // Runs after MinimaleLänge is already set on the new object.
            result.SetzeMaximaleLänge(opt.MaximaleLänge);
            return result;
        }

        /// <summary>
        /// Copies the quantity-takeoff flag for sanitary fixtures and the threshold below which
        /// single connection pipes are suppressed.
        /// </summary>
        public static MaterialOptionen Convert(TrinkwasserMaterialOptionen materialOptionen)
        {
            return new MaterialOptionen
            {
                MassenermittlungSanitäreEinrichtungsgegenstände = materialOptionen
                    .MassenermittlungSanitäreEinrichtungsgegenstände,
                UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls = materialOptionen
                    .UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls
            };
        }
        
        /// <summary>
        /// The S and F hydrant types are each converted through the matching overload. The
        /// supply-security duration in minutes is copied directly.
        /// </summary>
        private static HydrantenOptionenViewModel Convert(HydrantenOptionen opt)
        {
            return new HydrantenOptionenViewModel
            {
                TypS = Convert(opt.TypS),
                TypF = Convert(opt.TypF),
                VersorgungssicherheitAnzahlMinuten =opt.VersorgungssicherheitAnzahlMinuten
            };
        }
        
        /// <summary>
        /// A null SimulationStrategies falls back to an empty array, so the view model always gets
        /// an array, possibly empty. Each strategy is copied with its id, optional flag and active
        /// flag.
        /// </summary>
        public static SimulationOptionsViewModel Convert(SimulationOptions opt)
        {
            return new SimulationOptionsViewModel
            {
                SimulatePwc = opt.SimulatePwc,
                SimulatePwh = opt.SimulatePwh,
                SimulatePwhDesinfection = opt.SimulatePwhDesinfection,
                SimulationStrategies = (opt.SimulationStrategies ?? new SimulationStrategy[0])
                    .Select(s => new SimulationStrategyViewModel { StrategyId = s.StrategyId, IsOptional = s.IsOptional, IsActive = s.IsActive }).ToArray(),
            };
        }

        /// <summary>
        /// Private, and only reached through the hydrant-options overload for the S and F types.
        /// </summary>
        private static HydrantOptionenViewModel Convert(HydrantOptionen opt)
        {
            return new HydrantOptionenViewModel
            {
				AnzahlGrößteVerbraucher = opt.AnzahlGrößteVerbraucher,
                MaxRuheDruck = opt.MaxRuheDruck,
                MaxFließDruck = opt.MaxFließDruck
            };
        }

        /// <summary>
        /// Private, and used only by the entry method. It copies the single sampling-validation
        /// setting.
        /// </summary>
        private static ProbenahmeValidierungsOptionenViewModel Convert(ProbenahmeValidierungsOptionen opt)
        {
			return new ProbenahmeValidierungsOptionenViewModel
			{
				ProbenahmeValidierung = opt.ProbenahmeValidierung
			};
		}
    }
}

/*
 * Turns an immutable wastewater options snapshot into the editable options view model.
 * Convert(AbwasserOptionen) copies the top-level flags and fills the simultaneity list. It then
 * builds one sub-view-model for each options area: section-type settings, component properties,
 * section settings, simultaneity, material and rainwater. Each one is handed to the view model
 * through SaveObject. After that it replaces the runoff coefficient list, lets the shared common
 * converter fill pipe and product options, and appends the symbol prefix mappings. The other
 * Convert overloads each map one immutable options type to its view model, and the class keeps no
 * state between calls.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common.Converters;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Converters
{
    public static class AbwasserOptionenToOptionenViewModelConverter
    {
        /// <summary>
        /// Reads DimensioningOptions, CapturingOptions, BauteilEigenschaftenOptions and
        /// AbwasserMaterialOptionen of opts, and RegenwasserOptionen inside DimensioningOptions,
        /// without any null check, so all of them must be set.
        /// </summary>
        public static AbwasserOptionenViewModel Convert(AbwasserOptionen opts)
        {
            var viewModel = new AbwasserOptionenViewModel
            {
                HerstellerId = opts.HerstellerId,
                OptionenSindKonfiguriert = opts.OptionenSindKonfiguriert,
                ExpertenOptionenAktiv = opts.ExpertenOptionenAktiv
            };

            // The list is cleared before filling, so afterwards it holds only the snapshot's
            // entries, whatever the constructor put there.
            viewModel.Gleichzeitigkeiten.Clear();

            foreach (var o in opts.DimensioningOptions.Gleichzeitigkeiten)
            {
                // The option objects are added as they stand; no Convert overload is applied to
                // them here.
                viewModel.Gleichzeitigkeiten.Add(o);
            }

            // This sub-view-model, like each one below, is registered through SaveObject instead
            // of being assigned to a property of the view model.
            var teilstreckenTypSpezifischeOptionen = Convert(opts.DimensioningOptions.TeilstreckenTypSpezifischeOptionen);
            viewModel.SaveObject(teilstreckenTypSpezifischeOptionen);

            var abwasserBauteilEigenschaftenOptionen = Convert(opts.BauteilEigenschaftenOptions);
            viewModel.SaveObject(abwasserBauteilEigenschaftenOptionen);

            // Section settings combine two sources: the default backwater level comes from the
            // capturing options, and every other value comes from the dimensioning options.
            var abwasserTeilstreckenOptionen = Convert(opts.DimensioningOptions, opts.CapturingOptions);
            viewModel.SaveObject(abwasserTeilstreckenOptionen);

            // Simultaneity settings have no overload of their own and are built inline from three
            // dimensioning values.
            var gleichzeitigkeitsOptionenViewModel = new GleichzeitigkeitsOptionenViewModel
            {
                DefaultGleichzeitigkeitsId = opts.DimensioningOptions.DefaultGleichzeitigkeitsId,
                HebeanlagenNachNorm = opts.DimensioningOptions.HebeAnlagenGleichzeitigkeitNachNorm,
                NutzungsArtenFaktor = opts.DimensioningOptions.NutzungsArtenFaktor
            };
            viewModel.SaveObject(gleichzeitigkeitsOptionenViewModel);

            var materialOptionen = Convert(opts.AbwasserMaterialOptionen);
            viewModel.SaveObject(materialOptionen);

            var regenwasserOptionen = ConvertRegenwasserOptionen(opts.DimensioningOptions.RegenwasserOptionen);
            viewModel.SaveObject(regenwasserOptionen);

            // Unlike Gleichzeitigkeiten, this list is replaced by a new collection rather than
            // cleared and refilled. AbflussbeiwertUtils receives the custom coefficients and
            // returns the details. The method group Convert resolves to the AbflussbeiwertDetails
            // overload from the element type.
            viewModel.Abflussbeiwerte = new ObservableCollection<AbflussbeiwertViewModel>(AbflussbeiwertUtils.GetAlleAbflussbeiwertDetails(opts.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte).Select(Convert));

            // The common converter gets both the view model and the whole snapshot, and fills the
            // pipe and product options shared with other disciplines.
            OptionenToOptionenViewModelConverter.ConvertRohrUndProduktOptions(viewModel, opts);

            // AddRange appends, so mappings already present stay in the list. Each mapping is
            // created from its SymbolId, and Prefix is set afterwards.
            viewModel.PrefixMappings.AddRange(opts.CapturingOptions.SymbolToPrefixMappings.Select(m=> new SymbolToPrefixMappingViewModel(m.SymbolId)
            {
                Prefix = m.Prefix
            }));

            return viewModel;
        }

        /// <summary>
        /// Copies the rainwater settings field by field. The source's DefaultAbflussbeiwertId
        /// becomes the roof-specific DefaultDachflächenAbflussbeiwertId, and the three selected
        /// rain events go to roof, open area and emergency drainage. ToArray places the wrapped
        /// RegenspendenInfos in a fresh array, which RegenspendenInfoViewModelExtensions later
        /// searches by duration and return period.
        /// </summary>
        private static RegenwasserOptionenViewModel ConvertRegenwasserOptionen(RegenwasserOptionen regenwasserOptionen)
        {
            var regenwasserOptionenViewModel = new RegenwasserOptionenViewModel
            {
                DefaultDachflächenAbflussbeiwertId = regenwasserOptionen.DefaultAbflussbeiwertId,
                DefaultFreiflächenAbflussbeiwertId = regenwasserOptionen.DefaultFreiflächenAbflussbeiwertId,
                IstFestgelegteRegenspende = regenwasserOptionen.IstFestgelegteRegenspende,
                IstNotentwässerungsSchutz = regenwasserOptionen.IstNotentwässerungsSchutz,
                IstSicherheitsZuschlag = regenwasserOptionen.IstSicherheitsZuschlag,
                IstKostra = regenwasserOptionen.IstKostra,
                RegenspendeOrt = regenwasserOptionen.RegenspendeOrt,
                RegenSpendePlz = regenwasserOptionen.RegenSpendePlz,
                GeoCoordinateString = regenwasserOptionen.GeoCoordinateString, 
                MaximalZulässigeStauhöhe = regenwasserOptionen.MaximalZulässigeStauhöhe,
                MaximalZulässigeStauhöheAufFreiflächen = regenwasserOptionen.MaximalZulässigeStauhöheAufFreiflächen,
                SelectedRegenereignisDach = regenwasserOptionen.Dachfläche,
                SelectedRegenereignisFreifläche = regenwasserOptionen.Freifläche,
                SelectedRegenereignisNotentwässerung = regenwasserOptionen.Notentwässerung,
                RegenspendenInfos = regenwasserOptionen.RegenspendenInfos.Select(i => new RegenspendenInfoViewModel(i)).ToArray()
            };

            return regenwasserOptionenViewModel;
        }


        /// <summary>
        /// MediumNachDinBerechnen is built with ToDictionary keyed by Medium. This throws
        /// ArgumentException if a medium appears twice, so each medium may occur only once in the
        /// source. OptionenCollection maps every section entry through
        /// Convert(AbwasserTeilstreckeOptionen).
        /// </summary>
        private static AbwasserTeilstreckenOptionenViewModel Convert(AbwasserDimensioningOptions dimensioningOptions, AbwasserErfassungsOptionen erfassungsOptionen)
        {
            var abwasserTeilstreckenOptionen = new AbwasserTeilstreckenOptionenViewModel
            {
                DefaultRückstauEbenenHöhe = erfassungsOptionen.DefaultRückstauEbenenHöhe,
                AnlaufBedingungAlsRohrFilter = dimensioningOptions.AnlaufBedingungAlsRohrFilter,
                AnlaufBedingungDurchSimulation = dimensioningOptions.AnlaufBedingungDurchSimulation,
                PositiverRestdruckUngünstigstenFließweg = dimensioningOptions.PositiverRestdruckUngünstigstenFließweg,
                DimensionierungLoggen = dimensioningOptions.DimensionierungLoggen,
                MaxDruckÜberschreitung = dimensioningOptions.MaxDruckÜberschreitung,
                MaxDruckUnterschreitung = dimensioningOptions.MaxDruckUnterschreitung,
                
                GefälleAusZeichnung = dimensioningOptions.AbwasserTeilstreckenOptionen.GefälleAusZeichnung,
                MinimalerFüllungsgrad = dimensioningOptions.MinimalerFüllungsgrad,
                RohrverjüngungInEinzelanschluss = dimensioningOptions.RohrverjüngungInEinzelanschluss,
                MediumNachDinBerechnen = dimensioningOptions.AbwasserTeilstreckenOptionen.MediumNachDinBerechnen.ToDictionary(v => v.Medium, v => v.NachDin),
                OptionenCollection =
                    new ObservableCollection<AbwasserTeilstreckeOptionenViewModel>(
                        dimensioningOptions.AbwasserTeilstreckenOptionen.AbwasserTeilstreckeOptionen.Select(Convert)
                    ),
                FrostfreieTiefe = dimensioningOptions.AbwasserTeilstreckenOptionen.FrostfreieTiefe
            };

            return abwasserTeilstreckenOptionen;
        }

        /// <summary>
        /// The stored raw AusstattungsMusterId is wrapped in a new AusstattungsMusterId. The system
        /// id and the over-measured-lengths flag are copied unchanged.
        /// </summary>
        public static AbwasserBauteilEigenschaftenOptionenViewModel Convert(AbwasserBauteilEigenschaftenOptionen abwasserBauteilEigenschaftenOptions)
        {
            var eigenschaftenModel = new AbwasserBauteilEigenschaftenOptionenViewModel
            {
                AusstattungsMusterId = new AusstattungsMusterId(abwasserBauteilEigenschaftenOptions.AusstattungsMusterId), 
                VorwandSystemId = abwasserBauteilEigenschaftenOptions.VorwandSystemId,
                MaterialauszugMitÜbermessenenLängen = abwasserBauteilEigenschaftenOptions.MaterialauszugMitÜbermessenenLängen,
            };
            return eigenschaftenModel;
        }

        public static MaterialOptionenViewModel Convert(AbwasserMaterialOptionen materialOptions)
        {
            var materialOptionenViewModel = new MaterialOptionenViewModel
            {
                MassenermittlungVorwandelementeUndArmaturen = materialOptions.MassenermittlungVorwandelementeUndArmaturen
            };

            return materialOptionenViewModel;
        }

        /// <summary>
        /// The section type goes through the constructor, while filling level, slope and velocity
        /// are set as properties. Convert(AbwasserDimensioningOptions, AbwasserErfassungsOptionen)
        /// calls this for each entry.
        /// </summary>
        public static AbwasserTeilstreckeOptionenViewModel Convert(AbwasserTeilstreckeOptionen abwasserTeilstreckeOptions)
        {
            var teilstreckeOptions = new AbwasserTeilstreckeOptionenViewModel(abwasserTeilstreckeOptions.TeilstreckenTyp)
            {
                Füllungsgrad = abwasserTeilstreckeOptions.Füllungsgrad,
                Gefälle = abwasserTeilstreckeOptions.Gefälle,
                Geschwindigkeit = abwasserTeilstreckeOptions.Geschwindigkeit
            };
            return teilstreckeOptions;
        }

        /// <summary>
        /// Copies id, value, default flag and display text of one simultaneity option.
        /// </summary>
        public static GleichzeitigkeitViewModel Convert(GleichzeitigkeitOptionen gleichzeitigkeit)
        {
            return new GleichzeitigkeitViewModel
            {
                AbflusskennzahlId = gleichzeitigkeit.AbflusskennzahlId,
                Abflusskennzahl = gleichzeitigkeit.Abflusskennzahl, 
                IstStandardGleichzeitigkeit = gleichzeitigkeit.IstStandardGleichzeitigkeit,
                DescriptionDisplayText = gleichzeitigkeit.DescriptionDisplayText
            };
        }

        /// <summary>
        /// The id goes through the constructor. IstStandardWert, Name and IstFreiflächenWert are
        /// renamed to their view-model counterparts, and both coefficients Cs and Cm are copied.
        /// </summary>
        public static AbflussbeiwertViewModel Convert(AbflussbeiwertDetails details)
        {
            return new AbflussbeiwertViewModel(details.Id)
            {
                IstStandardAbflussbeiwert = details.IstStandardWert,
                SpitzenAbflussbeiwertCs = details.SpitzenAbflussbeiwertCs,
                MittlererAbflussbeiwertCm = details.MittlererAbflussbeiwertCm,
                AbflussbeiwertName = details.Name,
                IstFreiflächenAbflussbeiwert = details.IstFreiflächenWert,
                HauptGruppenId = details.HauptGruppenId
            };
        }

        /// <summary>
        /// The insulation standard is read with GetDämmNormId. For each section-type entry, the
        /// insulation comes from GetAsDämmung and the type is parsed from its full string by
        /// TeilstreckenTypConverter.FromFullString. The list is typed as the interface
        /// ITeilstreckenTypSpezifischeOption.
        /// </summary>
        public static TeilstreckenTypSpezifischeOptionenModel Convert(TeilstreckenTypSpezifischeOptionen opts)
        {
            var vM = new TeilstreckenTypSpezifischeOptionenModel
            {
                DämmOptionenViewModel = new DämmOptionenViewModel()
                {
                    DämmNormId = opts.GetDämmNormId()
                },
                TeilstreckenTypen = new List<ITeilstreckenTypSpezifischeOption>(opts.TeilstreckenTypen.Select(t=>
                    new TeilstreckenTypSpezifischeOptionModel
                    {
                        Dämmung = t.GetAsDämmung(),
                        DefaultUmgebungsTemperatur = t.DefaultUmgebungsTemperatur,
                        Medium = t.Medium,
                        TeilstreckenTyp = Talrovel.Core.Hydraulic.Model.Extensions.TeilstreckenTypConverter.FromFullString(t.TeilstreckenTypAsString)
                    }))
            };

            return vM;
        }
    }
}

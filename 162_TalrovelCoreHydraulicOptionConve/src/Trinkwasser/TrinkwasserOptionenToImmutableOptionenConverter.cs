/*
 * Maps the editable drinking-water settings model onto the immutable option types that the sizing
 * calculation consumes. Convert(Model.TrinkwasserOptionen) is the entry point. It pulls each
 * settings group out of opts with LoadObject, hands each group to the matching Convert overload
 * and assembles one TrinkwasserOptionen from the results. Overloads are chosen by parameter type,
 * so nested groups such as medium, circulation and nominal-diameter options go through further
 * overloads of the same name. Collections are copied into arrays with ToArray, so adding or
 * removing source entries later does not change a result already built; the section-type overload
 * is the one exception, as it returns a lazy sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using OptionenConverter = Talrovel.Core.Hydraulic.OptionConverter.Shared.OptionenConverter;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser
{
    public static class TrinkwasserOptionenToImmutableOptionenConverter
    {
        /// <summary>
        /// Builds the complete option set from opts, with two exceptions: the mixer-battery
        /// mappings always come from the hydrant defaults, and the operator-specific circulation
        /// flag is always false, whatever opts holds.
        /// </summary>
        public static TrinkwasserOptionen Convert(Model.TrinkwasserOptionen opts)
        {
            // Loaded once into a local because it feeds two arguments: the full dimensioning
            // options and, separately, its nested nominal-diameter options.
            var trinkwasserDimensionierungsOptionen =
                opts.LoadObject<Model.TrinkwasserDimensionierungsOptionen>();

            // Most groups go through this class's own overloads. Section-type options, product
            // lines, hidden pipes and laying types go through the shared converters instead, and
            // SimulationOptions is passed on exactly as LoadObject returns it, without conversion.
            return new TrinkwasserOptionen(
                nutzungsartOptionen: opts.Nutzungsarten.Select(Convert).ToArray(),
                nutzungseinheitenOptionen: opts.Nutzungseinheiten.Select(Convert).ToArray(),
                apparateDimensionierungsOptionen: Convert(
                    opts.LoadObject<Model.ApparateDimensionierungsOptionen>()),
                bauteilEigenschaftenOptionen: Convert(
                    opts.LoadObject<Model.BauteilEigenschaftenOptionen>()),
                trinkwasserDimensionierungsOptionen: Convert(
                    trinkwasserDimensionierungsOptionen),
                trinkwasserValidierungsOptionen: Convert(
                    opts.LoadObject<Model.TrinkwasserValidierungsOptionen>()),
                volumenstromBerechnungsOptionen: Convert(
                    opts.LoadObject<Model.VolumenstromBerechnungsOptionen>()),
                stagnationBeiTerminierungsbauteilenValidierungsOptionen:
                Convert(opts
                    .LoadObject<Model.StagnationBeiTerminierungsbauteilenValidierungsOptionen>()),
                teilstreckenTypSpezifischeOptionen: OptionenConverter.Convert(opts
                    .LoadObject<Shared.TeilstreckenTypSpezifischeOptionen>()),
                mindestdruckOptionen: Convert(opts.LoadObject<Model.MindestdruckOptionen>()),
                nennweitenBerechnungsOptionen: ConvertToNotImmutableVariableNennweitenOptionen(
                    trinkwasserDimensionierungsOptionen.NennweitenBerechnungsOptionen),
                materialOptionen: Convert(opts.LoadObject<Model.MaterialOptionen>()),
                symbolToPrefixMappingOptionen: opts.PrefixMappings.Select(Convert).ToArray(),
                herstellerId: opts.HerstellerId,
                optionenSindKonfiguriert: opts.OptionenSindKonfiguriert,
                expertenOptionenAktiv: opts.ExpertenOptionenAktiv,
                produktfolgeZuordnungen: OptionenToImmutableOptionenConverter.Convert(opts.AktiveProduktFolgen),
                ausgeblendeteRohre: OptionenToImmutableOptionenConverter.Convert(opts.AusgeblendeteRohre),
                nennweitenbereichZuordnung: OptionenToImmutableOptionenConverter.Convert(opts.VerlegeArten),
                leistungZuMischBatterieMappings:
                HydrantenOptionenExtensions.CreateDefaultHydrantenOptionen(),
                simulationOptions: opts.LoadObject<SimulationOptions>(), 
                zirkulationsSystemBetreiberspezifischeOptionenVerwenden:false
            );
        }

        /// <summary>
        /// Picks the immutable variant by runtime subtype. A linear usage type carries a
        /// simultaneity factor and a minimum flow; a DIN usage type carries factor A, exponent B
        /// and subtrahend C. Any other subtype ends in ArgumentException, and so does null, because
        /// both pattern tests are false for null.
        /// </summary>
        public static NutzungsartOptionen Convert(Model.Nutzungsart nutzungsart)
        {
            if (nutzungsart is Model.LineareNutzungsart lineareNutzungsart)
            {
                return new LineareNutzungsartOptionen(
                    nutzungsartId: lineareNutzungsart.NutzungsartId,
                    isStandardNutzungsart: lineareNutzungsart.IsStandardNutzungsart,
                    name: lineareNutzungsart.Name,
                    description: lineareNutzungsart.Description,
                    gleichzeitigkeitsFaktor: lineareNutzungsart.GleichzeitigkeitsFaktor,
                    minimumVolumenstrom: lineareNutzungsart.MinimumVolumenstrom);
            }

            if (nutzungsart is Model.NutzungsartNachDin nutzungsartNachDin)
            {
                return new NutzungsartNachDinOptionen(
                    nutzungsartId: nutzungsartNachDin.NutzungsartId,
                    isStandardNutzungsart: nutzungsartNachDin.IsStandardNutzungsart,
                    name: nutzungsartNachDin.Name,
                    description: nutzungsartNachDin.Description,
                    faktorA: nutzungsartNachDin.FaktorA,
                    exponentB: nutzungsartNachDin.ExponentB,
                    subtrahentC: nutzungsartNachDin.SubtrahentC);
            }

            throw new ArgumentException("Unerwartete Nutzungsart");
        }

        /// <summary>
        /// Copies the id, the maximum number of consumers and the non-standard-consumer flag by
        /// position, so the argument order has to follow the constructor's parameter order.
        /// </summary>
        private static NutzungseinheitOptionen Convert(Model.Nutzungseinheit nutzungseinheit)
        {
            return new NutzungseinheitOptionen(
                nutzungseinheit.NutzungseinheitId,
                nutzungseinheit.MaxAnzahlVerbraucher,
                nutzungseinheit.NonStandardVerbraucherBerücksichtigen);
        }

        /// <summary>
        /// Builds the nominal-diameter options for the top-level nennweitenBerechnungsOptionen
        /// argument from the same source object that the dimensioning options nest.
        /// </summary>
        private static NennweitenBerechnungsOptionen ConvertToNotImmutableVariableNennweitenOptionen(
            Model.NennweitenBerechnungsOptionen opts)
        {
            return new NennweitenBerechnungsOptionen(
                opts.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                opts.HauptVerteilungsleitungenTendenziellKleiner);
        }

        /// <summary>
        /// Carries the maximum static pressure, the minimum supply pressure, whether that minimum
        /// is found by the pressure-boosting rules, and the pressure loss through section
        /// components into the immutable type.
        /// </summary>
        public static MindestdruckOptionen Convert(Model.MindestdruckOptionen opts)
        {
            return new MindestdruckOptionen(
                maximalerRuheDruck: opts.MaximalerRuheDruck,
                mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln: opts.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln,
                mindestVersorgungsDruck: opts.MindestVersorgungsDruck,
                druckverlustDurchTeilstreckenbauteile: opts.DruckverlustDurchTeilstreckenbauteile);
        }

        /// <summary>
        /// Returns a deferred LINQ sequence: nothing is converted until it is enumerated, and every
        /// enumeration builds new objects. A null list throws ArgumentNullException at this call.
        /// Insulation goes through GetImDämmung, and the section type is stored as its
        /// WertAlsString text.
        /// </summary>
        public static IEnumerable<Contracts.Optionen.Immutable.TeilstreckenTypSpezifischeOption> Convert(
            List<Shared.TeilstreckenTypSpezifischeOption> opts)
        {
            return opts.Select(o => new Contracts.Optionen.Immutable.TeilstreckenTypSpezifischeOption(
                dämmung: o.Dämmung.GetImDämmung(),
                defaultUmgebungsTemperatur: o.DefaultUmgebungsTemperatur,
                medium: o.Medium,
                teilstreckenTypString: o.TeilstreckenTyp.WertAlsString
            ));
        }

        /// <summary>
        /// Passes the length-to-diameter ratio, MaxStagnationszeit, MaxAusstoßzeit,
        /// MaxPwcTemperatur and AusstoßzeitBerechnungsArt by position, in that order.
        /// </summary>
        public static
            StagnationBeiTerminierungsbauteilenValidierungsOptionen
            Convert(Model.StagnationBeiTerminierungsbauteilenValidierungsOptionen opts)
        {
            return new
                StagnationBeiTerminierungsbauteilenValidierungsOptionen(
                    opts.LängeZuDurchmesserVerhältnis,
                    opts.MaxStagnationszeit,
                    opts.MaxAusstoßzeit,
                    opts.MaxPwcTemperatur,
                    opts.AusstoßzeitBerechnungsArt);
        }

        /// <summary>
        /// Copies the default usage-type id and NutzungsArtenFaktor unchanged.
        /// </summary>
        public static VolumenstromBerechnungsOptionen Convert(Model.VolumenstromBerechnungsOptionen opts)
        {
            return new VolumenstromBerechnungsOptionen(opts.DefaultNutzungsartId,
                opts.NutzungsArtenFaktor);
        }

        /// <summary>
        /// Two independent scald-protection switches, one for showers and bathtubs and one for
        /// washbasins.
        /// </summary>
        public static TrinkwasserValidierungsOptionen Convert(
            Model.TrinkwasserValidierungsOptionen opts)
        {
            return new TrinkwasserValidierungsOptionen(opts
                    .DuscheUndBadewannenAufVerbrühschutzPrüfen,
                opts.WaschtischeAufVerbrühschutzPrüfen);
        }

        /// <summary>
        /// Unwraps AusstattungsMusterId through its Value member, so a null id on the model throws
        /// NullReferenceException here; the other two settings are copied as they are.
        /// </summary>
        public static Contracts.Optionen.Immutable.BauteilEigenschaftenOptionen
            Convert(Model.BauteilEigenschaftenOptionen opts)
        {
            return new Contracts.Optionen.Immutable.BauteilEigenschaftenOptionen
            (
                ausstattungsMusterId: opts.AusstattungsMusterId.Value,
                vorwandSystemId: opts.VorwandSystemId,
                materialauszugMitÜbermessenenLängen: opts
                    .MaterialauszugMitÜbermessenenLängen
            );
        }

        /// <summary>
        /// Turns the two observable collections of fixture limits into arrays of immutable
        /// per-fixture entries, so later edits to those collections do not reach the result.
        /// </summary>
        public static ApparateDimensionierungsOptionen Convert(
            OptionConverter.Trinkwasser.Model.ApparateDimensionierungsOptionen opts)
        {
            return new ApparateDimensionierungsOptionen(
                opts.MaximaleDruckverluste.Select(a =>
                    new ApparateDruckverlustOptionen(a.ApparateTyp, a.MaximalerDruckVerlust))
                    .ToArray(),
                opts.MaximaleGeschwindigkeiten.Select(a =>
                    new ApparateGeschwindigkeitOptionen(a.ApparateTyp,
                        a.MaximaleGeschwindigkeit)).ToArray());
        }

        /// <summary>
        /// Copies flags and factors directly and sends the nested parts (flow-path lengths with R
        /// value, media, nominal-diameter, PWH and PWC circulation) through their own overloads;
        /// both circulation groups share one overload.
        /// </summary>
        public static TrinkwasserDimensionierungsOptionen Convert(
            Model.TrinkwasserDimensionierungsOptionen opt)
        {
            return new TrinkwasserDimensionierungsOptionen(
                dimensionierungLoggen: opt.DimensionierungLoggen,
                istDimensionierungsVisualisierungAktiv: opt
                    .IstDimensionierungsVisualisierungAktiv,
                dimensionierungsFaktor: opt.DimensionierungsFaktor,
                dimensionierungsFaktorBerücksichtigen: opt.DimensionierungsFaktorBerücksichtigen,
                druckVerlustDurchtStückBerücksichtigen: opt
                    .DruckVerlusteDurchTstückeBerücksichtigen,
                druckVerlustÜberprüfen: opt.DruckVerlustÜberprüfen,
                dynamischerDimensionierungsFaktor: opt.DynamischerDimensionierungsFaktor,
                entnahmeFließwegLängenMitRWert: opt.EntnahmeFließwegLängenMitRWert.Select(Convert)
                    .ToArray(),
                erlaubeUnterdimensionierungFallsBestMatch: opt
                    .ErlaubeUnterdimensionierungFallsBestMatch,
                festgelegteTeilstreckenMitRealDruckRechnen: opt
                    .FestgelegteTeilstreckenMitRealDruckRechnen,
                fließGeschwindigkeitÜberprüfen: opt.FließGeschwindigkeitÜberprüfen,
                mediumOptionen: opt.MediumOptionen.Select(Convert).ToArray(),
                nennweitenVerjüngungÜberprüfen: opt.NennweitenVerjüngungÜberprüfen,
                anzahlPumpenInDruckErhöhungsAnlagen: opt.AnzahlPumpenInDruckErhöhungsAnlagen,
                anzahlReservepumpenInDruckErhöhungsAnlagen: opt.AnzahlReservepumpenInDruckErhöhungsAnlagen,
                nennweitenBerechnungsOptionen: Convert(opt.NennweitenBerechnungsOptionen),
                pwhZirkulationsDimensionierungsOptionen: Convert(opt.PwhZirkulationsDimensionierungsOptionen),
                pwcZirkulationsDimensionierungsOptionen: Convert(opt.PwcZirkulationsDimensionierungsOptionen),
                normVolumenströmeVerwenden: opt.NormVolumenströmeVerwenden
                );
        }
        /// <summary>
        /// Serves both the PWH and the PWC circulation groups. It copies the default flow
        /// temperature, the admixture factor and whether to apply it, the temperature-difference
        /// rule, the maximum spread, the speed cap below DN 20, the circulation-line R value and
        /// the minimum loss at the thermal regulating valve.
        /// </summary>
        public static ZirkulationsDimensionierungsOptionen Convert(
            Model.ZirkulationsDimensionierungsOptionen opt)
        {
            return new ZirkulationsDimensionierungsOptionen(
                defaultVorlaufTemperatur: opt.DefaultVorlaufTemperatur,
                beimischfaktor: opt.Beimischfaktor,
                beimischfaktorBerücksichtigen: opt
                    .BeimischfaktorBerücksichtigen,
                zirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge: opt.ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge,
            maximalZulässigeSpreizung: opt.MaximalZulässigeSpreizung,
                maxFließgeschwindigkeitFürKleinerDn20: opt
                    .MaxFließgeschwindigkeitFürKleinerDn20,
                rWertFürZirkulationsleitungen: opt.RWertFürZirkulationsleitungen,
                minimalerDruckverlustThermischesRegulierventil: opt
                    .MinimalerDruckverlustThermischesRegulierventil);
        }

        /// <summary>
        /// Used for the group nested inside the dimensioning options; the top-level copy is built
        /// by ConvertToNotImmutableVariableNennweitenOptionen.
        /// </summary>
        public static NennweitenBerechnungsOptionen Convert(
            Model.NennweitenBerechnungsOptionen opt)
        {
            return new NennweitenBerechnungsOptionen(
                opt.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                opt.HauptVerteilungsleitungenTendenziellKleiner);
        }

        /// <summary>
        /// Keeps the medium and converts each of its entries through the matching overload, so
        /// every medium carries its own list of limits.
        /// </summary>
        public static MediumOptionen Convert(
            Model.MediumOptionen opt)
        {
            return new MediumOptionen(opt.Medium,
                opt.Options.Select(Convert).ToArray());
        }

        /// <summary>
        /// Stores the section type in the full string form from ToFullString, together with its
        /// maximum flow speed.
        /// </summary>
        public static TeilstreckenTypDimensionierungOptionen Convert(
            Model.TeilstreckenTypDimensionierungOptionen opt)
        {
            return new TeilstreckenTypDimensionierungOptionen(
                teilstreckenTyp: opt.TeilstreckenTyp.ToFullString(),
                maxFließgeschwindigkeit: opt.MaxFließgeschwindigkeit);
        }

        /// <summary>
        /// Copies the R value, the minimum length and the maximum length by position.
        /// </summary>
        public static FließwegLängeMitRWertOptionen Convert(
            Model.FließwegLängeMitRWert opt)
        {
            return new FließwegLängeMitRWertOptionen(
                opt.RWert,
                opt.MinimaleLänge,
                opt.MaximaleLänge);
        }

        /// <summary>
        /// Carries one symbol id and the prefix assigned to it.
        /// </summary>
        public static Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen Convert(SymbolToPrefixMapping symbolToPrefixMapping)
        {
            return new Contracts.Optionen.Immutable.SymbolToPrefixMappingOptionen(
                symbolId: symbolToPrefixMapping.SymbolId, prefix: symbolToPrefixMapping.Prefix
            );
        }

        /// <summary>
        /// Copies the switch for quantity take-off of sanitary fixtures and the size below which
        /// single connection lines are suppressed.
        /// </summary>
        public static TrinkwasserMaterialOptionen Convert(Model.MaterialOptionen materialOptionen)
        {
            return new TrinkwasserMaterialOptionen(
                massenermittlungSanitäreEinrichtungsgegenstände: materialOptionen.MassenermittlungSanitäreEinrichtungsgegenstände,
                unterdrückungVonEinzelanschlussLeitungenWennKleinerAls: materialOptionen.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls);
        }
    }
}

/*
 * Turns the persisted TrinkwasserOptionen into the immutable Im option objects that the services
 * work with. The top-level Convert loads each sub-option object from the option set by its type
 * and maps it through the matching Convert overload. Nutzungsarten, Nutzungseinheiten,
 * Bauabschnitte, AusgeblendeteRohre and VerlegeArten are passed through unchanged. The overloads
 * nest: the dimensioning conversion calls the flow-path, medium, nominal-width and circulation
 * overloads, and the medium conversion maps its own entries. Every mapping is stateless and
 * positional, and collections are projected lazily with Select.
 */
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Model.NewOptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungseinheiten;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels
{
    /// <summary>
    ///     Übernimmt die in den <see cref="TrinkwasserOptionen" /> gespeicherten Informationen und konvertiert sie in
    ///     Optionen für das Services Modul.
    /// </summary>
    public static class TrinkwasserOptionenConverter
    {
        /// <summary>
        /// Each LoadObject result is dereferenced inside its Convert overload, so a null result
        /// throws NullReferenceException there. AktiveProduktFolgen becomes
        /// ImSymbolToProduktfolgeMapping with ProduktfolgeId first and SymbolId second.
        /// </summary>
        public static ImTrinkwasserOptionen Convert(TrinkwasserOptionen opts)
        {
            // The result is held in a local because two arguments come from it: the full
            // dimensioning conversion, and its NennweitenBerechnungsOptionen converted again as
            // the last argument.
            var dimensionierungsOptionen = opts.LoadObject<TrinkwasserDimensionierungsOptionen>();

            return new ImTrinkwasserOptionen(
                opts.Nutzungsarten,
                opts.Nutzungseinheiten,
                opts.Bauabschnitte,
                Convert(opts.LoadObject<ApparateDimensionierungsOptionen>()),
                Convert(opts.LoadObject<BauteilEigenschaftenOptionen>()),
                Convert(dimensionierungsOptionen),
                Convert(opts.LoadObject<TrinkwasserValidierungsOptionen>()),
                Convert(opts.LoadObject<VolumenstromBerechnungsOptionen>()),
                opts.AktiveProduktFolgen.Select(m => new ImSymbolToProduktfolgeMapping(m.ProduktfolgeId, m.SymbolId)),
                opts.AusgeblendeteRohre,
                opts.VerlegeArten,
                Convert(opts.LoadObject<StagnationBeiTerminierungsbauteilenValidierungsOptionen>()),
                OptionenConverter.Convert(opts.LoadObject<TeilstreckenTypSpezifischeOptionen>()),
                Convert(opts.LoadObject<MindestdruckOptionen>()),
                ConvertToNotImmutableVariableNennweitenOptionen(dimensionierungsOptionen.NennweitenBerechnungsOptionen));
        }

        /// <summary>
        /// Builds the same two-flag result as the public NennweitenBerechnungsOptionen overload. It
        /// is private, and its only caller in this class is the last argument of the top-level
        /// conversion.
        /// </summary>
        private static ImNennweitenBerechnungsOptionen ConvertToNotImmutableVariableNennweitenOptionen(
            NennweitenBerechnungsOptionen opts)
        {
            return new ImNennweitenBerechnungsOptionen(
                opts.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                opts.HauptVerteilungsleitungenTendenziellKleiner
            );
        }

        /// <summary>
        /// The four pressure values are copied in constructor order. Nothing is defaulted or
        /// range-checked here, so zero values pass through as they are.
        /// </summary>
        public static ImMindestdruckOptionen Convert(MindestdruckOptionen opts)
        {
            return new ImMindestdruckOptionen(
                opts.MaximalerRuheDruck,
                opts.MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln,
                opts.MindestVersorgungsDruck,
                opts.DruckverlustDurchTeilstreckenbauteile
            );
        }

        public static ImDämmOptionen Convert(DämmOptionen opts)
        {
            return new ImDämmOptionen(opts.DämmNormId);
        }

        /// <summary>
        /// Select is deferred, so each entry is mapped only when the result is enumerated. An empty
        /// list gives an empty sequence, and a null list throws ArgumentNullException at the call.
        /// </summary>
        public static IEnumerable<ImTeilstreckenTypSpezifischeOption> Convert(List<TeilstreckenTypSpezifischeOption> opts)
        {
            return opts.Select(o => new ImTeilstreckenTypSpezifischeOption(
                o.Dämmung,
                o.DefaultUmgebungsTemperatur,
                o.Medium,
                o.TeilstreckenTyp
            ));
        }

        public static ImStagnationBeiTerminierungsbauteilenValidierungsOptionen Convert(
            StagnationBeiTerminierungsbauteilenValidierungsOptionen opts)
        {
            // The five values are positional and must keep the constructor's parameter order.
            return new ImStagnationBeiTerminierungsbauteilenValidierungsOptionen(
                opts.LängeZuDurchmesserVerhältnis,
                opts.MaxStagnationszeit,
                opts.MaxAusstoßzeit,
                opts.MaxPwcTemperatur,
                opts.AusstoßzeitBerechnungsArt
            );
        }

        public static ImVolumenstromBerechnungsOptionen Convert(VolumenstromBerechnungsOptionen opts)
        {
            // NutzungsArtenFaktor is read through its getter, which falls back to Verhältnis.Eins
            // when the backing field is null. For example, an object whose factor was never set
            // passes Eins. DefaultNutzungsartId may be null and is passed on as it is.
            return new ImVolumenstromBerechnungsOptionen(opts.DefaultNutzungsartId, opts.NutzungsArtenFaktor);
        }

        public static ImTrinkwasserValidierungsOptionen Convert(TrinkwasserValidierungsOptionen opts)
        {
            // Both arguments are bools, so swapping them would still compile but would exchange
            // the two Verbrühschutz checks.
            return new ImTrinkwasserValidierungsOptionen(
                opts.DuscheUndBadewannenAufVerbrühschutzPrüfen,
                opts.WaschtischeAufVerbrühschutzPrüfen);
        }

        public static ImBauteilEigenschaftenOptionen Convert(BauteilEigenschaftenOptionen opts)
        {
            return new ImBauteilEigenschaftenOptionen(
                opts.AusstattungsMusterId,
                opts.VorwandSystemId
            );
        }

        public static ImApparateDimensionierungsOptionen Convert(ApparateDimensionierungsOptionen opts)
        {
            // The two lists are projected separately and lazily. Each entry carries its own
            // ApparateTyp together with its limit.
            return new ImApparateDimensionierungsOptionen(
                opts.MaximaleDruckverluste.Select(
                    a => new ImApparateDruckverlust(a.ApparateTyp, a.MaximalerDruckVerlust)),
                opts.MaximaleGeschwindigkeiten.Select(a =>
                    new ImApparateGeschwindigkeit(a.ApparateTyp, a.MaximaleGeschwindigkeit)));
        }

        public static ImTrinkwasserDimensionierungsOptionen Convert(TrinkwasserDimensionierungsOptionen opt)
        {
            // EntnahmeFließwegLängenMitRWert and MediumOptionen are mapped through method-group
            // Select, with the Convert overload picked by element type. The PWH and PWC
            // circulation options both go through the ZirkulationsDimensionierungsOptionen
            // overload.
            return new ImTrinkwasserDimensionierungsOptionen(
                opt.DimensionierungLoggen,
                opt.IstDimensionierungsVisualisierungAktiv,
                opt.DimensionierungsFaktor,
                opt.DimensionierungsFaktorBerücksichtigen,
                opt.DruckVerlusteDurchTstückeBerücksichtigen,
                opt.DruckVerlustÜberprüfen,
                opt.DynamischerDimensionierungsFaktor,
                opt.EntnahmeFließwegLängenMitRWert.Select(Convert),
                opt.ErlaubeUnterdimensionierungFallsBestMatch,
                opt.FestgelegteTeilstreckenMitRealDruckRechnen,
                opt.FließGeschwindigkeitÜberprüfen,
                opt.MediumOptionen.Select(Convert),
                opt.NennweitenVerjüngungÜberprüfen,
                opt.AnzahlPumpenInDruckErhöhungsAnlagen,
                opt.AnzahlReservepumpenInDruckErhöhungsAnlagen,
                Convert(opt.NennweitenBerechnungsOptionen),
                Convert(opt.PwhZirkulationsDimensionierungsOptionen),
                Convert(opt.PwcZirkulationsDimensionierungsOptionen),
                opt.NormVolumenströmeVerwenden
            );
        }

        public static ImZirkulationsDimensionierungsOptionen Convert(ZirkulationsDimensionierungsOptionen opt)
        {
            // Values are taken as they are. OnDeserialize has already replaced zero values with
            // their defaults, so a deserialized RWert of zero arrives here as 2 hPa/m.
            // ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge is get-only
            // and always true. It sits next to another bool, so its position matters.
            return new ImZirkulationsDimensionierungsOptionen(
                opt.DefaultVorlaufTemperatur,
                opt.Beimischfaktor,
                opt.BeimischfaktorBerücksichtigen,
                opt.ZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge,
                opt.MaximalZulässigeSpreizung,
                opt.MaxFließgeschwindigkeitFürKleinerDn20,
                opt.RWertFürZirkulationsleitungen,
                opt.MinimalerDruckverlustThermischesRegulierventil
            );
        }

        public static ImNennweitenBerechnungsOptionen Convert(NennweitenBerechnungsOptionen opt)
        {
            return new ImNennweitenBerechnungsOptionen(
                opt.StockwerkUndEinzelzuleitungenNachFließgDimensionieren,
                opt.HauptVerteilungsleitungenTendenziellKleiner
            );
        }

        public static ImMediumOptionen Convert(MediumOptionen opt)
        {
            // The Medium value is copied, and Options is projected lazily through the Convert
            // overload that matches its element type.
            return new ImMediumOptionen(
                opt.Medium,
                opt.Options.Select(Convert)
            );
        }

        public static ImTeilstreckenTypDimensionierungOptionen Convert(TeilstreckenTypDimensionierungOptionen opt)
        {
            return new ImTeilstreckenTypDimensionierungOptionen(
                opt.TeilstreckenTyp,
                opt.MaxFließgeschwindigkeit
            );
        }

        public static ImFließwegLängeMitRWert Convert(FließwegLängeMitRWert opt)
        {
            // The order is RWert, then the minimum length, then the maximum length. No range check
            // is made, so a minimum above the maximum is passed on unchanged.
            return new ImFließwegLängeMitRWert(
                opt.RWert,
                opt.MinimaleLänge,
                opt.MaximaleLänge
            );
        }
    }
}

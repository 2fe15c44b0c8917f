/*
 * Exposes the calculation entry points, which share three injected dependencies held read-only for
 * the object's lifetime. Calculate builds a fresh graph of heat-exchanger, hydraulic, sensor and
 * validation services on every call, hands the injected product factory and product-sequence
 * repository into it, and returns what the variant service yields. GetKtsProfile turns the
 * draw-off power series of a summation line into numbered kW entries. GetProfileSpecificDefaults
 * derives the minimum and maximum heat-generator power, a peak flow from the storage charging
 * power, and a circulation flow taken from the building type of a normed demand profile.
 */
namespace Talrovel.KTS.API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics;
    using Talrovel.Common.Physics.Extensions;
    using Talrovel.Common.Physics.Fluids;
    using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
    using Talrovel.KTS.Contracts;
    using Talrovel.KTS.Contracts.Options;
    using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Normiert;
    using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Web;
    using Talrovel.KTS.Contracts.Options.Model.BedarfsProfile;
    using Talrovel.KTS.Contracts.Result;
    using Talrovel.KTS.Contracts.Result.WebResult;
    using Talrovel.KTS.Extensions;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Products.Repositories;
    using Talrovel.KTS.Repositories;
    using Talrovel.KTS.Services;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.KTS.Services.Berechnung.Hydraulik;
    using Talrovel.KTS.Services.Berechnung.Thermobox;
    using Talrovel.KTS.Services.Berechnung.Thermotank;
    using Talrovel.KTS.Services.Validation;
    using Talrovel.KTS.Services.Validation.Rules;

    public class KtsCalculation : IKtsCalculation
    {
        private readonly IProductFactory _productFactory;
        private readonly IProduktfolgenRepository _produktfolgenRepository;
        private readonly IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> _bedarfsProfilRepository;

        public KtsCalculation(
            IProductFactory productFactory,
            IProduktfolgenRepository produktfolgenRepository,
            IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository)
        {
            this._productFactory = productFactory;
            this._produktfolgenRepository = produktfolgenRepository;
            this._bedarfsProfilRepository = bedarfsProfilRepository;
        }

        public BerechnungsErgebnis Calculate(BerechnungsOptionen berechnungsoptionen)
        {
            // One heat-exchanger calculator instance is shared by the thermobox calculation and
            // the inflow-velocity validation rule, so both use the same calculator.
            var wtBerechnung = new WärmetauscherBerechnungNachTelviroService();
            var thermoBoxBerechnung = new ThermoboxBerechnung(wtBerechnung);
            var thermoBoxHydraulikBerechnung = new ThermoboxHydraulikBerechnungsService(this._productFactory);
            var thermoTankFühlerBerechnung = new ThermotankFühlerBerechnungsService();

            // The validator receives exactly these four rules; adding a rule means extending this
            // array.
            var validationService = new KtsValidationService(
                new ValidationRule[]
                {
                    new AbmessungenValidationRule(),
                    new PwhTemperaturBeiDesinfektionValidationRule(),
                    new SekundärkreisDruckverlustValidationRule(),
                    new ThermoTankEinströmGeschwindigkeitsValidationRule(wtBerechnung)
                });

            // The per-variant service is wrapped by the variant service, and both receive the same
            // product factory.
            var ktsBerechnung = new KtsVariantenBerechnungsService(
                new KtsBerechnungsService(
                    thermoBoxBerechnung,
                    thermoBoxHydraulikBerechnung,
                    thermoTankFühlerBerechnung,
                    validationService,
                    this._productFactory,
                    this._produktfolgenRepository),
                this._productFactory);

            Console.WriteLine("Prüfe alle Varianten...");
            // The message goes to standard output before each run; the result of
            // TryGetGünstigstesErgebnis is returned unchanged.
            return ktsBerechnung.TryGetGünstigstesErgebnis(berechnungsoptionen, null);
        }

        public KtsProfil GetKtsProfile(BerechnungsOptionen berechnungsOptionen)
        {
            Summenlinie summenlinie = SummenlinienFactory.Create(berechnungsOptionen);
            var ktsProfile = new List<KtsLeistung>();

            // The index is raised before it is used, so Zeitpunkt starts at 1, and a series of
            // three values yields 1, 2, 3.
            int index = 0;
            foreach (Leistung leistung in summenlinie.EntnommeneLeistung)
            {
                index++;
                var ktsLeistung = new KtsLeistung
                {
                    LeistungInKw = leistung.InKW,
                    Zeitpunkt = index
                };
                ktsProfile.Add(ktsLeistung);
            }
            return new KtsProfil(ktsProfile);
        }

        public KtsProfileSpecificDefaultsResult GetProfileSpecificDefaults(BerechnungsOptionen berechnungsoptionen)
        {
            // Of the three powers set here, only the storage charging power feeds the peak flow;
            // the minimum and maximum are copied into the result.
            KtsBerechnungsService.CalcMinMaxLeistungenWärmeerzeuger(berechnungsoptionen, out Leistung minLeistungWe, out Leistung maxLeistungWe, out Leistung speicherladeLeistungWe);

            // Converts the charging power into a flow of water between the PWC and PWH
            // temperatures and reads it in litres per second.
            double spitzenVolumenstromInLtrProS = FluidEnergieExtensions.ConvertLeistungToVolumenstrom(Wasser.Fluid, speicherladeLeistungWe, berechnungsoptionen.ThermoBoxOptionen.TemperaturPWC.Value, berechnungsoptionen.ThermoBoxOptionen.TemperaturPWH.Value).InLtrProSek;

            var zvs = Volumenstrom.Zero;
            // SingleOrDefault throws if more than one normed profile is present; with none, the
            // circulation flow stays zero.
            var normiertesProfil = berechnungsoptionen.VerbrauchsProfile.OfType<NormiertesBedarfsprofil>().SingleOrDefault();
            if (normiertesProfil != null)
            {
                // The building type is matched by exact name. If no type has that name, the
                // circulation flow stays zero.
                var gebäudeTyp = this._bedarfsProfilRepository.GebäudeTypen.SingleOrDefault(t => t.Name == normiertesProfil.GebäudeTyp);

                if (gebäudeTyp != null)
                {
                    double defaultZirkulationsvolumenstromInLtrProH = gebäudeTyp.GetDefaultZirkulationsvolumenstrom(normiertesProfil.BezugsgrößeWert).InLtrProH;
                    // Math.Round uses round-half-to-even by default, so 123.46 L/h becomes 123.5,
                    // while 0.25 becomes 0.2 rather than 0.3.
                    zvs = Volumenstrom.FromLtrProH(Math.Round(defaultZirkulationsvolumenstromInLtrProH, 1));
                }
            }

            // Powers are reported in kW, the peak flow in L/s and the circulation flow in L/h.
            return new KtsProfileSpecificDefaultsResult
            {
                MaximaleWärmeerzeugerLeistungInkW = maxLeistungWe.InKW,
                MinimaleWärmeerzeugerLeistungInkW = minLeistungWe.InKW,
                SpitzenvolumenstromInLtrProS = spitzenVolumenstromInLtrProS,
                ZirkulationsvolumenstromInLtrProH = zvs.InLtrProH
            };
        }
    }
}

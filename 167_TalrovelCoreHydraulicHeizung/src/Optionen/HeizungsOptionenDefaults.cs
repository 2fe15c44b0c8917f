/*
 * Supplies the default heating-calculation settings as static values and assembles them into one
 * HeizungsOptionen instance exposed through Defaults. Scalar limits, temperatures and the fluid
 * list are set by field initializers. The composite option objects are built in the static
 * constructor, which chains them: the drinking-water heating options feed the dimensioning
 * options, and then all composites feed CreateDefaultOptionen. Field initializers run before the
 * static constructor body, so every scalar default is ready when the composites are built.
 * GetFluid looks up one entry of the fluid list by its id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;

namespace Talrovel.Core.Hydraulic.Heizung.Optionen
{
    public static class HeizungsOptionenDefaults
    {
        public static HeizungsBauteilEigenschaftenOptionen HeizungsBauteilEigenschaftenOptionen = new HeizungsBauteilEigenschaftenOptionen(true);

        /// <summary>
        /// The factor delegate ignores its argument, so the factor is 1 whatever value is passed
        /// in.
        /// </summary>
        public static readonly IGleichzeitigkeit GleichzeitigkeitOptionen = new GleichzeitigkeitOptionen(k => 1);
        public static readonly HeizungsDimensionierungsOptionen HeizungsDimensionierungsOptionen;
        public static readonly HeizungHydraulischerAbgleichOptionen HeizungHydraulischerAbgleichOptionen;
        public static readonly TrinkwasserErwärmungsOptionen TrinkwasserErwärmungsOptionen;
        public static readonly HeizungsSystemTemperaturOptionen HeizungsSystemTemperaturOptionen;

        public static readonly DruckVerlust MaxDruckverlustWärmemengenzähler = DruckVerlust.FromHPa(100);
        public static readonly StrömungsGeschwindigkeit MaxFließgeschwindigkeitHeizungsVerteiler = StrömungsGeschwindigkeit.FromMeterProSec(0.4);
        /// <summary>
        /// Each default authority equals the lower bound of its range: 30 % within 30–70 % for
        /// thermostatic valves, and 20 % within 20–70 % for riser fittings below.
        /// </summary>
        public static readonly Verhältnis ThermostatVentilautorität = Verhältnis.FromProzent(30);
        public static readonly Verhältnis ThermostatVentilautoritätMin = Verhältnis.FromProzent(30);
        public static readonly Verhältnis ThermostatVentilautoritätMax = Verhältnis.FromProzent(70);
        public static readonly Verhältnis StrangarmarturenVentilautorität = Verhältnis.FromProzent(20);
        public static readonly Verhältnis StrangarmarturenVentilautoritätMin = Verhältnis.FromProzent(20);
        public static readonly Verhältnis StrangarmarturenVentilautoritätMax = Verhältnis.FromProzent(70);
        public static readonly double RegelDifferenz = 2.0;
        public static readonly bool SindRücklaufverschraubungenVoreinstellbar = true;
        public static readonly bool SindUngünstigsteThVentile50HPa = false;

        public static readonly IRohrfolgeErmittler RohrfolgeErmittler = ConstRohrfolgeErmittler.Dummy;

        #region trinkwasser
        public static readonly Temperatur PwcEintrittsTemperatur = Temperatur.FromGradC(10);

        public static readonly Temperatur DezentralePwhTemperaturOhneZirkulation =
            Temperatur.FromGradC(50);

        public static readonly Temperatur DezentralePwhTemperaturMitZirkulation =
            Temperatur.FromGradC(60);

        public static readonly Temperatur PwhTemperaturFürTrinkwasserErwärmer =
            Temperatur.FromGradC(60);
        #endregion

        public static readonly DruckVerlust MaximalZulässigerDruck = DruckVerlust.FromHPa(50);

        public static readonly IFluid DefaultFluid = Wasser.Fluid;
        /// <summary>
        /// Sixteen fluids, with water (DefaultFluid) first and the glycol mixtures after it.
        /// GetFluid searches only this collection, so a fluid that is not listed here cannot be
        /// found by id.
        /// </summary>
        public static readonly IReadOnlyCollection<IFluid> Fluide = new Collection<IFluid>
        {
            DefaultFluid,
            GlykolL25.Fluid,
            GlykolL30.Fluid,
            GlykolL35.Fluid,
            GlykolL40.Fluid,
            GlykolL45.Fluid,
            GlykolL50.Fluid,
            GlykolN20.Fluid,
            GlykolN25.Fluid,
            GlykolN30.Fluid,
            GlykolN35.Fluid,
            GlykolN40.Fluid,
            GlykolN45.Fluid,
            GlykolN50.Fluid,
            GlykolN55.Fluid,
            GlykolN58.Fluid
        };

        public static readonly DämmNormId DefaultDämmNormId = DämmNormAnforderungenRepository.EnEvDämmNormId;

        public static readonly Temperatur FluidDefaultTemperatur = Temperatur.FromGradC(50);

        /// <summary>
        /// Assigns the four readonly composites in dependency order and assigns Defaults last.
        /// CreateDefaultOptionen reads all four and would pass null for any that is not yet
        /// assigned.
        /// </summary>
        static HeizungsOptionenDefaults()
        {
            // One entry per network section, all with an R value of 1.0 hPa/m. The velocity limit
            // rises from 0.5 m/s for Ausbreitung through 0.7 m/s for Steigstrang to 1.0 m/s for
            // Anbinder.
            var netzabschnittOptionen = new[]
            {
                new NetzabschnittOptionen(HeizungsNetzabschnitt.Ausbreitung,
                    RWert.FromHPaProM(1.0), StrömungsGeschwindigkeit.FromMeterProSec(0.5)),
                new NetzabschnittOptionen(HeizungsNetzabschnitt.Steigstrang,
                    RWert.FromHPaProM(1.0), StrömungsGeschwindigkeit.FromMeterProSec(0.7)),
                new NetzabschnittOptionen(HeizungsNetzabschnitt.Anbinder,
                    RWert.FromHPaProM(1.0), StrömungsGeschwindigkeit.FromMeterProSec(1.0)),
            };

            // Built before the dimensioning options because they receive this same instance as an
            // argument. The simultaneity standard is passed by its enum name as a string.
            TrinkwasserErwärmungsOptionen =
                new TrinkwasserErwärmungsOptionen(StandardGleichzeitigkeiten.Vdi2072.ToString(),
                    PwcEintrittsTemperatur,
                    DezentralePwhTemperaturOhneZirkulation,
                    DezentralePwhTemperaturMitZirkulation,
                    PwhTemperaturFürTrinkwasserErwärmer);

            // The same fluid id is used for both the heating and the cooling fluid, and false
            // switches off sizing with zeta values; the parameter order is the one
            // HeizungsOptionenKorrekturService reads back. Pipe-section options are created for
            // all media of HeizungsGewerk.Gewerk.
            HeizungsDimensionierungsOptionen = new HeizungsDimensionierungsOptionen(
                DefaultFluid.GetFluidId(),
                DefaultFluid.GetFluidId(),
                false,
                netzabschnittOptionen,
                TrinkwasserErwärmungsOptionen,
                TeilstreckenOptionenFactory.CreateOptions(HeizungsGewerk.Gewerk.Medien.ToArray(),
                    typeof(Talrovel.Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Heizung)),
                new HeizungsBauteileOptionen(MaxDruckverlustWärmemengenzähler, MaxFließgeschwindigkeitHeizungsVerteiler));
            // Arguments follow the fields above: default, minimum and maximum authority for
            // thermostatic valves, then the same three for riser fittings, then the two flags, the
            // 50 hPa pressure limit and the control difference of 2.0.
            HeizungHydraulischerAbgleichOptionen = new HeizungHydraulischerAbgleichOptionen(
                ThermostatVentilautorität, ThermostatVentilautoritätMin, ThermostatVentilautoritätMax,
                StrangarmarturenVentilautorität, StrangarmarturenVentilautoritätMin, StrangarmarturenVentilautoritätMax,
                SindRücklaufverschraubungenVoreinstellbar, SindUngünstigsteThVentile50HPa, MaximalZulässigerDruck, RegelDifferenz);

            HeizungsSystemTemperaturOptionen = new HeizungsSystemTemperaturOptionen(null, null, null, null, null, null, null, null);

            Defaults = CreateDefaultOptionen();
        }

        /// <summary>
        /// Set once in the static constructor, so every read returns that same instance.
        /// </summary>
        public static HeizungsOptionen Defaults { get; }

        /// <summary>
        /// The collection-like settings start as empty arrays. The two false flags are
        /// OptionenSindKonfiguriert and ExpertenOptionenAktiv, in the order
        /// HeizungsOptionenKorrekturService.Execute reads them back.
        /// </summary>
        private static HeizungsOptionen CreateDefaultOptionen()
        {
            return new HeizungsOptionen(
                new HeizungsErfassungsOptionen(new SymbolToPrefixMappingOptionen[0], true),
                new HeizungsBerechnungsOptionen(HeizungsDimensionierungsOptionen,
                    HeizungHydraulischerAbgleichOptionen, HeizungsSystemTemperaturOptionen,
                    TrinkwasserErwärmungsOptionen, HeizungsBauteilEigenschaftenOptionen)
                ,
                "telviro",
                false,
                false,
                new SymbolToProduktfolgeMappingOptionen[0],
                new AusgeblendetesRohrOptionen[0],
                new VerlegeArtOptionen[0]);
        }

        /// <summary>
        /// Returns null when no fluid has the given id, and SingleOrDefault throws
        /// InvalidOperationException if more than one does. object.Equals also accepts a null id,
        /// which matches only a fluid whose id is null.
        /// </summary>
        public static IFluid GetFluid(FluidId fluidId)
        {
            return Fluide.SingleOrDefault(fl => object.Equals(fl.GetFluidId(), fluidId));
        }
    }
}

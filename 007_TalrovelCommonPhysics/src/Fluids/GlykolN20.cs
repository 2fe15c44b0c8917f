/*
 * Models a water-glycol mix with 20 percent glycol. Thermal conductivity, density and kinematic
 * viscosity are read from spline curves over temperature in °C, and the mean specific heat is a
 * fixed value. Each curve is built from eleven points between 0 and 100 °C the first time it is
 * used, and all instances then share it. Every getter converts the table units into the domain
 * types, and vapour pressure is handed to a shared GlykolVerdampfungsDruck object.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.Physics.Fluids;

[Serializable]
public class GlykolN20 : IFluid
{
    /// <summary>
    /// One shared instance for callers that need this fluid as an IFluid. The type keeps no
    /// per-instance state, so a single object serves every caller.
    /// </summary>
    public static IFluid Fluid = new GlykolN20();

    /// <summary>
    /// Lazy runs the factory only when Value is first read. Its default mode lets just one thread
    /// build the curve, and after that the same SplineKennlinie is reused.
    /// </summary>
    private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
    private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
    private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
    /// <summary>
    /// Static, so every GlykolN20 instance forwards to the same vapour-pressure object.
    /// </summary>
    private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();

    /// <summary>
    /// The 20 percent glycol share that the tables below are meant for.
    /// </summary>
    public Verhältnis GlykolGehalt => Verhältnis.FromProzent(20);

    /// <summary>
    /// The text is read from the project's resources each time the property is read.
    /// </summary>
    public string DisplayName => Talrovel.Common.Physics.Properties.Resources.Fluid_GlykolN20;

    public override string ToString() => DisplayName;

    /// <summary>
    /// A constant 4060 J/(kg·K) that does not change with temperature, unlike the curve-based
    /// properties.
    /// </summary>
    public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(4060);

    /// <summary>
    /// The curve value is passed on unchanged as W/(m·K). At 20 °C the curve gives 0.512.
    /// </summary>
    public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur) => Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC));

    /// <summary>
    /// The curve is in g/cm³, so multiplying by 1000 gives kg/m³. At 20 °C, 1.029 becomes 1029
    /// kg/m³.
    /// </summary>
    public Dichte GetDichte(Temperatur temperatur) => Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) * 1000);

    public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur) => throw new NotImplementedException();

    /// <summary>
    /// The curve is in mm²/s, and 1 mm²/s is 1e-6 m²/s. At 20 °C, 1.82 becomes 0.00000182 m²/s.
    /// </summary>
    public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur) => KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) / 1_000_000);

    private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
    {
        // Pairs of temperature in °C and conductivity, from 0 to 100 °C in 10 K steps.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 0.49),
            new WertePaar(10, 0.501),
            new WertePaar(20, 0.512),
            new WertePaar(30, 0.523),
            new WertePaar(40, 0.535),
            new WertePaar(50, 0.546),
            new WertePaar(60, 0.557),
            new WertePaar(70, 0.568),
            new WertePaar(80, 0.58),
            new WertePaar(90, 0.591),
            new WertePaar(100, 0.602)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateDichtenIngProcm3()
    {
        // Density in g/cm³, falling from 1.035 at 0 °C to 0.985 at 100 °C.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 1.035),
            new WertePaar(10, 1.032),
            new WertePaar(20, 1.029),
            new WertePaar(30, 1.025),
            new WertePaar(40, 1.021),
            new WertePaar(50, 1.016),
            new WertePaar(60, 1.010),
            new WertePaar(70, 1.005),
            new WertePaar(80, 0.998),
            new WertePaar(90, 0.992),
            new WertePaar(100, 0.985)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
    {
        // Viscosity in mm²/s, dropping about sevenfold over the range, from 3.34 to 0.47.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 3.34),
            new WertePaar(10, 2.44),
            new WertePaar(20, 1.82),
            new WertePaar(30, 1.4),
            new WertePaar(40, 1.11),
            new WertePaar(50, 0.9),
            new WertePaar(60, 0.75),
            new WertePaar(70, 0.64),
            new WertePaar(80, 0.57),
            new WertePaar(90, 0.51),
            new WertePaar(100, 0.47)
        };
        return new SplineKennlinie(liste);
    }

    /// <summary>
    /// Only the temperature is passed on, so the glycol share plays no part in this result.
    /// </summary>
    public Druck GetVerdampfungsDruck(Temperatur temperatur) => GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
}

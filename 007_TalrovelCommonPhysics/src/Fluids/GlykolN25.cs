/*
 * Models a water-glycol mix with 25 percent glycol. Thermal conductivity, density and kinematic
 * viscosity come from spline curves over temperature in °C, and the mean specific heat is a
 * constant. Each curve is built lazily from eleven points between 0 and 100 °C and is then shared
 * by all instances. The getters turn table units into domain types, and vapour pressure is
 * delegated to a shared GlykolVerdampfungsDruck object.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.Physics.Fluids;

[Serializable]
public class GlykolN25 : IFluid
{
    /// <summary>
    /// Shared instance for use as an IFluid. Because there is no instance state, one object is
    /// enough for all callers.
    /// </summary>
    public static IFluid Fluid = new GlykolN25();

    /// <summary>
    /// The table is built only on the first read of Value. Lazy's default mode runs the factory on
    /// one thread only, and the resulting curve is then kept for reuse.
    /// </summary>
    private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
    private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
    private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
    /// <summary>
    /// One static object that serves every instance of this type.
    /// </summary>
    private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();

    /// <summary>
    /// A 25 percent glycol share, matching the tables below.
    /// </summary>
    public Verhältnis GlykolGehalt => Verhältnis.FromProzent(25);

    /// <summary>
    /// The text is looked up in the project's resources on every read.
    /// </summary>
    public string DisplayName => Talrovel.Common.Physics.Properties.Resources.Fluid_GlykolN25;

    public override string ToString() => DisplayName;

    /// <summary>
    /// A fixed 4010 J/(kg·K), the same at every temperature.
    /// </summary>
    public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(4010);

    /// <summary>
    /// Table values are handed over unchanged as W/(m·K). At 20 °C the curve yields 0.490.
    /// </summary>
    public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur) => Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC));

    /// <summary>
    /// Multiplying by 1000 converts g/cm³ to kg/m³. At 20 °C, 1.037 gives 1037 kg/m³.
    /// </summary>
    public Dichte GetDichte(Temperatur temperatur) => Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) * 1000);

    public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur) => throw new NotImplementedException();

    /// <summary>
    /// Dividing by one million converts mm²/s to m²/s. At 20 °C, 2.06 becomes 0.00000206 m²/s.
    /// </summary>
    public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur) => KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) / 1_000_000);

    private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
    {
        // Conductivity per °C, rising from 0.469 at 0 °C to 0.576 at 100 °C in 10 K steps.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 0.469),
            new WertePaar(10, 0.479),
            new WertePaar(20, 0.490),
            new WertePaar(30, 0.501),
            new WertePaar(40, 0.511),
            new WertePaar(50, 0.522),
            new WertePaar(60, 0.533),
            new WertePaar(70, 0.544),
            new WertePaar(80, 0.554),
            new WertePaar(90, 0.565),
            new WertePaar(100, 0.576)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateDichtenIngProcm3()
    {
        // Density in g/cm³, from 1.044 at 0 °C down to 0.990 at 100 °C.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 1.044),
            new WertePaar(10, 1.040),
            new WertePaar(20, 1.037),
            new WertePaar(30, 1.032),
            new WertePaar(40, 1.028),
            new WertePaar(50, 1.022),
            new WertePaar(60, 1.017),
            new WertePaar(70, 1.011),
            new WertePaar(80, 1.004),
            new WertePaar(90, 0.998),
            new WertePaar(100, 0.990)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
    {
        // Viscosity in mm²/s, falling from 3.86 to 0.51, so the curve is steepest at low
        // temperatures.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 3.86),
            new WertePaar(10, 2.78),
            new WertePaar(20, 2.06),
            new WertePaar(30, 1.57),
            new WertePaar(40, 1.23),
            new WertePaar(50, 0.99),
            new WertePaar(60, 0.82),
            new WertePaar(70, 0.7),
            new WertePaar(80, 0.62),
            new WertePaar(90, 0.56),
            new WertePaar(100, 0.51)
        };
        return new SplineKennlinie(liste);
    }

    /// <summary>
    /// Only the temperature reaches the shared calculator, so the 25 percent share does not affect
    /// the pressure returned.
    /// </summary>
    public Druck GetVerdampfungsDruck(Temperatur temperatur) => GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
}

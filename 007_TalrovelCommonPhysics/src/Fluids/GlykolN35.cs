/*
 * Models a water-glycol mix with 35 percent glycol. Thermal conductivity, density and kinematic
 * viscosity are read from spline curves over temperature in °C, and the mean specific heat is a
 * constant. Each curve is created from eleven points between 0 and 100 °C on first use and is then
 * shared by all instances. The getters convert table units into domain types, and vapour pressure
 * is delegated to a shared GlykolVerdampfungsDruck object.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.Physics.Fluids;

[Serializable]
public class GlykolN35 : IFluid
{
    /// <summary>
    /// Shared instance for callers needing this fluid as an IFluid. There is no instance state, so
    /// one object serves all.
    /// </summary>
    public static IFluid Fluid = new GlykolN35();

    /// <summary>
    /// Lazy defers building the table until Value is first read. By default only one thread runs
    /// the factory, and the built curve is reused afterwards.
    /// </summary>
    private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
    private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
    private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
    /// <summary>
    /// One static vapour-pressure object used by all instances.
    /// </summary>
    private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();

    /// <summary>
    /// The 35 percent glycol share that the tables below describe.
    /// </summary>
    public Verhältnis GlykolGehalt => Verhältnis.FromProzent(35);

    /// <summary>
    /// Each read fetches the text from the project's resources.
    /// </summary>
    public string DisplayName => Talrovel.Common.Physics.Properties.Resources.Fluid_GlykolN35;

    public override string ToString() => DisplayName;

    /// <summary>
    /// A fixed 3840 J/(kg·K) that does not vary with temperature.
    /// </summary>
    public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3840);

    /// <summary>
    /// Table values are passed on as W/(m·K) without conversion. At 40 °C the curve gives 0.466.
    /// </summary>
    public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur) => Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC));

    /// <summary>
    /// Multiplying by 1000 turns g/cm³ into kg/m³. At 40 °C, 1.042 becomes 1042 kg/m³.
    /// </summary>
    public Dichte GetDichte(Temperatur temperatur) => Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) * 1000);

    public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur) => throw new NotImplementedException();

    /// <summary>
    /// Dividing by one million turns mm²/s into m²/s. At 40 °C, 1.53 becomes 0.00000153 m²/s.
    /// </summary>
    public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur) => KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) / 1_000_000);

    private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
    {
        // Conductivity per °C in 10 K steps, from 0.431 at 0 °C to 0.519 at 100 °C.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 0.431),
            new WertePaar(10, 0.44),
            new WertePaar(20, 0.449),
            new WertePaar(30 , 0.458),
            new WertePaar(40, 0.466),
            new WertePaar(50, 0.475),
            new WertePaar(60, 0.484),
            new WertePaar(70, 0.493),
            new WertePaar(80 , 0.501),
            new WertePaar(90, 0.510),
            new WertePaar(100, 0.519)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateDichtenIngProcm3()
    {
        // Density in g/cm³, decreasing from 1.061 at 0 °C to 1.005 at 100 °C.
        var liste = new List<WertePaar>
        {
            new WertePaar(0 , 1.061),
            new WertePaar(10 , 1.056),
            new WertePaar(20 , 1.052),
            new WertePaar(30 , 1.047),
            new WertePaar(40 , 1.042),
            new WertePaar(50 , 1.036),
            new WertePaar(60 , 1.030),
            new WertePaar(70 , 1.024),
            new WertePaar(80 , 1.018),
            new WertePaar(90 , 1.012),
            new WertePaar(100 , 1.005)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
    {
        // Viscosity in mm²/s, falling roughly ninefold from 5.48 to 0.6, with the steepest change
        // at low temperatures.
        var liste = new List<WertePaar>
        {
            new WertePaar(0 , 5.48),
            new WertePaar(10 , 3.79),
            new WertePaar(20 , 2.71),
            new WertePaar(30 , 2.0),
            new WertePaar(40 , 1.53),
            new WertePaar(50 , 1.2),
            new WertePaar(60 , 0.98),
            new WertePaar(70 , 0.83),
            new WertePaar(80 , 0.72),
            new WertePaar(90 , 0.65),
            new WertePaar(100 , 0.6)
        };
        return new SplineKennlinie(liste);
    }

    /// <summary>
    /// Only the temperature is handed on, so the 35 percent glycol share does not change the
    /// pressure returned.
    /// </summary>
    public Druck GetVerdampfungsDruck(Temperatur temperatur) => GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
}

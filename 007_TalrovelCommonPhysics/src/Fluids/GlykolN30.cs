/*
 * Models a water-glycol mix with 30 percent glycol for thermal and hydraulic calculations. Thermal
 * conductivity, density and kinematic viscosity are read from spline curves indexed by temperature
 * in °C, and the mean specific heat is fixed. Each curve is built lazily from eleven points
 * between 0 and 100 °C and is then shared by all instances. The getters convert table units into
 * domain types, and vapour pressure goes to a shared GlykolVerdampfungsDruck object.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.Physics.Fluids;

[Serializable]
public class GlykolN30 : IFluid
{
    /// <summary>
    /// A single shared instance for IFluid callers. The class holds no per-object state, so sharing
    /// it is sufficient.
    /// </summary>
    public static IFluid Fluid = new GlykolN30();

    /// <summary>
    /// The factory runs only on the first access to Value. Under Lazy's default mode only one
    /// thread executes it, and the curve is then reused.
    /// </summary>
    private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
    private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
    private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
    /// <summary>
    /// Static and shared by every instance, so vapour pressure always comes from this one object.
    /// </summary>
    private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();

    /// <summary>
    /// A 30 percent glycol share, matching the tables below.
    /// </summary>
    public Verhältnis GlykolGehalt => Verhältnis.FromProzent(30);

    /// <summary>
    /// The text is read from the project's resources each time the property is accessed.
    /// </summary>
    public string DisplayName => Talrovel.Common.Physics.Properties.Resources.Fluid_GlykolN30;

    public override string ToString() => DisplayName;

    /// <summary>
    /// A constant 3940 J/(kg·K), independent of temperature.
    /// </summary>
    public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3940);

    /// <summary>
    /// The curve value is used directly as W/(m·K). At 50 °C the table gives 0.499.
    /// </summary>
    public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur) => Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC));

    /// <summary>
    /// Converts g/cm³ to kg/m³ by multiplying by 1000. At 50 °C, 1.029 becomes 1029 kg/m³.
    /// </summary>
    public Dichte GetDichte(Temperatur temperatur) => Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) * 1000);

    public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur) => throw new NotImplementedException();

    /// <summary>
    /// Converts mm²/s to m²/s by dividing by one million. At 50 °C, 1.1 becomes 0.0000011 m²/s.
    /// </summary>
    public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur) => KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion.Invoke(temperatur.InGradC) / 1_000_000);

    private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
    {
        // Conductivity at each 10 K step from 0 to 100 °C, going from 0.448 to 0.550.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 0.448),
            new WertePaar(10, 0.458),
            new WertePaar(20, 0.468),
            new WertePaar(30, 0.479),
            new WertePaar(40, 0.489),
            new WertePaar(50, 0.499),
            new WertePaar(60, 0.509),
            new WertePaar(70, 0.519),
            new WertePaar(80, 0.530),
            new WertePaar(90, 0.540),
            new WertePaar(100, 0.550)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateDichtenIngProcm3()
    {
        // Density in g/cm³, dropping from 1.052 at 0 °C to 0.997 at 100 °C.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 1.052),
            new WertePaar(10, 1.049),
            new WertePaar(20, 1.044),
            new WertePaar(30, 1.040),
            new WertePaar(40, 1.035),
            new WertePaar(50, 1.029),
            new WertePaar(60, 1.024),
            new WertePaar(70, 1.017),
            new WertePaar(80, 1.011),
            new WertePaar(90, 1.004),
            new WertePaar(100, 0.997)
        };
        return new SplineKennlinie(liste);
    }

    private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
    {
        // Viscosity in mm²/s, falling about eightfold across the range, from 4.45 to 0.56.
        var liste = new List<WertePaar>
        {
            new WertePaar(0, 4.45),
            new WertePaar(10, 3.17),
            new WertePaar(20, 2.33),
            new WertePaar(30, 1.76),
            new WertePaar(40, 1.37),
            new WertePaar(50, 1.1),
            new WertePaar(60, 0.9),
            new WertePaar(70, 0.77),
            new WertePaar(80, 0.67),
            new WertePaar(90, 0.61),
            new WertePaar(100, 0.56)
        };
        return new SplineKennlinie(liste);
    }

    /// <summary>
    /// The call carries only the temperature, so the 30 percent glycol share has no influence on
    /// the result.
    /// </summary>
    public Druck GetVerdampfungsDruck(Temperatur temperatur) => GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
}

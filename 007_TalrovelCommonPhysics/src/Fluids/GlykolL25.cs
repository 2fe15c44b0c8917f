/*
 * Supplies temperature-dependent properties of a water–glycol mixture with 25 % glycol through the
 * IFluid interface. Thermal conductivity, density and kinematic viscosity each come from a spline
 * curve through tabulated points from -10 to 100 °C in 10 K steps. Each curve is built once, on
 * first use, and shared by every instance, and each getter converts the tabulated unit to SI.
 * Specific heat is one mean value with no temperature input, and vapour pressure is handed to a
 * shared GlykolVerdampfungsDruck that receives only the temperature.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.Properties;

namespace Talrovel.Common.Physics.Fluids
{
  [Serializable]
  public class GlykolL25: IFluid
  {
    /// <summary>
    /// Shared instance, so callers need not construct their own; all state is static anyway.
    /// </summary>
    public static IFluid Fluid = new GlykolL25();

    public Verhältnis GlykolGehalt => Verhältnis.FromProzent(25);
    public string DisplayName => Resources.Fluid_GlykolL25;
    public override string ToString()
    {
      return DisplayName;
    }

    /// <summary>
    /// Each Lazy runs its factory on the first access to Value, and the default Lazy mode lets only
    /// one thread build the curve.
    /// </summary>
    private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
    private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
    private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);

    private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();


    /// <summary>
    /// Fixed 4020 J/(kg·K), used as the mean over the whole temperature range.
    /// </summary>
    public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(4020);

    public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
    {
      // Tabulated values are passed through without a factor and taken as W/(m·K), e.g. 20 °C
      // gives 0.448.
      return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(
        Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
    }

    public Dichte GetDichte(Temperatur temperatur)
    {
      // The table is in g/cm³, so ×1000 gives kg/m³, e.g. 20 °C: 1.023 → 1023 kg/m³.
      return Dichte.FromKgProM3(
        Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
    }

    public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur) => throw new NotImplementedException();

    public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
    {
      // The table is in mm²/s, so ÷1e6 gives m²/s, e.g. 20 °C: 2.54 → 2.54e-6 m²/s.
      return KinematischeViskosität.FromM2ProSekunde(
        KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000);
    }


    /// <summary>
    /// Each pair is temperature in °C, then the property value; points rise in 10 K steps.
    /// </summary>
    private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
    {
      return new SplineKennlinie(new List<WertePaar>()
      {
	      new WertePaar(-10, 0.375),
	      new WertePaar(0, 0.399),
	      new WertePaar(10, 0.424),
	      new WertePaar(20, 0.448),
	      new WertePaar(30, 0.472),
	      new WertePaar(40, 0.496),
	      new WertePaar(50, 0.519),
	      new WertePaar(60, 0.545),
	      new WertePaar(70, 0.569),
	      new WertePaar(80, 0.594),
	      new WertePaar(90, 0.617),
	      new WertePaar(100, 0.641)
      });
    }

    private static SplineKennlinie CreateDichtenIngProcm3()
    {
      return new SplineKennlinie(new List<WertePaar>()
      {
	      new WertePaar(-10, 1.032),
	      new WertePaar(0, 1.030),
	      new WertePaar(10, 1.027),
	      new WertePaar(20, 1.023),
	      new WertePaar(30, 1.019),
	      new WertePaar(40, 1.014),
	      new WertePaar(50, 1.009),
	      new WertePaar(60, 1.003),
	      new WertePaar(70, 0.997),
	      new WertePaar(80, 0.990),
	      new WertePaar(90, 0.983),
	      new WertePaar(100, 0.976)
      });
    }

    private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
    {
      return new SplineKennlinie(new List<WertePaar>()
      {
	      new WertePaar(-10, 9.44),
	      new WertePaar(0, 5.69),
	      new WertePaar(10, 3.69),
	      new WertePaar(20, 2.54),
	      new WertePaar(30, 1.83),
	      new WertePaar(40, 1.40),
	      new WertePaar(50, 1.11),
	      new WertePaar(60, 0.92),
	      new WertePaar(70, 0.78),
	      new WertePaar(80, 0.67),
	      new WertePaar(90, 0.59),
	      new WertePaar(100, 0.53)
      });
    }

    public Druck GetVerdampfungsDruck(Temperatur temperatur)
    {
      // Only the temperature is forwarded, so the result does not reflect the 25 % glycol content.
      return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
    }
  }
}

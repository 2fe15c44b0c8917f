/*
 * Supplies temperature-dependent properties of a water–glycol mixture with 30 % glycol through the
 * IFluid interface. Conductivity, density and kinematic viscosity are read from spline curves over
 * points from -10 to 100 °C every 10 K. The curves are built lazily on first use and shared by all
 * instances. The getters evaluate the curve at the temperature in °C and scale the result to SI.
 * Specific heat is a constant mean value, and vapour pressure comes from a shared
 * GlykolVerdampfungsDruck.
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
  public class GlykolL30 : IFluid
  {
	  /// <summary>
	  /// Ready-made shared instance; the class keeps no per-instance data.
	  /// </summary>
	  public static IFluid Fluid = new GlykolL30();

    public Verhältnis GlykolGehalt => Verhältnis.FromProzent(30);
    public string DisplayName => Resources.Fluid_GlykolL30;
    public override string ToString()
    {
      return DisplayName;
    }

    /// <summary>
    /// Built on first Value access; the default Lazy mode lets only one thread run the factory, and
    /// all callers then share the curve.
    /// </summary>
    private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
    private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
    private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);

    private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();


    /// <summary>
    /// Constant 3950 J/(kg·K), with no dependence on temperature.
    /// </summary>
    public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3950);

    public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
    {
      // Curve values are used unscaled as W/(m·K), e.g. 20 °C → 0.425.
      return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(
        Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
    }

    public Dichte GetDichte(Temperatur temperatur)
    {
      // g/cm³ ×1000 → kg/m³, e.g. 20 °C: 1.028 → 1028 kg/m³.
      return Dichte.FromKgProM3(
        Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
    }

    public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur) => throw new NotImplementedException();

    public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
    {
      // mm²/s ÷1e6 → m²/s, e.g. 20 °C: 3.08 → 3.08e-6 m²/s.
      return KinematischeViskosität.FromM2ProSekunde(
        KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000);
    }


    /// <summary>
    /// Pairs are (°C, value) at 10 K spacing from -10 to 100 °C.
    /// </summary>
    private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
    {
      return new SplineKennlinie(new List<WertePaar>()
      {
	      new WertePaar(-10, 0.358),
	      new WertePaar(0, 0.381),
	      new WertePaar(10, 0.403),
	      new WertePaar(20, 0.425),
	      new WertePaar(30, 0.448),
	      new WertePaar(40, 0.471),
	      new WertePaar(50, 0.494),
	      new WertePaar(60, 0.516),
	      new WertePaar(70, 0.539),
	      new WertePaar(80, 0.562),
	      new WertePaar(90, 0.584),
	      new WertePaar(100, 0.606)
      });
    }

    private static SplineKennlinie CreateDichtenIngProcm3()
    {
      return new SplineKennlinie(new List<WertePaar>()
      {
	      new WertePaar(-10, 1.039),
	      new WertePaar(0, 1.036),
	      new WertePaar(10, 1.032),
	      new WertePaar(20, 1.028),
	      new WertePaar(30, 1.023),
	      new WertePaar(40, 1.018),
	      new WertePaar(50, 1.012),
	      new WertePaar(60, 1.006),
	      new WertePaar(70, 0.999),
	      new WertePaar(80, 0.992),
	      new WertePaar(90, 0.985),
	      new WertePaar(100, 0.978)
      });
    }

    private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
    {
      return new SplineKennlinie(new List<WertePaar>()
      {
	      new WertePaar(-10, 12.09),
	      new WertePaar(0, 7.18),
	      new WertePaar(10, 4.56),
	      new WertePaar(20, 3.08),
	      new WertePaar(30, 2.19),
	      new WertePaar(40, 1.65),
	      new WertePaar(50, 1.29),
	      new WertePaar(60, 1.05),
	      new WertePaar(70, 0.87),
	      new WertePaar(80, 0.75),
	      new WertePaar(90, 0.66),
	      new WertePaar(100, 0.57)
      });
    }

    public Druck GetVerdampfungsDruck(Temperatur temperatur)
    {
      // Passes only the temperature, so the glycol share plays no part here.
      return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
    }
  }
}

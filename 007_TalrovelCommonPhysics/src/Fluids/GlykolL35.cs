/*
 * Supplies the IFluid properties of a 35 % glycol mix: a constant glycol share and mean specific
 * heat, plus conductivity, density, kinematic viscosity and vapour pressure by temperature. Each
 * temperature lookup converts the Temperatur to degrees Celsius and evaluates a static
 * SplineKennlinie built from a twelve-point table (-10 to 100 °C in 10 K steps). It then scales
 * the result to the SI unit of the return type. Lazy builds each curve once, on first use, and all
 * instances share it.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.Properties;
using System;
using System.Collections.Generic;

namespace Talrovel.Common.Physics.Fluids
{
	[Serializable]
	public class GlykolL35 : IFluid
	{
		/// <summary>
		/// Shared instance. Static initializers run in textual order, so this one runs before the
		/// fields below are set. That is harmless because the constructor reads none of them.
		/// </summary>
		public static IFluid Fluid = new GlykolL35();

		public Verhältnis GlykolGehalt => Verhältnis.FromProzent(35);

		public string DisplayName => Resources.Fluid_GlykolL35;

		public override string ToString() => DisplayName;

		public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3880);

		private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);

		public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
		{
			// Table values go in unscaled as W/(m·K), so a curve value of 0.407 at 20 °C yields
			// 0.407 W/(m·K).
			return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
		}

		private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 0.346),
				new WertePaar(0, 0.367),
				new WertePaar(10, 0.386),
				new WertePaar(20, 0.407),
				new WertePaar(30, 0.427),
				new WertePaar(40, 0.447),
				new WertePaar(50, 0.467),
				new WertePaar(60, 0.488),
				new WertePaar(70, 0.508),
				new WertePaar(80, 0.528),
				new WertePaar(90, 0.548),
				new WertePaar(100, 0.568)
			});

		private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);

		public Dichte GetDichte(Temperatur temperatur)
		{
			// The table is in g/cm³, so multiplying by 1000 gives kg/m³: a curve value of 1.033 at
			// 20 °C becomes 1033 kg/m³.
			return Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
		}

		private static SplineKennlinie CreateDichtenIngProcm3() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 1.046),
				new WertePaar(0, 1.042),
				new WertePaar(10, 1.038),
				new WertePaar(20, 1.033),
				new WertePaar(30, 1.028),
				new WertePaar(40, 1.022),
				new WertePaar(50, 1.016),
				new WertePaar(60, 1.010),
				new WertePaar(70, 1.003),
				new WertePaar(80, 0.995),
				new WertePaar(90, 0.988),
				new WertePaar(100, 0.981)
			});

		private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);

		public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
		{
			// The table is in mm²/s, so dividing by 10^6 gives m²/s: a curve value of 3.63 at 20
			// °C becomes 3.63e-6 m²/s.
			return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000);
		}

		public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
		{
			throw new NotImplementedException();
		}

		private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 16.08),
				new WertePaar(0, 9.05),
				new WertePaar(10, 5.52),
				new WertePaar(20, 3.63),
				new WertePaar(30, 2.53),
				new WertePaar(40, 1.87),
				new WertePaar(50, 1.47),
				new WertePaar(60, 1.19),
				new WertePaar(70, 1.00),
				new WertePaar(80, 0.84),
				new WertePaar(90, 0.73),
				new WertePaar(100, 0.62)
			});

		public Druck GetVerdampfungsDruck(Temperatur temperatur)
		{
			// Only the temperature is passed on, so nothing here feeds the 35 % share into the
			// vapour pressure.
			return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
		}

		private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
	}
}

/*
 * Provides temperature-dependent properties of a 45 % glycol mix behind IFluid. A caller passes a
 * Temperatur, and its Celsius value indexes one of three static spline curves, each fitted to
 * twelve table points between -10 and 100 °C. The raw curve value is then multiplied or divided
 * into W/(m·K), kg/m³ or m²/s. The glycol share, display name and mean specific heat need no
 * temperature. Vapour pressure comes from a static GlykolVerdampfungsDruck helper.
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
	public class GlykolL45 : IFluid
	{
		public static IFluid Fluid = new GlykolL45();

		public Verhältnis GlykolGehalt => Verhältnis.FromProzent(45);

		public string DisplayName => Resources.Fluid_GlykolL45;

		public override string ToString() => DisplayName;

		/// <summary>
		/// Returned as 3710 J/(kg·K) for any temperature; only the tabulated properties below vary.
		/// </summary>
		public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3710);

		private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);

		public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
		{
			// No scaling is applied because the curve value is already in W/(m·K), for example
			// 0.372 at 20 °C.
			return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
		}

		private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 0.323),
				new WertePaar(0, 0.339),
				new WertePaar(10, 0.355),
				new WertePaar(20, 0.372),
				new WertePaar(30, 0.386),
				new WertePaar(40, 0.402),
				new WertePaar(50, 0.418),
				new WertePaar(60, 0.434),
				new WertePaar(70, 0.449),
				new WertePaar(80, 0.466),
				new WertePaar(90, 0.483),
				new WertePaar(100, 0.499)
			});

		/// <summary>
		/// The field is static and lazy, so the density table is turned into a curve only once, at
		/// the first GetDichte call, for all instances.
		/// </summary>
		private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);

		public Dichte GetDichte(Temperatur temperatur)
		{
			// The table in g/cm³ times 1000 gives kg/m³: a curve value of 1.042 at 20 °C becomes
			// 1042 kg/m³.
			return Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
		}

		private static SplineKennlinie CreateDichtenIngProcm3() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 1.058),
				new WertePaar(0, 1.053),
				new WertePaar(10, 1.048),
				new WertePaar(20, 1.042),
				new WertePaar(30, 1.036),
				new WertePaar(40, 1.030),
				new WertePaar(50, 1.023),
				new WertePaar(60, 1.016),
				new WertePaar(70, 1.009),
				new WertePaar(80, 1.001),
				new WertePaar(90, 0.994),
				new WertePaar(100, 0.986)
			});

		private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);

		public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
		{
			// The table in mm²/s divided by 10^6 gives m²/s: a curve value of 5.11 at 20 °C
			// becomes 5.11e-6 m²/s.
			return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000);
		}

		public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
		{
			throw new NotImplementedException();
		}

		private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 27.48),
				new WertePaar(0, 14.19),
				new WertePaar(10, 8.12),
				new WertePaar(20, 5.11),
				new WertePaar(30, 3.47),
				new WertePaar(40, 2.54),
				new WertePaar(50, 1.95),
				new WertePaar(60, 1.57),
				new WertePaar(70, 1.28),
				new WertePaar(80, 1.09),
				new WertePaar(90, 0.92),
				new WertePaar(100, 0.75)
			});

		public Druck GetVerdampfungsDruck(Temperatur temperatur)
		{
			// Uses one shared helper that receives no glycol share; only the temperature reaches
			// it.
			return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
		}

		private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
	}
}

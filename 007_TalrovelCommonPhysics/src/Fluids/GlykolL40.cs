/*
 * Models a 40 % glycol mix for IFluid callers. The glycol share and mean specific heat are fixed
 * values. Conductivity, density and kinematic viscosity each come from a Celsius-indexed
 * SplineKennlinie over twelve points from -10 to 100 °C, converted to SI units on return. The
 * curves are static and wrapped in Lazy, so the first lookup of a property builds its curve, and
 * later lookups and other instances reuse it. Vapour pressure is delegated to a shared
 * GlykolVerdampfungsDruck object.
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
	public class GlykolL40 : IFluid
	{
		/// <summary>
		/// Ready-made instance. The class keeps no per-instance data, so callers can share this
		/// one.
		/// </summary>
		public static IFluid Fluid = new GlykolL40();

		public Verhältnis GlykolGehalt => Verhältnis.FromProzent(40);

		public string DisplayName => Resources.Fluid_GlykolL40;

		public override string ToString() => DisplayName;

		/// <summary>
		/// Fixed at 3790 J/(kg·K) with no temperature input, lower than the 3880 of the 35 % mix.
		/// </summary>
		public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3790);

		/// <summary>
		/// Lazy defers building the spline until the first GetWärmeleitfähigkeit call. Its default
		/// mode builds the spline only once, even when several first calls arrive at the same time.
		/// </summary>
		private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);

		public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
		{
			return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
		}

		private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 0.335),
				new WertePaar(0, 0.353),
				new WertePaar(10, 0.369),
				new WertePaar(20, 0.388),
				new WertePaar(30, 0.406),
				new WertePaar(40, 0.423),
				new WertePaar(50, 0.441),
				new WertePaar(60, 0.459),
				new WertePaar(70, 0.476),
				new WertePaar(80, 0.493),
				new WertePaar(90, 0.512),
				new WertePaar(100, 0.529)
			});

		private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);

		public Dichte GetDichte(Temperatur temperatur)
		{
			// Converts g/cm³ to kg/m³: a curve value of 1.038 at 20 °C becomes 1038 kg/m³.
			return Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
		}

		private static SplineKennlinie CreateDichtenIngProcm3() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 1.053),
				new WertePaar(0, 1.048),
				new WertePaar(10, 1.043),
				new WertePaar(20, 1.038),
				new WertePaar(30, 1.032),
				new WertePaar(40, 1.026),
				new WertePaar(50, 1.020),
				new WertePaar(60, 1.013),
				new WertePaar(70, 1.006),
				new WertePaar(80, 0.998),
				new WertePaar(90, 0.991),
				new WertePaar(100, 0.984)
			});

		private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);

		public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
		{
			// Converts mm²/s to m²/s: a curve value of 4.26 at 20 °C becomes 4.26e-6 m²/s. At -10
			// °C the table value of 21.38 is about five times that.
			return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000);
		}

		public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
		{
			throw new NotImplementedException();
		}

		private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 21.38),
				new WertePaar(0, 11.39),
				new WertePaar(10, 6.68),
				new WertePaar(20, 4.26),
				new WertePaar(30, 2.95),
				new WertePaar(40, 2.17),
				new WertePaar(50, 1.68),
				new WertePaar(60, 1.35),
				new WertePaar(70, 1.13),
				new WertePaar(80, 0.94),
				new WertePaar(90, 0.81),
				new WertePaar(100, 0.68)
			});

		public Druck GetVerdampfungsDruck(Temperatur temperatur)
		{
			return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
		}

		private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
	}
}

/*
 * Defines a 50 % glycol mix as an IFluid. Temperature lookups convert the argument to degrees
 * Celsius and evaluate one of three statically held SplineKennlinie curves, each built from twelve
 * points from -10 to 100 °C in steps of 10 K. The curve value is then scaled to W/(m·K), kg/m³ or
 * m²/s. Each curve is created lazily on first use and then reused by every instance, including the
 * static Fluid. Fixed values cover the glycol share and the mean specific heat.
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
	public class GlykolL50 : IFluid
	{
		/// <summary>
		/// Shared instance. Since all data fields are static, any further instance would behave the
		/// same way.
		/// </summary>
		public static IFluid Fluid = new GlykolL50();

		public Verhältnis GlykolGehalt => Verhältnis.FromProzent(50);

		public string DisplayName => Resources.Fluid_GlykolL50;

		public override string ToString() => DisplayName;

		/// <summary>
		/// Constant 3610 J/(kg·K); unlike the lookups below, it takes no temperature.
		/// </summary>
		public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3610);

		private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);

		public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
		{
			// The curve value is used unscaled as W/(m·K): 0.354 at 20 °C gives 0.354 W/(m·K).
			return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
		}

		private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 0.309),
				new WertePaar(0, 0.325),
				new WertePaar(10, 0.339),
				new WertePaar(20, 0.354),
				new WertePaar(30, 0.369),
				new WertePaar(40, 0.384),
				new WertePaar(50, 0.397),
				new WertePaar(60, 0.412),
				new WertePaar(70, 0.427),
				new WertePaar(80, 0.442),
				new WertePaar(90, 0.458),
				new WertePaar(100, 0.474)
			});

		private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);

		public Dichte GetDichte(Temperatur temperatur)
		{
			// g/cm³ times 1000 gives kg/m³, so a curve value of 1.046 at 20 °C becomes 1046 kg/m³.
			return Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
		}

		private static SplineKennlinie CreateDichtenIngProcm3() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 1.064),
				new WertePaar(0, 1.058),
				new WertePaar(10, 1.052),
				new WertePaar(20, 1.046),
				new WertePaar(30, 1.040),
				new WertePaar(40, 1.033),
				new WertePaar(50, 1.026),
				new WertePaar(60, 1.019),
				new WertePaar(70, 1.012),
				new WertePaar(80, 1.004),
				new WertePaar(90, 0.996),
				new WertePaar(100, 0.989)
			});

		private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);

		public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
		{
			// mm²/s divided by 10^6 gives m²/s, so a curve value of 6.07 at 20 °C becomes 6.07e-6
			// m²/s. The table falls from 35.19 to 0.82, a factor of about 43.
			return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000);
		}

		public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
		{
			throw new NotImplementedException();
		}

		private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros() => new SplineKennlinie(new List<WertePaar>
			{
				new WertePaar(-10, 35.19),
				new WertePaar(0, 17.58),
				new WertePaar(10, 9.82),
				new WertePaar(20, 6.07),
				new WertePaar(30, 4.08),
				new WertePaar(40, 2.95),
				new WertePaar(50, 2.26),
				new WertePaar(60, 1.79),
				new WertePaar(70, 1.48),
				new WertePaar(80, 1.23),
				new WertePaar(90, 1.03),
				new WertePaar(100, 0.82)
			});

		public Druck GetVerdampfungsDruck(Temperatur temperatur)
		{
			// Only the temperature is forwarded to the shared helper, so the 50 % share plays no
			// part in this call.
			return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
		}

		private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
	}
}

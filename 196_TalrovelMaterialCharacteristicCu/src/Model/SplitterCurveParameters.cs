/*
 * Extends CurveParameters with the data for a splitter chart: two curves built from volume-flow
 * and pressure-loss pairs, a sequence of operating points with hints, and optional turbulence and
 * maximum values. The base receives only the product and the main curve type, so every other
 * inherited value keeps the default of that base constructor. All values here are set once in the
 * constructor and are read-only afterwards.
 */
namespace Talrovel.Material.CharacteristicCurves.Model
{
	using System;
	using System.Collections.Generic;

	using Talrovel.Common.Domaintypes.Hydraulik;
	using Talrovel.Common.Domaintypes.Thermodynamik;
	using Talrovel.Material.TechnicalData;

	using Talrovel.Common.Physics.Kennlinien;

	/// <inheritdoc />
	public class SplitterCurveParameters : CurveParameters
	{
		/// <summary>
		/// The sub curve type passed to the base is always null. The sequences are stored by
		/// reference, so later changes to a mutable source collection show through, and a null
		/// argument stays null.
		/// </summary>
		public SplitterCurveParameters(IProdukt produkt, Enum mainCurveType, IEnumerable<WertePaar<Volumenstrom,DruckVerlust>> maschenKennlinie, IEnumerable<WertePaar<Volumenstrom,DruckVerlust>> ringKennlinie, IEnumerable<OperatingPoint> operatingPoints, Volumenstrom? ringTurbulenzVolumenstrom, Volumenstrom? nachgeschalteterTurbulenzVolumenstrom, DruckVerlust? turbulenzDruckVerlust, Volumenstrom? maximalerVolumenstrom, DruckVerlust? maximalerDruckVerlust)
			: base(produkt, mainCurveType, null)
		{
			this.MaschenKennlinie = maschenKennlinie;
			this.RingKennlinie = ringKennlinie;
			this.OperatingPoints = operatingPoints;
			this.RingTurbulenzVolumenstrom = ringTurbulenzVolumenstrom;
			this.NachgeschalteterTurbulenzVolumenstrom = nachgeschalteterTurbulenzVolumenstrom;
			this.TurbulenzDruckVerlust = turbulenzDruckVerlust;
			this.MaximalerVolumenstrom = maximalerVolumenstrom;
			this.MaximalerDruckVerlust = maximalerDruckVerlust;
		}

		/// <summary>
		/// Gets the lines that make up the Maschekennlinie.
		/// </summary>
		public IEnumerable<WertePaar<Volumenstrom, DruckVerlust>> MaschenKennlinie { get; }

		/// <summary>
		/// Gets the lines that make up the Ringkennlinie.
		/// </summary>
		public IEnumerable<WertePaar<Volumenstrom, DruckVerlust>> RingKennlinie { get; }

		public IEnumerable<OperatingPoint> OperatingPoints { get; }

		/// <summary>
		/// Each turbulence value is nullable on its own, so any of them may be absent while the
		/// others are set.
		/// </summary>
		public Volumenstrom? RingTurbulenzVolumenstrom { get; }

		public Volumenstrom? NachgeschalteterTurbulenzVolumenstrom { get; }

		public DruckVerlust? TurbulenzDruckVerlust { get; }

		public Volumenstrom? MaximalerVolumenstrom{ get; }

		public DruckVerlust? MaximalerDruckVerlust { get; }
	}
}

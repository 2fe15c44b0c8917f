/*
 * Holds the mutable state that sizing iterations share: a counter, the current pressure stage, the
 * next flow path to size and several per-flow-path pressure-loss maps. The collection properties
 * have only getters and are created with the instance, so callers fill and clear them in place and
 * cannot replace them.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
	public class IterativeDimensionierungsDaten
	{
		/// <summary>
		/// Counting starts at 1, not 0.
		/// </summary>
		public int IterationsZähler { get; set; } = 1;
		public IDruckstufe Druckstufe { get; set; }
		public IFluidFließweg NächsterZuDimensionierenderFließweg { get; set; }

		/// <summary>
		/// The nullable value lets a flow path be present with no loss known yet, which differs
		/// from the key being missing.
		/// </summary>
		public IDictionary<IFluidFließweg, DruckVerlust?> DruckverlusteWährendDimensionierung { get; } = new Dictionary<IFluidFließweg, DruckVerlust?>();
		public ErfolgreicheDimensionierungDaten LetzteErfolgreicheDimensionierung { get; set; }
		public IDictionary<IFluidFließweg, DruckVerlust> ReservierteDruckverluste { get; } = new Dictionary<IFluidFließweg, DruckVerlust>();
		public List<IDictionary<IFluidFließweg, DruckVerlust>> BisherigeReservierungen { get; } = new List<IDictionary<IFluidFließweg, DruckVerlust>>();
		public IDictionary<IFluidFließweg, DruckVerlust> MinimaleDruckVerluste { get; } = new Dictionary<IFluidFließweg, DruckVerlust>();
		public List<DimensionierbarkeitsDaten> DimensionierbarkeitsDaten { get; } = new List<DimensionierbarkeitsDaten>();
		public bool IsRestoreLetzteErfolgreicheDimensionierung { get; set; }
	}
}

/*
 * Snapshot of a successful sizing: its flow paths, their reserved pressure losses and the sizing
 * data for each section.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
	public class ErfolgreicheDimensionierungDaten
	{
		public IFluidFließweg[] Fließwege { get; set; }
		/// <summary>
		/// This map has only a getter and starts empty, so it is filled entry by entry, while the
		/// other two properties are assigned whole and stay null until set.
		/// </summary>
		public IDictionary<IFluidFließweg, DruckVerlust> ReservierteDruckVerluste { get; } = new Dictionary<IFluidFließweg, DruckVerlust>();
		public IDictionary<FluidTeilstrecke, TeilstreckenDimensionierungsDaten> TeilstreckenDaten { get; set; }
	}
}

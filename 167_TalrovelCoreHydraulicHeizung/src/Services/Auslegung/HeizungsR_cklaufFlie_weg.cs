using System;
using Talrovel.Core.Hydraulic.Fließwege;

using Talrovel.Core.Hydraulic.Heizung.Model;

using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
	[Serializable]
	public class HeizungsRücklaufFließweg : HeizungsFließweg, IHeizungsRücklaufFließweg
	{
		public HeizungsRücklaufFließweg(BasisFließweg fließweg) : base(fließweg)
		{
			// The path number of the wrapped flow path is hidden from the user as a side effect of
			// construction.
			fließweg.IstFließwegNummerFürAnwenderUnsichtbar = true;
		}

		/// <summary>
		/// Pressure loss on the return path is always calculated from the design case.
		/// </summary>
		public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
		{
			return teilstrecke.AuslegungsFall;
		}
	}
}

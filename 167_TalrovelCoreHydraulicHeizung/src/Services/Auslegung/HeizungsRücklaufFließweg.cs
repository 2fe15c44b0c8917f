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
		}

		/// <summary>
		/// The path number of a return path is hidden from the user.
		/// </summary>
		public override bool IstFließwegNummerFürAnwenderUnsichtbar => true;

		/// <summary>
		/// Pressure loss on the return path is always calculated from the design case.
		/// </summary>
		public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
		{
			return teilstrecke.AuslegungsFall;
		}
	}
}

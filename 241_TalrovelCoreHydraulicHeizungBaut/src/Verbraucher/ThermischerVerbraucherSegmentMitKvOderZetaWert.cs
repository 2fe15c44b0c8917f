/*
 * Adds IHeizungsVerbraucherWiderstand to the Kv/Zeta pressure-loss segment without extra state or
 * behaviour.
 */
using System;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[Serializable]
	public class ThermischerVerbraucherSegmentMitKvOderZetaWert : SegmentMitKvOderZetaWert, IHeizungsVerbraucherWiderstand
	{
		/// <summary>
		/// Both arguments go unchanged to the base constructor;
		/// ThermischerVerbraucherMitKvOderZetaWert.Init passes the owning consumer itself as the
		/// Kv/Zeta source.
		/// </summary>
		public ThermischerVerbraucherSegmentMitKvOderZetaWert(IDruckverlustDurchKvOderZetaWert druckverlustDurchKvOderZetaWert,
			AnschlussCollection anschlüsse)
			: base(druckverlustDurchKvOderZetaWert, anschlüsse)
		{
		}
	}
}

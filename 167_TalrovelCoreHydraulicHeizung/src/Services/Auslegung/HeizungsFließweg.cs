using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Fließwege;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
	[Serializable]
	public abstract class HeizungsFließweg : FluidFließweg, IHeizungsFließweg
	{
		protected HeizungsFließweg(BasisFließweg fließweg)
			: base(fließweg)
		{
		}

		/// <summary>
		/// Flow direction is the base order unchanged, so sections must already be stored in flow
		/// order.
		/// </summary>
		public override IEnumerable<Teilstrecke> TeilstreckenInFließrichtung => base.Teilstrecken;

		/// <summary>
		/// Heating paths add no loss beyond pipes and fittings.
		/// </summary>
		public override Druck GetDruckverlustOhneRohreUndZetaWerte()
		{
			return Druck.Zero;
		}

		/// <summary>
		/// Reads only the last section; Last() throws InvalidOperationException when the path has
		/// no sections.
		/// </summary>
		public IThermischerVerbraucher TryGetVerbraucher()
			=> base.Teilstrecken.Last().TryGetVerbraucher();

		/// <summary>
		/// Same rule as TryGetVerbraucher: an empty path throws instead of returning null.
		/// </summary>
		public IEndbauteil GetEndbauteil()
			=> base.Teilstrecken.Last().TryGetEndbauteil();

		/// <summary>
		/// A heating path asks for no flow pressure at its end, so what is left over is the
		/// pressure still available for pipe friction.
		/// </summary>
		public override Druck GetÜberschüssigenDruck() => VerfügbareRohrreibungsDruckdifferenz;
	}
}

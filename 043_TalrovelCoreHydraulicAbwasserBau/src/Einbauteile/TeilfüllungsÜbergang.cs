/*
 * Concrete partial-fill transition that marks itself as generated, with its display and type names
 * taken from resources.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Dieses Bauteil dient der besseren Modellierung der Nennweitenänderung im Übergang in einen liegenden Rohrleitungsabschnitt bei Teilfüllung.
	/// </summary>
	[Serializable]
	public class TeilfüllungsÜbergang: TeilfüllungsÜbergangBase
	{
		public override string[] TypNamen => new[] { DisplayName };

		public override string DisplayName
		{
			get { return Resources.BauteilTyp_Übergang_auf_Teilfüllung; }
		}

		#region Constructor

		public TeilfüllungsÜbergang()
		{
			IstGeneriertesBauteil = true;
			// The base constructor has already created the single connection, so Anschluss1 exists
			// here; adapters are switched off for it.
			Anschluss1.CanHaveAdapters = false;
		}
		#endregion
	}
}

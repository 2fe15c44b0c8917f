/*
 * Defines a wastewater fitting with two connections, an inner one named SWint and an outer one
 * named SW, both carrying wastewater.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
	[Serializable]
	[BauteilRegistration]
	public class AbwasserEinbauteil : BauteilMitZweiAnschlüssen<BauteilMerkmale>
    {
		public AbwasserEinbauteil()
		{
			// The inner connection is listed before the outer one, and both are created fresh for
			// each instance.
			Anschlüsse = new AnschlussCollection()
			{
                new AbwasserAnschluss(Anschlusstyp.Innen){ Name = "SWint", Medium = Medium.Abwasser },
				new AbwasserAnschluss(Anschlusstyp.Außen){ Name = "SW", Medium = Medium.Abwasser }
			};
		}

		public override string[] TypNamen => new [] { "Abwassereinbauteil" };

	}
}

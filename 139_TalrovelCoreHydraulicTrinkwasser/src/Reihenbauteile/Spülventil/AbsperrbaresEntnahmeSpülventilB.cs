/*
 * Defines the sanitary component kind AbsperrbaresEntnahmeSpülventilB: it derives from
 * EntnahmeSpülventilB, is serializable and registered, and is marked as a product needed for
 * dimensioning.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil {

	[Serializable]
	[BauteilRegistration]
	[ProduktWirdFürDimensionierungGebraucht()]
	[ComponentKind(componentTrade.Sanitär, componentKind.AbsperrbaresEntnahmeSpülventilB)]

	public class AbsperrbaresEntnahmeSpülventilB : EntnahmeSpülventilB {

		/// <summary>
		/// The class adds no members, so it differs from EntnahmeSpülventilB only through the
		/// hatAbsperrbaresSpülventil flag set to true.
		/// </summary>
		public AbsperrbaresEntnahmeSpülventilB() : base (hatAbsperrbaresSpülventil: true) { }

	}
}

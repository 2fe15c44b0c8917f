using System;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Gibt die Schnittstelle zur Bestimmung der Komponenten, welche innerhalb der
	/// Dimensionierung erzeugt werden.
	/// </summary>
	public interface IProduktErmittlungsRegel
	{
		/// <summary>
		/// Bestimmt ein zu dimensionierendes Produkt.
		/// </summary>
		void ErmittleProdukt(IBauteilMitZuDimensionierendemProdukt bauteil, int teilstreckenNennweite, Medium medium,
			Temperatur? fluidTemperatur, bool validateMedium = true, Predicate<IArmatur> isPossibleProduct = null);
	}
}

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData
{
	/// <summary>
	///  Repräsentiert ein Produkt, welchem eine maximale Betriebstemperatur besitzt.
	/// </summary>
	public interface IProduktMitMaximalerBetriebsTemperatur : IProdukt
	{
		/// <summary>
		/// Maximale Betriebstemperatur
		/// </summary>
		Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium);
	}
}

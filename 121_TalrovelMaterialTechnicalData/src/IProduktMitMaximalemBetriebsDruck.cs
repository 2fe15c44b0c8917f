using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData
{
	/// <summary>
	///  Repräsentiert ein Produkt, welchem einem maximalen Betriebsdruck besitzt.
	/// </summary>
	public interface IProduktMitMaximalemBetriebsDruck : IProdukt
	{
		/// <summary>
		/// Maximaler Betriebsdruck (PS).
		/// </summary>
		Druck? TryGetMaximalerBetriebsDruck(Medium medium);
	}
}

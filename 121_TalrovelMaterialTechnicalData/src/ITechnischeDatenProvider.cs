using System.Collections.Generic;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.TechnicalData
{
	/// <summary>
	/// Repräsentiert eine Schnittstelle zu technischensdaten eines Herstellers.
	/// </summary>
	public interface ITechnischeDatenProvider
	{
		/// <summary>
		/// Erhält alle Produkte die der gesuchte Datnormlink besitzen, ist das Ergebnis alle Produkte jedem Datanormlink 
		/// wird null zurückgegeben
		/// </summary>
		/// <param name="datanormLink">Suchwert</param>
		/// <returns>Gefundene Produkte</returns>
		IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink);
    
        /// <summary>
        /// Unlike TryGetProdukte, this takes no filter and is meant to return every product the
        /// provider offers.
        /// </summary>
        IEnumerable<IProdukt> GetAlleProdukte();
    }
}

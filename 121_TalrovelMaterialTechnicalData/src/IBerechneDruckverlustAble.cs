using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData
{
    /// <summary>
    /// Interface für Produkte, deren Druckverlust berechnet werden kann
    /// </summary>
	public interface IBerechneDruckverlustAble
    {
        /// <summary>
        ///  Berechnet den Druckverlust bei Nennweite unabhängigen Armatur.
        /// </summary>
        /// <param name="auslegungsVolumenstrom">Der aktuell gewünschte Volumenstrom</param>
        /// <param name="regelDifferenz">Die aktuell anliegende Regeldifferenz direkt am Ventil</param>
        /// <returns>Druckverlust</returns>
        DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null);
    }
}

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData
{
	/// <summary>
	///     Schnittstelle eines Armaturs
	/// </summary>
	public interface IArmatur : IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IArmaturMitNennweite, IBerechneDruckverlustAble
	{
		/// <summary>
		/// Typenbezeichnung der Armatur.
		/// </summary>
		/// <value>Typenbezeichnung der Armatur.</value>
		string ArmaturenArt { get; }

		/// <summary>
		/// Kv value
		/// </summary>
		KvWert? KvsWert { get; }

		/// <summary>
		/// Gibt den maximalen Differenzdruck für das Ventil in der Variante mit gesteuerter Regelstelle an. 
		/// </summary>
		DruckVerlust? MaximalerDifferenzDruck { get; }


		/// <summary>
		/// Bauform der Armatur.
		/// </summary>
		/// <value>Bauform der Armatur.</value>
		string GehäuseBauform { get; }

        /// <summary>
        /// Gibt den maximalen Differenzdruck für das Ventil in der Variante mit gesteuerter Regelstelle an. 
        /// </summary>
        DruckVerlust? MaximalerDifferenzDruckGeräuschgrenze { get; }

        /// <summary>
        /// Maximal Volumenstrom wie es von Typenschein beschreibt wird.
        /// </summary>
        Volumenstrom GetMaximalerVolumenstrom(double? regelDifferenz = null);

		/// <summary>
		/// Gehäusewerkstoff der Armatur.
		/// </summary>
		/// <value>Gehäusewerkstoff der Armatur.</value>
		string GehäuseWerkstoff { get; }

		/// <summary>
		/// Gibt an, bei welchen Medien dieses Ventil eingesetzt werden kann
		/// </summary>
		/// <param name="medium">Medium</param>
		bool IsMediumAllowed(Medium medium);

	}

}

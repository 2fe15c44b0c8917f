using System;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil {

	/// <summary>
	/// Akte-Extra-Infos für DurchflussMengenBegrenzer
	/// </summary>
	[Serializable]
	public class DurchflussMengenBegrenzerEinstellung {

		public DurchflussMengenBegrenzerEinstellung(Druck mindestFließdruck, Volumenstrom berechnungsdurchfluss) {
			MindestFließdruck = mindestFließdruck;
			Berechnungsdurchfluss = berechnungsdurchfluss;
		}

		/// <summary>
		/// Mindestfliessdruck des Produktes	
		/// </summary>
		public Druck MindestFließdruck{ get; set; }

		/// <summary>
		/// Einstellung für beste Hydraulische Funktion im Projekt
		/// </summary>
		public Volumenstrom Berechnungsdurchfluss { get; set; }
	}
}

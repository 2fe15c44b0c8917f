using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.Verteiler
{
    /// <summary>
    /// Distributor or collector contract with chamber layout, outlet geometry and one Kv value.
    /// </summary>
    public interface IVerteiler : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IProduktMitInhalt
    {
        /// <summary>
        /// Distributor, collector or both.
        /// </summary>
        VerteilerAufbau VerteilerAufbau { get; }
		/// <summary>
        /// Dieser Anschluss wird verschlossen, wenn es keine verschiedene Nennweiten mit unterschiedlichen Anzahlen an Stutzen auf der rechten Seite gibt
		/// dann können auch verschiedene Durchmesser an den Abgängen vereinheitlicht werden.
        /// </summary>
        IGeometrieAnschlussDaten SeitlicherStutzenAnschluss { get; }
		/// <summary>
        /// Meisten DN 25 (6 Wohnungen), DN 32 (8 Wohnungen) oder DN 50.
        /// </summary>
        IGeometrieAnschlussDaten AbgangsAnschluss { get; }
		/// <summary>
        /// Standardmäßig DN 25,32 oder 50.
        /// </summary>
        Int32 AnzahlAbgängeJeKammer { get; }
        /// <summary>
        /// Single Kv value for the whole distributor.
        /// </summary>
        KvWert KvWert { get; }
		/// <summary>
        /// Länge des Verteilers
        /// </summary>
        Länge Länge { get; }
		/// <summary>
        /// Querschnittsfläche des Verteilers
        /// </summary>
        Fläche Querschnitt { get; }
    }

	/// <summary>
	/// Values start at 1, so the default zero matches no layout.
	/// </summary>
	public enum VerteilerAufbau
	{
		Verteiler = 1,
		Sammler = 2,
		/// <summary>
		/// Combination of distributor and collector.
		/// </summary>
		Kombination = 3
	}
}

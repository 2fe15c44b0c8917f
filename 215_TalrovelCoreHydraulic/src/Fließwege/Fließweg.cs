using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fließwege
{
    /// <summary>
    /// Ein Fließweg ist der Bauteilstrang von einer Quelle zu einem Endverbraucher
    /// (also von einer Wasserentnahme für Verbraucher) in einem Teilsystem sowie umgekehrt der gleichen Strecke
    /// zur Wärme- oder Kälteerzeugungsanlage.
    /// </summary>
    [Serializable]
    public class Fließweg : BasisFließweg
	{
        private readonly Teilstrecke[] _teilstrecken;

        /// <summary>
        /// Referenz zu allen Teilstrecken des Fließweges.
        /// </summary>
        public override IEnumerable<Teilstrecke> Teilstrecken => _teilstrecken;
        
        /// <summary>
        /// Touches only the Fließweg counter; GesamtFließweg keeps its own count.
        /// </summary>
        public static void ResetFließwegZähler()=>ObjektZähler = 0;

        private static int ObjektZähler
        {
            get;
            set;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse <see cref="Fließweg"/>.
        /// </summary>
        public Fließweg(IEnumerable<Teilstrecke> teilstrecken)
		{
			// The counter is static and shared by all paths, so numbers keep rising across
			// sub-systems until ResetFließwegZähler sets it back to zero; the first path after a
			// reset gets number 1.
			ObjektZähler++;
			LaufendeNummer = ObjektZähler;
			// The sequence is copied into an array so later changes to the caller's collection do
			// not alter this path.
			_teilstrecken = teilstrecken.ToArray(); 
            FließwegId = "fw" + BerechneFließwegId();
        }

		/// <summary>
		/// Initialisiert eine neue Instanz der Klasse <see cref="Fließweg"/>.
		/// </summary>
		public Fließweg(IEnumerable<Teilstrecke> teilstrecken, string fließwegId)
			:this(teilstrecken)
		{
			// The chained constructor still bumps the counter and computes an id; the given id
			// then replaces it.
			FließwegId = fließwegId;
        }

		/// <summary>
		/// Dieser Bezeichner identifiziert diesen Fließweg im Vergleich zu allen anderen Fließwegen eines Teilsystems
		/// eindeutig und ändert sich nicht beim Auskommentieren von Fließwegen.
		/// </summary>
		public override string FließwegId { get; }
	}
}

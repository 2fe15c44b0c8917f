/*
 * A room furnishing requirement that holds an ordered list of furnishing products. Callers add,
 * remove and reorder products only through the methods shown here. The list is exposed to readers
 * as an enumerable.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public class RaumAusstattung : Raumanforderung
	{
		private readonly List<AusstattungsProdukt> _ausstattungsProdukte = new();

		public static readonly RaumAusstattung Empty = new RaumAusstattung("(n.v.)");

		public RaumAusstattung(string name) : base(name)
		{
		}

		public RaumAusstattung(Guid id, string name) : base(id, name)
		{
		}

		public IEnumerable<AusstattungsProdukt> AusstattungsProdukte => _ausstattungsProdukte;

		public void EntferneAusstattungsProdukt(AusstattungsProdukt ausstattungsProdukt)
		{
			// Removes only the first matching entry, and does nothing if the product is not in the
			// list.
			_ausstattungsProdukte.Remove(ausstattungsProdukt);
		}

		public void FügeAusstattungsProduktHinzu(AusstattungsProdukt ausstattungsProdukt)
		{
			// Appends at the end without checking for duplicates, so the same product can appear
			// more than once.
			_ausstattungsProdukte.Add(ausstattungsProdukt);
		}

		public override Raumanforderung ErzeugeKopie(string nameFürKopie)
		{
			// The copy gets a new list and a new Guid, but it holds the same product references in
			// the same order.
			var kopie = new RaumAusstattung(nameFürKopie)
			{
				Notizen = Notizen
			};
			foreach (var ausstattungsProdukt in _ausstattungsProdukte) {
				kopie._ausstattungsProdukte.Add(ausstattungsProdukt);
			}

			return kopie;
		}

		public void MoveAusstattungsProdukt(int fromIndex, int toIndex)
		{
			// Example: [A, B, C] with (0, 2) removes A to give [B, C], then inserts A at index 2
			// to give [B, C, A]. toIndex counts positions after the removal, and an index outside
			// the list makes List throw.
			var adaptive = _ausstattungsProdukte[fromIndex];
			_ausstattungsProdukte.RemoveAt(fromIndex);
			_ausstattungsProdukte.Insert(toIndex, adaptive);
		}
	}
}

/*
 * Abstract base for room requirements: a Guid-keyed entity with a name and notes, whose subclasses
 * each supply their own ErzeugeKopie.
 */
using System;
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public abstract class Raumanforderung : Entity<Guid>
	{
		public abstract Raumanforderung ErzeugeKopie(string nameFürKopie);

		/// <summary>
		/// The name-only constructor always creates a new Guid. The (id, name) constructor keeps an
		/// existing id.
		/// </summary>
		protected Raumanforderung(string name) : base(Guid.NewGuid())
		{
			Name = name;
		}

		protected Raumanforderung(Guid id, string name) : base(id)
		{
			Name = name;
		}

		/// <summary>
		/// Name der Raumanforderung
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Notizen zur Raumanforderung
		/// </summary>
		public string Notizen { get; set; }

		public override string ToString()
		{
			// Produces, for example, "Trinkwasser (…guid…)", so the id tells apart requirements
			// that share a name.
			return $@"{Name} ({Id})";
		}
	}
}

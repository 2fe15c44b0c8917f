/*
 * Describes a two-connection component as the main component's display name followed by the medium
 * of its first connection in parentheses, for example "Name (Medium)". The flow direction passed
 * to GetBeschreibung does not change the text.
 */
using System;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
	[Serializable]
	public class BauteilMitZweiAnschlüssenUndAuslegungsAbhängigerBeschreibung : BauteilMitZweiAnschlüssen, IIstBauteilMitAuslegungsAbhängigerBeschreibung
	{
		#region Konstruktor

		public BauteilMitZweiAnschlüssenUndAuslegungsAbhängigerBeschreibung() : base()
		{

		}

		/// <summary>
		/// Uses the given connection collection as this component's connections instead of the ones
		/// the parameterless base setup would provide.
		/// </summary>
		public BauteilMitZweiAnschlüssenUndAuslegungsAbhängigerBeschreibung(AnschlussCollection anschlüsse)
		{
			this.Anschlüsse = anschlüsse;
		}

		#endregion

		#region Public Methods

		public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
		{
			return $"{this.HauptBauteil.DisplayName} ({this.Anschluss1.Medium})";
		}

		#endregion


	}
}

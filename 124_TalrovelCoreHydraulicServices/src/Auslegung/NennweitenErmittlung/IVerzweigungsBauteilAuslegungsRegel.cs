using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;

using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung
{
	/// <summary>
	/// Stellt die Methode für einen Nennweiten abhängigen Auslegung von Verzweigungen zur Verfügung.
	/// </summary>
	public interface IVerzweigungsBauteilAuslegungsRegel
	{
		/// <summary> setzt die daten für die Vorbedingung der Produkte.</summary>
		void SetzeFormStückProdukte(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken);

		/// <summary>
		/// Ermittelt das passenden Formstück für die Zusammenführung von Fließwegen an einem gegebenen
		/// VerzweigungsBauteil.
		/// </summary>
		/// <param name="rohrfolgeErmittler">Die <see cref="IRohrfolgeErmittler"/>.</param>
		/// <param name="segmentDetails">Die Liste der <see cref="VerzweigungsSegmentDetails"/>Details an den anderen <see cref="VerzweigungsSegment"/>n.</param>
		/// <param name="anzahlVerzweigungen">Die Anzahl an Verzweigungen für das aktuelle VerzweigungsBauteil.</param>
		/// <param name="abzweigsWinkel">Der gesuchte Winkel. Er ist nur für Abzweige von Relevanz.
		/// Siehe auch: <see cref="IFormStückRegel.IsFormStückEqualToAnforderungenOfExistingProduct(PipeNetwork.Model.Bauteile.IVerzweigungsBauteil,IEnumerable{VerzweigungsSegmentDetails},int,Winkel?)"/> und
		/// <see cref="IFormStückRegel.IsFormStückEqualOrKleinerToAnforderungenOfExistingProduct(PipeNetwork.Model.Bauteile.IVerzweigungsBauteil,IEnumerable{VerzweigungsSegmentDetails},int,Winkel?)"/>>.
		/// </param>
		/// <param name="mitInnenRadiusWichtigerAlsMatchenderAbzweig">Beschreibt ob bei der Ermittlung des passenden Formstücks Abweichungen zwischen dem größtmöglichen Innenradius des gewählten Formstücks und
		/// den Punkten mit den kleinsten Rohrdurchmessern innerhalb der Teilstrecke akzeptiert werden.
		/// Die Verwendung dieses Paramters ist nur bei Abzweigen relevant. Siehe auch: <see cref="IFormStückRegel.IsFormStückEqualToAnforderungenOfExistingProduct(PipeNetwork.Model.Bauteile.IVerzweigungsBauteil,IEnumerable{VerzweigungsSegmentDetails},int,Winkel?)"/> und
		/// <see cref="IFormStückRegel.IsFormStückEqualOrKleinerToAnforderungenOfExistingProduct(PipeNetwork.Model.Bauteile.IVerzweigungsBauteil,IEnumerable{VerzweigungsSegmentDetails},int,Winkel?)"/>.</param>
		/// <param name="durchgangMussGenauMatchen">Beschreibt, ob das zu ermittelnde Farmstücke genau dem Durchgangsrohr der Teilstrecke entsprechen soll,
		/// um sicherzustellen, dass sich der Druckverlust innerhalb der Teilstrecke nicht ändert oder das passende Bauteil näher an der Realität dimensioniert sein soll.</param>
		void BestimmeVerzweigungsProdukt(
			IRohrfolgeErmittler rohrfolgeErmittler,
			IEnumerable<VerzweigungsSegmentDetails> segmentDetails,
			int anzahlVerzweigungen,
			Winkel? abzweigsWinkel = null,
			bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig = null,
			bool? durchgangMussGenauMatchen = null);
	}
}

/*
 * Builds a two-chamber distributor from a requested connection count. Init creates one Vorlauf and
 * one Rücklauf segment per pair, publishes their outer connections as the component's external
 * ones and joins all inner connections in a single internal node. Subclasses decide only the media
 * used for the connections. SetProdukt copies the product's outlet geometry onto each external
 * connection, so its effect depends on the connections Init created.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
	[Serializable]
	public abstract class ZweiKammernVerteiler : ThermischerVerteiler, IBauteilMitZuDimensionierendemProdukt
	{
		#region Properties

		public abstract Medium VorlaufMedium { get; }
		public abstract Medium RücklaufMedium { get; }

		
		public ThermischerVerteilerSegment[] VorlaufSegmente { get; set; }
		public ThermischerVerteilerSegment[] RücklaufSegmente { get; set; }

		#endregion

		#region Methods
		public override void Init( Int32 anschlussAnzahl )
		{
			var alleAnschlüsse = new Anschluss[anschlussAnzahl];
			var internAnschlüsse = new Anschluss[anschlussAnzahl];

			// wird aufgerufen, wenn verteiler in Model übernommen wird, sollte passen, da in form mittels Produktauswahl
			// ja ermittelt wird, wie viele anschlüsse gewünscht sind und angezeigt werden
			var anzahlSegmente = anschlussAnzahl / 2;
			VorlaufSegmente = new ThermischerVerteilerSegment[anzahlSegmente];
			RücklaufSegmente = new ThermischerVerteilerSegment[anzahlSegmente];

			// For 4 connections there are 2 pairs. i = 0 gives Vorlauf "1" at index 0 and Rücklauf
			// "2" at index 1, both named without prefix. i = 1 gives Vorlauf "3" named "VL3" at
			// index 2 and Rücklauf "4" named "RL4" at index 3.
			for ( Int32 i = 0; i < anzahlSegmente; i++ )
			{
				var startindex = i * 2;
				var namensPostfix = $"{startindex + 1}";
				var auslegungsFall = ( i == 0 ) ? namensPostfix : "VL" + namensPostfix;

				this.VorlaufSegmente[i] =
					 new ThermischerVerteilerSegment(
						 this,
						 new AnschlussCollection(
							 ThermischerAnschluss.CreateAnschluss( VorlaufMedium, Anschlusstyp.Außen, namensPostfix ),
							 ThermischerAnschluss.CreateAnschluss( VorlaufMedium, Anschlusstyp.Außen, $"{namensPostfix}- Int" )
							 ),
						 auslegungsFall );

				// The outer connection goes to the external list and the inner one to the internal
				// node, at the same index.
				alleAnschlüsse[startindex] = this.VorlaufSegmente[i].Anschluss1;
				internAnschlüsse[startindex] = this.VorlaufSegmente[i].Anschluss2;


				startindex = i * 2 + 1;
				namensPostfix = $"{startindex + 1}";
				auslegungsFall = ( i == 0 ) ? namensPostfix : "RL" + namensPostfix;

				this.RücklaufSegmente[i] =
					new ThermischerVerteilerSegment(
						this,
						new AnschlussCollection(
							ThermischerAnschluss.CreateAnschluss( RücklaufMedium, Anschlusstyp.Außen, namensPostfix ),
							Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse.ThermischerAnschluss.CreateAnschluss( RücklaufMedium, Anschlusstyp.Außen, $"{namensPostfix}-Int" )
							),
						auslegungsFall );

				alleAnschlüsse[startindex] = this.RücklaufSegmente[i].Anschluss1;
				internAnschlüsse[startindex] = this.RücklaufSegmente[i].Anschluss2;
			}


			// Einbauteile list every Vorlauf segment before every Rücklauf segment, unlike the
			// alternating order of the connections.
			this.Einbauteile = this.VorlaufSegmente.Concat( this.RücklaufSegmente ).ToArray();
			this.Anschlüsse = new AnschlussCollection( alleAnschlüsse );
			this.InterneKnoten = new INetworkNode[]
										{
											NetworkNode.CreateInternalNode( "zv", internAnschlüsse )
										};
		}

		public override void SetProdukt( IProdukt produkt )
		{
			// The base call comes first so that Produkt already returns the new product. With no
			// product, or a product without outlet geometry, each connection's GeometrieDaten
			// becomes null.
			base.SetProdukt( produkt );

			foreach ( var anschluss in Anschlüsse )
			{
				anschluss.GeometrieDaten = this.Produkt?.AbgangsAnschluss;
			}
		}
		#endregion		
	}
}

/*
 * Builds Teilstrecke instances for tests with little setup. A chain of constructors fills in
 * medium, boundary connections, a predecessor marker and flow direction, and ends in the base
 * constructor. A static counter turns the resulting default ids into consecutive numbers. Fluent
 * extension methods then adjust the Merkmale, flow direction and nodes of any Teilstrecke and
 * return the same instance, so calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.TestInfrastructure
{
	[Serializable]
	public class TestTeilstrecke : Teilstrecke
	{
		/// <summary>
		/// Every convenience constructor passes this as the predecessor id; the full constructor
		/// recognises it and replaces the resulting id with a counter value.
		/// </summary>
		public const string VorgängerIdFürUnitTests = "VorgängerIdFürUnitTests";
		/// <summary>
		/// Shared by all instances and never reset here, so the numeric ids handed out depend on
		/// how many marked instances were created earlier in the same process.
		/// </summary>
		protected static int TeilstreckenCounter;

		public TestTeilstrecke() : this(Medium.Heizwasser)
		{
		}

		/// <summary>
		/// With no parts, all four connections stay null.
		/// </summary>
		public TestTeilstrecke(Medium medium) : this(new Einbauteil[] { }, medium, null, null, null, null, VorgängerIdFürUnitTests)
		{
		}

		/// <summary>
		/// Unlike the parameterless path, this defaults to Wasser. The start connections are the
		/// first and last Anschluss of the first part, and the end connections are those of the
		/// last part, so a single part supplies both pairs. A null or empty array yields null
		/// connections, and a part that is not a RohrnetzBauteil makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public TestTeilstrecke(params Einbauteil[] einbauteile) : this(einbauteile, Medium.Wasser, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.First() : null, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.Last() : null, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.First() : null, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.Last() : null, VorgängerIdFürUnitTests)
		{
		}

		public TestTeilstrecke(Medium medium, params Einbauteil[] einbauteile) : this(einbauteile, medium, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.First() : null, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.Last() : null, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.First() : null, einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.Last() : null, VorgängerIdFürUnitTests)
		{
		}

		public TestTeilstrecke(ITeilstreckenNode startNode = null, ITeilstreckenNode endNode = null, string teilstreckenId = null) : this(new Einbauteil[] { }, startNode, endNode, teilstreckenId, null, null, null, null, null, Medium.Heizwasser)
		{
		}

		/// <summary>
		/// Explicit connection arguments win over the ones derived from the parts. A null array
		/// becomes empty before it reaches the base.
		/// </summary>
		public TestTeilstrecke(Einbauteil[] einbauteile, ITeilstreckenNode startNode = null, ITeilstreckenNode endNode = null, string teilstreckenId = null, Anschluss eingangVonBauteilAnStartNode = null, Anschluss ausgangVonBauteilAnStartNode = null, Anschluss eingangVonBauteilAnEndNode = null, Anschluss ausgangVonBauteilAnEndNode = null, Fließrichtung? fließrichtung = null, Medium medium = Medium.Heizwasser) : this(einbauteile ?? new Einbauteil[] { }, medium, eingangVonBauteilAnStartNode ?? (einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.First() : null), ausgangVonBauteilAnStartNode ?? (einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.First()).Anschlüsse.Last() : null), eingangVonBauteilAnEndNode ?? (einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.First() : null), ausgangVonBauteilAnEndNode ?? (einbauteile?.Any() == true ? ((RohrnetzBauteil)einbauteile.Last()).Anschlüsse.Last() : null), VorgängerIdFürUnitTests, fließrichtung)
		{
			// eigenes Konstruktordesign, weil ein serializationskonstruktor öffentlich sein muss damit das funktioniert, behindert unittestisoliertheit
			if (teilstreckenId != null)
			{
				// Runs after the base and counter logic, so a given id overrides the numeric one.
				Merkmale.TeilstreckenId = teilstreckenId;
			}
			if (startNode != null)
			{
				// The link is made in both directions, through the property and the node's Add,
				// which WithStartNode and WithEndNode do not do.
				StartNode = startNode;
				StartNode.Add(this);
			}
			if (endNode != null)
			{
				EndNode = endNode;
				EndNode.Add(this);
			}
		}

		public TestTeilstrecke(Einbauteil[] einbauteile,
			Medium medium,
			Anschluss eingangVonBauteilAnStartNode,
			Anschluss ausgangVonBauteilAnStartNode,
			Anschluss eingangVonBauteilAnEndNode,
			Anschluss ausgangVonBauteilAnEndNode,
			string idVonVorgängerTeilstrecke = null,
			Fließrichtung? fließrichtung = null)
			: base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke, null)
		{
			// The id is replaced only when the one resulting from the base equals the marker plus
			// "-ext" and the marker itself was passed. For example, the first two such instances
			// in a process get "1" and "2".
			if (Merkmale.TeilstreckenId == VorgängerIdFürUnitTests + "-ext" && idVonVorgängerTeilstrecke == VorgängerIdFürUnitTests)
			{
				TeilstreckenCounter++;
				Merkmale.TeilstreckenId = TeilstreckenCounter.ToString();
			}
			if (fließrichtung.HasValue)
			{
				// Both the design direction and the load-case direction are set, so they agree;
				// without a value they stay as the base constructor left them.
				AuslegungsFließrichtung = fließrichtung.Value;
				AuslegungsFall.Fließrichtung = fließrichtung.Value;
			}
		}

		/// <summary>
		/// Erstellt eine <see cref="TestTeilstrecke"/> und konfiguriert sie über die übergebene Lambda-Funktion.
		/// Das Übergeben der Daten von außen ist nötig, weil der den <see cref="ITeilstreckenNode"/> die Teilstrecken über eine Queue verwalten ... deshalb kommen die Merkmale vorhandener <see cref="TestTeilstrecke"/>s nicht mit.
		/// Das ist ein bisschen fies und kaputt, wird jedoch (bisher) gebraucht für die früher zentral durchgeführten Unit-Tests. 
		/// </summary>
		/// <param name="merkmaleModifierAction">Die szu konfigurierenden Merkmale.</param>
		public TestTeilstrecke(Action<TeilstreckenMerkmale> merkmaleModifierAction) : this()
		{
			// Runs after the whole constructor chain, so values set here override the counter id
			// and the defaults.
			merkmaleModifierAction(Merkmale);
		}
	}

	public static class TestTeilstreckeExtensions
	{
		public static TTeilstrecke WithNummer<TTeilstrecke>(this TTeilstrecke teilstrecke, int nummer) where TTeilstrecke : Teilstrecke
		{
			var merkmale = teilstrecke.Merkmale;
			// This resets the fixed flag, so IstFestgelegt(true) must come after WithNummer, not
			// before. The id becomes the number as text, so 7 gives "7".
			merkmale.IstFestgelegteTeilstreckenNummer = false;
			merkmale.TeilstreckenNummer = nummer;
			merkmale.TeilstreckenId = nummer.ToString();
			return teilstrecke;
		}

		public static TTeilstrecke IstFestgelegt<TTeilstrecke>(this TTeilstrecke teilstrecke, bool festgelegt) where TTeilstrecke : Teilstrecke
		{
			teilstrecke.Merkmale.IstFestgelegteTeilstreckenNummer = festgelegt;
			return teilstrecke;
		}

		public static TTeilstrecke WithLänge<TTeilstrecke>(this TTeilstrecke teilstrecke, Länge länge) where TTeilstrecke : Teilstrecke
		{
			teilstrecke.Merkmale.FestgelegteLänge = länge;
			return teilstrecke;
		}

		public static TTeilstrecke WithId<TTeilstrecke>(this TTeilstrecke teilstrecke, string id) where TTeilstrecke : Teilstrecke
		{
			teilstrecke.Merkmale.TeilstreckenId = id;
			return teilstrecke;
		}

		public static TTeilstrecke WithTeilstreckenTypAusZeichnung<TTeilstrecke>(this TTeilstrecke teilstrecke, TeilstreckenTyp teilstreckenTypAusZeichnung) where TTeilstrecke : Teilstrecke
		{
			teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = teilstreckenTypAusZeichnung;
			return teilstrecke;
		}

		public static TTeilstrecke WithFließrichtung<TTeilstrecke>(this TTeilstrecke teilstrecke, Fließrichtung fließrichtung) where TTeilstrecke : Teilstrecke
		{
			// Same pair of assignments as the constructor, keeping both directions equal.
			teilstrecke.AuslegungsFließrichtung = fließrichtung;
			teilstrecke.AuslegungsFall.Fließrichtung = fließrichtung;
			return teilstrecke;
		}

		public static TTeilstrecke WithStartNode<TTeilstrecke>(this TTeilstrecke teilstrecke, ITeilstreckenNode startNode) where TTeilstrecke : Teilstrecke
		{
			// Only the property is set; the node is not told about this Teilstrecke.
			teilstrecke.StartNode = startNode;
			return teilstrecke;
		}

		public static TTeilstrecke WithEndNode<TTeilstrecke>(this TTeilstrecke teilstrecke, ITeilstreckenNode endNode) where TTeilstrecke : Teilstrecke
		{
			teilstrecke.EndNode = endNode;
			return teilstrecke;
		}
	}
}

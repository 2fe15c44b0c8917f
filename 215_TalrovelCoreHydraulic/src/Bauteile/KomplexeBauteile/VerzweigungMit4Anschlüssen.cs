/*
 * Models an abstract four-way branch as four segments. Each segment contributes one outer
 * connection to Anschlüsse, and all inner connections meet in one internal node. Derived classes
 * choose which two indices are branches, and the one remaining lowest index becomes the main
 * connection. These indices drive Abzweig1/2, the branch connections, the description with its
 * diameters and the fixed 90° branch angle. ClearArtikel resets the chosen article, the adapters
 * of every segment and the cached adapter list together.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Talrovel.Common.Utilities;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
	/// <summary>
	/// ACHTUNG: Die Objektstruktur dieser Klasse darf nicht verändert werden, da die abgeleiteten Klassen im Rohrnetzplan gespeichert werden.
	/// Bei Bedarf muss eine neue Objektstruktur (und somit eine neue Klasse) erzeugt werden.
	/// </summary>
	[Serializable]
	public abstract class VerzweigungMit4Anschlüssen : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt, IIstBauteilMitNichtEinstellbaremProdukt, IVerzweigungsBauteil
	{
		/// <summary>
		/// The Datanorm link of the component is the article laid out for it.
		/// </summary>
		public DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

		#region private Felder

		/// <summary>
		/// Die für die Verzweigung verwerfbaren adapter.
		/// </summary>
		private DatanormLink[] _availableAdapters;


		#endregion

		#region abstract
		/// <summary>
		/// Both branch indices must lie in 0 to 3 and differ; they index both Einbauteile and
		/// Anschlüsse, whose order matches.
		/// </summary>
		public abstract int IndexVonAbzweig1 { get; }
		public abstract int IndexVonAbzweig2 { get; }
		public abstract VerzweigungsBauteilTyp VerzweigungsBauteilTyp { get; }
		#endregion

		#region Felder
		/// <summary>
		/// The segment list is copied to an array on every access. Segment i owns Anschlüsse[i]
		/// because the constructor builds both lists in the same order.
		/// </summary>
		public VerzweigungsSegment Abzweig1 => this.Einbauteile.ToArray()[IndexVonAbzweig1];

		public VerzweigungsSegment Abzweig2 => this.Einbauteile.ToArray()[IndexVonAbzweig2];


		public new IEnumerable<VerzweigungsSegment> Einbauteile
		{
			// The cast runs lazily and throws on enumeration if the base holds anything that is
			// not a VerzweigungsSegment.
			get => base.Einbauteile.Cast<VerzweigungsSegment>();
			protected set => base.Einbauteile = value;
		}


		/// <summary>
		/// Yields null when the product is absent or is not a cross fitting, so callers such as
		/// ToString check for null.
		/// </summary>
		public new IKreuzFormStück FormStückProdukt => Produkt as IKreuzFormStück;

		/// <summary>
		/// Compares the minimal connection diameter of connection 0 with that of 1, 2 and 3.
		/// Missing geometry counts as null, so one connection without data against one with data
		/// counts as a change, while all four missing gives false.
		/// </summary>
		public bool IstNennweitenÄndernd => Anschlüsse[0].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter != Anschlüsse[1].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter
												|| Anschlüsse[0].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter != Anschlüsse[2].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter
												|| Anschlüsse[0].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter != Anschlüsse[3].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter;



		#endregion
		#region Konstruktoren

		/// <summary>
		/// Erzeugt eine neue Instanz der <see cref="VerzweigungMit4Anschlüssen" /> Klasse.
		/// </summary>
		protected VerzweigungMit4Anschlüssen()
			: base()
		{
			// Each segment links two connections. Anschluss1 later becomes an outer connection of
			// the branch, and Anschluss2 is joined in the internal node.
			var segment1 = new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()) { Name = "VerzweigungsSegment1" };
			var segment2 = new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()) { Name = "VerzweigungsSegment2" };
			var segment3 = new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()) { Name = "VerzweigungsSegment3" };
			var segment4 = new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()) { Name = "VerzweigungsSegment4" };

			segment1.Anschluss1.Name = "VerzweigungExt1";
			segment1.Anschluss2.Name = "VerzweigungInt1";
			segment2.Anschluss1.Name = "VerzweigungExt2";
			segment2.Anschluss2.Name = "VerzweigungInt2";
			segment3.Anschluss1.Name = "VerzweigungExt3";
			segment3.Anschluss2.Name = "VerzweigungInt3";
			segment4.Anschluss1.Name = "VerzweigungExt4";
			segment4.Anschluss2.Name = "VerzweigungInt4";

			// The order here fixes the index order used by IndexVonAbzweig1/2 and
			// GetIndexAnschluss1.
			this.Einbauteile = new VerzweigungsSegment[]
				{
					segment1,
					segment2,
					segment3,
					segment4,
				};
			Anschlüsse = new AnschlussCollection(new Anschluss[]
				{
					segment1.Anschluss1,
					segment2.Anschluss1,
					segment3.Anschluss1,
					segment4.Anschluss1
				});
			// A single internal node joins all four inner connections, so every segment reaches
			// every other segment through one point.
			InterneKnoten = new[]
				{
					NetworkNode.CreateInternalNode("vz", segment1.Anschluss2, segment2.Anschluss2, segment3.Anschluss2, segment4.Anschluss2),
				};

			this.Merkmale = new BauteilMerkmale();
		}
		#endregion
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder(base.ToString());
			if (FormStückProdukt != null)
			{
				sb.Append(" " + FormStückProdukt.Beschreibung);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Clears the base article, then each segment's outer adapters and geometry, the cached
		/// adapter list and the applied design rules, so no stale layout data remains.
		/// </summary>
		public override void ClearArtikel()
		{
			base.ClearArtikel();
			foreach (var segment in Einbauteile)
			{
				segment.ClearAdapters();
			}
			AvailableAdapters = null;
			AngewandteAuslegungsRegeln = null;
		}


		public Anschluss Anschluss1 => Anschlüsse[GetIndexAnschluss1];


		private int GetIndexAnschluss1
		{
			get
			{
				// Returns the lowest of the four indices not taken by a branch. With branches at 1
				// and 3 the result is 0; with branches at 0 and 1 it is 2.
				for (var i = 0; i < 4; i++)
				{
					if (this.IndexVonAbzweig1 == i) continue;
					if (this.IndexVonAbzweig2 == i) continue;
					return i;
				}
				throw new InvalidOperationException();
			}
		}

		public Anschluss AnschlussAbzweig1 => Anschlüsse[IndexVonAbzweig1];

		public Anschluss AnschlussAbzweig2 => Anschlüsse[IndexVonAbzweig2];

		public IEnumerable<DatanormLink> AvailableAdapters
		{
			get { return _availableAdapters; }
			// Copies the sequence into an array, so later changes to the source do not show here;
			// null stays null.
			set { _availableAdapters = value?.ToArray(); }
		}


		/// <summary>
		/// Matches the segment with == against the two branch segments found by index.
		/// </summary>
		public bool IstAbzweig(VerzweigungsSegment segment)
		{
			if (Abzweig1 == segment) return true;
			if (Abzweig2 == segment) return true;
			return false;
		}

		public ZetaWert? TryGetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen anschlussSituation)
		{
			throw new NotImplementedException("Nicht verfügbar: der Zetawert eines Kreuzstücks wird derzeit noch nicht unterstützt.");
		}


		public string GetBeschreibung()
		{
			// The branch diameters are appended only when some diameter differs; otherwise only
			// the main connection's DN string follows the name.
			string beschreibung = this.DisplayName;

			if (this.IstNennweitenÄndernd)
			{
				// Non-zero diameters are formatted without decimals, e.g. "DN 50/32/25";
				// missing geometry data leaves its part empty.
				beschreibung += $" {Anschluss1.GeometrieDaten?.DnString}/{AnschlussAbzweig1.GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter.ToString("F0")}/" +
								$"{AnschlussAbzweig2.GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter.ToString("F0")}";
			}
			else
			{
				beschreibung += $" {Anschluss1.GeometrieDaten?.DnString}";
			}

			return beschreibung;
		}

		/// <summary>
		/// A segment that is not a branch has no branch angle; every branch gets 90° unless a
		/// derived class overrides this.
		/// </summary>
		public virtual Winkel? TryGetAbzweigWinkel(VerzweigungsSegment segment)
		{
			if (!this.IstAbzweig(segment)) return null;
			return Winkel.FromGrad(90.0);
		}
	}
}

/*
 * Base for three-connection branch components. The constructor builds three segments, each with an
 * external first connection and an internal second one. The external connections become the
 * component's Anschlüsse in segment order, and the internal ones meet in a single internal node.
 * Subclasses supply IndexVonAbzweig, from which Abzweig, Anschluss1, Anschluss2 and
 * AnschlussAbzweig follow, and the product, read as ITformStück, supplies the description and the
 * zeta values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

using ZetaWertRelevant = Talrovel.Material.TechnicalData.RohreFormstücke.EinzelwiderstandsKurzzeichen;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
  [Serializable]
  public abstract class VerzweigungMit3Anschlüssen: KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink, IIstBauteilMitNichtEinstellbaremProdukt, IVerzweigungsBauteil
  {
    /// <summary>
    /// The Datanorm link of the component is the article laid out for it.
    /// </summary>
    public DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

    private DatanormLink[] _availableAdapters;

    /// <summary>
    /// Segment 2 comes from the virtual factory, which runs before any derived constructor body, so
    /// an override cannot rely on state set there.
    /// </summary>
    protected VerzweigungMit3Anschlüssen()
    {
      var einzelstück1 = new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()){Name = "VerzweigungsSegment1"};
      var einzelstück2 = CreateVerzweigungsSegment2();

      var einzelstück3 = new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()){Name = "VerzweigungsSegment3"};

      einzelstück1.Anschluss1.Name = "VerzweigungExt1";
      einzelstück1.Anschluss2.Name = "VerzweigungInt1";

      einzelstück2.Anschluss1.Name = "VerzweigungExt2";
      einzelstück2.Anschluss2.Name = "VerzweigungInt2";

      einzelstück3.Anschluss1.Name = "VerzweigungExt3";
      einzelstück3.Anschluss2.Name = "VerzweigungInt3";

      Einbauteile = new VerzweigungsSegment[] {einzelstück1, einzelstück2, einzelstück3};

      Anschlüsse = new AnschlussCollection(new[]
                                           {
                                             einzelstück1.Anschluss1,
                                             einzelstück2.Anschluss1,
                                             einzelstück3.Anschluss1
                                           });

      InterneKnoten = new[]
                      {
                        NetworkNode.CreateInternalNode("vz",
                                                       einzelstück1.Anschluss2,
                                                       einzelstück2.Anschluss2,
                                                       einzelstück3.Anschluss2)
                      };
      
      // Plain Merkmale; subclasses such as Tstück replace it with their own type.
      Merkmale = new BauteilMerkmale();
    }

    protected virtual VerzweigungsSegment CreateVerzweigungsSegment2()
    {
      return new VerzweigungsSegment(new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>()){Name = "VerzweigungsSegment2"};
    }

    public override string ToString()
    {
      StringBuilder builder = new StringBuilder(base.ToString());
      if (FormStückProdukt != null)
      {
        builder.Append(" " + FormStückProdukt.Beschreibung);
      }
      return builder.ToString();
    }

    public abstract int IndexVonAbzweig { get; }

    public VerzweigungsSegment Abzweig
    {
      // Copies the segments to an array on each read and indexes it with the subclass's branch
      // index.
      get { return this.Einbauteile.ToArray()[IndexVonAbzweig]; }
    }

    public new IEnumerable<VerzweigungsSegment> Einbauteile
    {
      get { return base.Einbauteile.Cast<VerzweigungsSegment>(); }
      protected set { base.Einbauteile = value; }
    }

    public override void  ClearArtikel()
    {
 	    base.ClearArtikel();
      // Adapters are cleared on each segment as well as on the component-level list.
      foreach (var einbauteil in Einbauteile)
      {
        einbauteil.ClearAdapters();
      }

      AvailableAdapters = null;
      AngewandteAuslegungsRegeln = null;
    }

    public ITformStück FormStückProdukt
    {
      get { return Produkt as ITformStück; }
    }

    public Anschluss Anschluss1
    {
      // Anschluss1 and Anschluss2 are the two run connections in ascending order: branch 0 gives 1
      // and 2, branch 1 gives 0 and 2, branch 2 gives 0 and 1.
      get { return Anschlüsse[IndexVonAbzweig == 0 ? 1 : 0]; }
    }

    public Anschluss Anschluss2
    {
      get { return Anschlüsse[IndexVonAbzweig == 2 ? 1 : 2]; }
    }

    public Anschluss AnschlussAbzweig
    {
      get { return Anschlüsse[IndexVonAbzweig]; }
    }

    public bool IstNennweitenÄndernd
    {
      get
      {
        // Compares connection 0 with 1 and 0 with 2 by minimal connection diameter. Missing
        // geometry yields null, which differs from any value, while two nulls count as equal; for
        // example, 22, 22 and 15 mm is reducing.
        return Anschlüsse[0].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter !=
               Anschlüsse[1].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter ||
               Anschlüsse[0].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter !=
               Anschlüsse[2].GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter;
      }
    }
    
    public IEnumerable<DatanormLink> AvailableAdapters
    {
      get { return _availableAdapters; }
      // The setter copies the sequence into an array, so later changes to the source are not seen;
      // null stays null.
      set { _availableAdapters = (value != null) ? value.ToArray() : null; }
    }

	  public bool IstAbzweig(VerzweigungsSegment segment)
	  {
		  return ReferenceEquals(Abzweig, segment);
	  }

	  public abstract VerzweigungsBauteilTyp VerzweigungsBauteilTyp { get; }

	  public ZetaWert? TryGetZetaWertFürVerzweigungsBauteile(ZetaWertRelevant anschlussSituation)
	  {
			// Null when the product is not an ITformStück.
			return FormStückProdukt?.TryGetZetaWertFürVerzweigungsBauteile(anschlussSituation);
	  }

	  public string GetBeschreibung()
	  {
			string beschreibung = DisplayName;

			if (IstNennweitenÄndernd)
			{
				// The reducing form is written as run DN, then branch diameter, then second run
				// diameter in whole millimetres; missing geometry data leaves its part empty.
				beschreibung += $" {Anschluss1.GeometrieDaten?.DnString}/" +
				             $"{AnschlussAbzweig.GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter:F0}/" +
				             $"{Anschluss2.GeometrieDaten?.MinimalerVerbindungsdurchmesserInMillimeter:F0}";
			}
			else
			{
				// Non-reducing: only the DN of the first run connection is appended.
				beschreibung += $" {Anschluss1.GeometrieDaten?.DnString}";
			}

			return beschreibung;
	  }

	  /// <summary>
	  /// Default for subclasses without measured geometry: the branch segment, matched by
	  /// reference, gets 90° and every other segment gets null.
	  /// </summary>
	  public virtual Winkel? TryGetAbzweigWinkel(VerzweigungsSegment segment)
	  {
		  if (!IstAbzweig(segment))
		  {
			  return default(Winkel?);
		  }

		  return Winkel.FromGrad(90);
	  }
  }
}

/*
 * Builds a building-connection group with a start component followed by a series component, which
 * holds the connection line and then the water meter. An internal node joins the start output to
 * the series input. The series output, renamed "Ausgang", is the group's only external connection.
 * The group's Merkmale object is passed to the start component at construction, after
 * deserialization and on every property change, so both always share one settings object. The
 * connection line and the water meter read their fixed pressure drops from those settings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Media.Media3D;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss
{
  [Serializable]
  [BauteilRegistration]
  [ComponentKind(componentTrade.Pentalpha, componentKind.ComponentHausanschlussgruppe)]
  public class HausanschlussGruppe : KomplexesBauteil, IStartBauteil, IDeserializable
  {
    private HausanschlussStartBauteil _startBauteil;
    /// <summary>
    /// Created lazily and bound to the meter, so the start position follows the meter's output
    /// node.
    /// </summary>
    public HausanschlussStartBauteil StartBauteil => _startBauteil ?? (_startBauteil = new HausanschlussStartBauteil(_wasserzähler));
    private HausanschlussWasserzähler Wasserzähler
    {
      get { return _wasserzähler; }
    }
    private readonly HausanschlussWasserzähler _wasserzähler = new HausanschlussWasserzähler();
    private HausanschlussLeitung HausanschlussLeitung { get; } = new HausanschlussLeitung();

    public HausanschlussGruppe()
    {
      Merkmale = new HausanschlussGruppeMerkmale();

      // The order is line, then meter, so the meter output is the series output.
      var hausanschlussReihenBauteil = new HausanschlussReihenBauteil
      {
        Einbauteile = new BauteilMitZweiAnschlüssen[] {HausanschlussLeitung, Wasserzähler}
      };

      // Reading StartBauteil here creates _startBauteil, which is why the field is no longer null
      // when Einbauteile is built below.
      InterneKnoten = new[]
      {
        NetworkNode.CreateInternalNode("hag", StartBauteil.Anschluss1, hausanschlussReihenBauteil.Anschluss1)
      };
      // Only the series output is exposed; the start component stays internal.
      Anschlüsse = new AnschlussCollection(hausanschlussReihenBauteil.Anschluss2);
      hausanschlussReihenBauteil.Anschluss2.Name = "Ausgang";
      hausanschlussReihenBauteil.Anschluss2.Anschlusstyp = Anschlusstyp.AusgangAmEnde;

      Einbauteile = new Einbauteil[] {_startBauteil, hausanschlussReihenBauteil};

      // Hands the freshly created Merkmale to the start component.
      OnUpdateBauteileMerkmale();
    }

    // IDeserializable
    public void OnDeserialize()
    {
      // Deserialization does not run the constructor, so the link between the shared Merkmale and
      // the start component is set again here.
      OnUpdateBauteileMerkmale();
    }

    // OnPropertyChanged
    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      base.OnPropertyChanged(propertyName);
      // Any property change, including a replaced Merkmale, is passed on to the start component.
      OnUpdateBauteileMerkmale();
    }

    private void OnUpdateBauteileMerkmale()
    {
      StartBauteil.Merkmale = Merkmale;
    }

    #region Public

    public new HausanschlussGruppeMerkmale Merkmale
    {
      get { return (HausanschlussGruppeMerkmale)base.Merkmale; }
      set { base.Merkmale = value; }
    }
    #endregion

    #region Ueberschriebene Methoden

    public override string[] TypNamen => new[] { Resources.BauteilTyp_Hausanschlussgruppe };
    /// <summary>
    /// The explicit interface member returns the group settings as StartBauteilMerkmale.
    /// </summary>
    StartBauteilMerkmale IStartBauteil.Merkmale
    {
      get { return Merkmale; }
    }

    public Point3D? AnschlussPosition => StartBauteil.AnschlussPosition;

    /// <summary>
    /// Returns the same position for any connection passed in.
    /// </summary>
    public override Point3D? GetAnschlussPosition(Anschluss anschluss)
    {
      return AnschlussPosition;
    }
    #endregion
  }
}

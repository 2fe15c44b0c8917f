/*
 * A branch fitting with three connections whose branch connection, at index 2, is treated as the
 * consumer connection. VerbraucherSegment picks that segment out of Einbauteile, and Repräsentant
 * returns the same segment. The constructor stops the segment's external connection from taking
 * adapters and sets the branch connection type to Gewinde. The single-resistance codes are fixed:
 * Z12 for the branch and Z13 for straight-through flow.
 */
using System;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile
{
  /// <summary>
  /// Doppeldose
  /// </summary>
  [Serializable]
  [BauteilRegistration]
  [ComponentKind(componentTrade.Sanitär, componentKind.Doppeldose)]
  public class DoppelDose : VerzweigungMit3Anschlüssen, IVerzweigungMitVerbraucherAmAbzweig
  {
    /// <inheritdoc />
    public override string[] TypNamen
    {
      get
      {
        return new[] { Resources.BauteilTyp_Doppeldose };
      }
    }

    /// <inheritdoc />
    public override int IndexVonAbzweig
    {
      get
      {
        // This is zero-based, so 2 selects the third segment, and VerbraucherSegment and
        // Repräsentant both depend on it.
        return 2;
      }
    }

    /// <summary>
    /// Verzweigungstyp.
    /// </summary>
    public override VerzweigungsBauteilTyp VerzweigungsBauteilTyp
    {
      get
      {
        return VerzweigungsBauteilTyp.DoppelDose;
      }
    }

    /// <inheritdoc />
    public VerzweigungsSegment VerbraucherSegment
    {
      // Einbauteile is copied into an array on every call and then indexed, so with index 2 it
      // needs at least three segments; with fewer, an IndexOutOfRangeException is thrown.
      get
      { return Einbauteile.ToArray()[IndexVonAbzweig]; }
    }

    /// <summary>
    /// Einzelwiderstand im Abgang (bei Umrechnung Strang-/Einzelwiderstandsbeiwerte).
    /// </summary>
    public EinzelwiderstandsKurzzeichen AbgangsEinzelwiderstandsKurzzeichen
    {
      get
      {
        return EinzelwiderstandsKurzzeichen.Z12;
      }
    }

    /// <summary>
    /// Einzelwiderstand im Durchgang (bei Umrechnung Strang-/Einzelwiderstandsbeiwerte).
    /// </summary>
    public EinzelwiderstandsKurzzeichen DurchgangsEinzelwiderstandsKurzzeichen
    {
      get
      {
        return EinzelwiderstandsKurzzeichen.Z13;
      }
    }

    /// <summary>
    /// Standard-Ctor
    /// </summary>
    public DoppelDose()
    {
      // This runs after the base constructor, so the segments that VerbraucherSegment reads must
      // already be built there.
      VerbraucherSegment.ExternerAnschluss.CanHaveAdapters = false;
      AnschlussAbzweig.Anschlusstyp = Anschlusstyp.Gewinde;
    }

    /// <inheritdoc />
    public override Einbauteil Repräsentant
    {
      get
      {
        return VerbraucherSegment;
      }
    }
  }
}

/*
 * Wraps one VDI 3805 sheet 1 connection record as connection geometry for a fitting. The
 * constructor parses the record's text fields once into enums and a number. Every property
 * afterwards returns those stored values or a fixed answer.
 */
using System;
using System.Globalization;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse
{
  [Serializable]
  public class ArmaturenGeometrieAnschlussDatenAdapter : GeometrieAnschlussDatenAdapterBase, IGeometrieAnschlussDaten
  {
    private readonly AnschlussFunktion _anschlussFunktion;

    /// <summary>
    /// Enum.Parse matches the record's text against the enum member names and throws
    /// ArgumentException when none fits, so an unknown function or form code stops construction.
    /// </summary>
    public ArmaturenGeometrieAnschlussDatenAdapter(Anschlussdaten anschlussdaten) : this()
    {
      _anschlussFunktion =
        (AnschlussFunktion) Enum.Parse(typeof(AnschlussFunktion), anschlussdaten.Anschlussfunktion);
      // double.Parse uses the invariant culture, so the decimal separator is always a point,
      // whatever the thread culture.
      MinimalerVerbindungsdurchmesserInMillimeter =
        double.Parse(anschlussdaten.MinimalerVerbindungsdurchmesser, CultureInfo.InvariantCulture);
      AnschlussFormKennung =
        (AnschlussFormKennung) Enum.Parse(typeof(AnschlussFormKennung), anschlussdaten.Anschlussformkennung);
      VerbindungsArt = anschlussdaten.Verbindungsart;
      Anschlussbezeichnung = anschlussdaten.Anschlussbezeichnung;
    }

    /// <summary>
    /// Leaves every property at its default: null strings, the zero enum values and a diameter of
    /// 0.
    /// </summary>
    public ArmaturenGeometrieAnschlussDatenAdapter()
    {
    }

    public override string Anschlussbezeichnung { get; }
    public override AnschlussFormKennung AnschlussFormKennung { get; }

    public string AnschlussFormKennungAsString =>
      AnschlussFormKennung.GetDisplayValue();

    public override AnschlussFunktion AnschlussFunktion => _anschlussFunktion;

    public override string VerbindungsArt { get; }

    public override VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe =>
      VerbindungsDurchmesserAngabe.DN;

    /// <summary>
    /// Only one diameter is taken from the record, so there is no upper bound.
    /// </summary>
    public override double? MaximalerVerbindungsdurchmesserInMillimeter => null;

    public override double MinimalerVerbindungsdurchmesserInMillimeter { get; }

    /// <summary>
    /// F0 rounds to whole millimetres, so a minimal diameter of 12.7 gives "DN 13".
    /// </summary>
    public override string DnString =>
      $"{VerbindungsDurchmesserAngabe} {MinimalerVerbindungsdurchmesserInMillimeter:F0}";

    public override bool IsArmaturenAnschluss => true;
  }
}

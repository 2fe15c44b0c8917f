/*
 * Builds the heating-surface entity and its drawing symbol from a DHCI record. The caller fills
 * CadDocument, DrawingType and Heizflaeche, and may also set an existing HeizflaechenEntity,
 * Position, RotationZ and the radiator connection settings. It then calls CreateEntityAndSymbol
 * and reads the results back from HeizflaechenEntity and HeizflaechenSymbol. A record implementing
 * IDHCIObjHeizkoerper yields a HeizkoerperEntity whose Bauteilklasse and symbol class are looked
 * up by GraphischerTyp in two static tables. Any other record yields a FlaechenheizungEntity with
 * a FlaechenheizungSymbol.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Interface.DHCI;
using Teigha.Geometry;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.Heizlast.Symbole;

namespace Talrovel.Studio.Heizlast.Dhci {

  /// <summary>
  /// Die HeizflaechenFactory erzeugt eine entsprechende Heizflaeche und das entsprechende Symbol
  /// aus den Dhci Daten. Es wird ein HeizkoerperEntity erzeugt, wenn die Heizflaeche 
  /// ein Objekt vom Typ IDHCIObjHeizkoerper ist. Andernfalls wird eine FlaechenheizungEntity
  /// erzeugt. Die entsprechenden Klassen werden ueber graphischer Typ und Typ ausgesucht.
  /// </summary>
  public class HeizflaechenFactory {

    public IDrawing CadDocument { get; set; }

    public string DrawingType { get; set; }

    /// <summary>
    /// Its runtime type picks the branch in CreateEntityAndSymbol; only IDHCIObjHeizkoerper records
    /// become radiators.
    /// </summary>
    public IDHCIObjHeizflaechenBasisDaten Heizflaeche { get; set; }

    /// <summary>
    /// Applied to the symbol only when RotationZ is set as well.
    /// </summary>
    public Point3d? Position { get; set; }

    public double? RotationZ { get; set; }

    /// <summary>
    /// When left null, CreateEntityAndSymbol creates a new entity from Heizflaeche; when set, that
    /// entity is kept and the DHCI data is not copied into it again.
    /// </summary>
    public HeizflaechenBasisEntity HeizflaechenEntity { get; set; }

    public HeizflaechenBasisSymbol HeizflaechenSymbol { get; set; }

    public AnschlussArt HeizkoerperAnschlussArt { get; set; }

    public VentilPosition HeizkoerperVentilPosition { get; set; }

    public HeizflaechenFactory() {
      // The radiator entity's own defaults (126's HeizkoerperEntity); callers set both.
      HeizkoerperAnschlussArt = AnschlussArt.Reitend;
      HeizkoerperVentilPosition = VentilPosition.Links;
    }

    public void CreateEntityAndSymbol() {
      bool creating = false;

      if(Heizflaeche is IDHCIObjHeizkoerper) {
        if(HeizflaechenEntity == null) {
          HeizflaechenEntity = new HeizkoerperEntity();
          var heizflaechenEntity = HeizflaechenEntity as HeizkoerperEntity;
          heizflaechenEntity.Drawing = CadDocument;
          heizflaechenEntity.UseDataForEvaluation = true;
          heizflaechenEntity.AutomatischAnbinden = true;
          // Automatic positioning is switched on only when the record names an outside window,
          // i.e. IDAussenfenster is neither null nor empty.
          heizflaechenEntity.AutoPosition = !string.IsNullOrEmpty((Heizflaeche as IDHCIObjHeizkoerper).IDAussenfenster);

          // HeizkoerperDaten übernehmen
          HeizflaechenEntity.SetDhciDaten(Heizflaeche);
          creating = true;
        }

        // Runs for new and reused entities alike, so the symbol id always follows the current
        // HeizflaechenNummer.
        HeizflaechenEntity.SymbolId = HeizflaechenEntity.HeizflaechenNummer.ToString();
        var heizkoerperEntity = HeizflaechenEntity as HeizkoerperEntity;
        // GraphischerTyp must be one of the six table keys; e.g. "panelradiator" gives
        // "Plattenheizkoerper", while an unknown key throws KeyNotFoundException.
        heizkoerperEntity.Bauteilklasse = _HeizflaechenBauteilKlassen[HeizflaechenEntity.GraphischerTyp];
        heizkoerperEntity.SetDefaultAnschlussArt();
        // The caller's values are assigned after the defaults, so they take effect.
        heizkoerperEntity.AnschlussArt = HeizkoerperAnschlussArt;
        heizkoerperEntity.VentilPosition = HeizkoerperVentilPosition;

        // Creates the symbol through the mapped type's parameterless constructor, e.g. "t6" gives
        // a T6HeizkoerperSymbol.
        HeizflaechenSymbol = Activator.CreateInstance(_HeizkoerperSymbolClasses[HeizflaechenEntity.GraphischerTyp]) as HeizkoerperSymbol;
        HeizflaechenSymbol.CadDocument = CadDocument;
        HeizflaechenSymbol.DataEntity = HeizflaechenEntity;
        HeizflaechenSymbol.DrawingType = DrawingType;
      } else {
        if(HeizflaechenEntity == null) {
          var FlaechenheizungEntity = new FlaechenheizungEntity() {
            Drawing = CadDocument
          };
          FlaechenheizungEntity.UseDataForEvaluation = true;
          FlaechenheizungEntity.AutomatischAnbinden = true;
          HeizflaechenEntity = FlaechenheizungEntity;
          HeizflaechenEntity.SetDhciDaten(Heizflaeche);
          creating = true;
        }

        HeizflaechenEntity.SymbolId = HeizflaechenEntity.HeizflaechenNummer.ToString();
        HeizflaechenSymbol = new FlaechenheizungSymbol() {
          CadDocument = CadDocument,
          DataEntity = HeizflaechenEntity,
          DrawingType = DrawingType
        };
      }

      // Position einsetzen wenn Koordinate angegeben wurde
      if(Position != null) {
        // With Position but no RotationZ, the symbol keeps its own placement.
        if(RotationZ != null) {
          HeizflaechenSymbol.Position = Position.Value;
          HeizflaechenSymbol.Rotation = RotationZ.Value;
        }
      }

      // The original symbol id is recorded only for an entity created in this call, so a reused
      // entity keeps the value it already had.
      if(creating) {
        HeizflaechenEntity.OriginalSymbolId = HeizflaechenSymbol.SymbolId;
      }
    }

    /// <summary>
    /// Same lookup as for radiators, e.g. "convector" returns "Konvektor"; an unknown type throws
    /// KeyNotFoundException.
    /// </summary>
    public static string GetBauteilKlasse(string graphischerTyp) {
      return _HeizflaechenBauteilKlassen[graphischerTyp];
    }

    // --------------------------------------------------- Private static members

    /// <summary>
    /// Die Heizkoerper Symbol Klassen die zum graphischen Typ der Heizflaeche passen
    /// </summary>
    static readonly Dictionary<string, Type> _HeizkoerperSymbolClasses = new Dictionary<string, Type> {
      {"panelradiator", typeof(PlattenHeizkoerperSymbol)},
      {"radiator", typeof(RadiatorSymbol)},
      {"convector", typeof(KonvektorSymbol)},
      {"compactradiator", typeof(VentilHeizkoerperSymbol)},
      {"t6", typeof(T6HeizkoerperSymbol)},
      {"bathroomradiator", typeof(BadezimmerHeizkoerperSymbol)}
    };

    /// <summary>
    /// Die Heizflaechen Bauteil Klassen die zum graphischen Typ der Heizflaeche passen
    /// </summary>
    static readonly Dictionary<string, string> _HeizflaechenBauteilKlassen = new Dictionary<string, string> {
      {"panelradiator", "Plattenheizkoerper"},
      {"radiator", "Radiator"},
      {"convector", "Konvektor"},
      {"compactradiator", "Ventilheizkoerper"},
      {"t6", "T6Heizkoerper"},
      {"bathroomradiator", "Badheizkoerper"}
    };
  }
}

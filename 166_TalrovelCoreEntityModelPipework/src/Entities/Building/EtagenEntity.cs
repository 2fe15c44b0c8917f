/*
 * Holds one floor frame: its number, labels, dimensions and xref data, with setters that raise
 * PropertyChanged and, for the number and the three dimensions,
 * OnBerechnungsrelevanteDatenChanged. All geometry comes from the backing block reference: the
 * first polyline in the referenced block, mapped through the block matrix, gives the frame
 * corners. Those corners feed the bounding box, the cached Eckpunkte and the fallback reference
 * point. IsPointInside maps the point the other way, into block space. The string indexer checks
 * the number and dimensions against fixed ranges before deferring to the base validation.
 */
namespace Talrovel.Core.EntityModel.Pipework.Entities.Building {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Linq;
  using System.Xml.Serialization;

  using Talrovel.Core.CadApi.GraphicPrimitives;
  using Talrovel.Core.EntityModel.Enities;
  using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
  using Talrovel.Core.EntityModel.Pipework.Layermodel;

  using JetBrains.Annotations;

  using Teigha.Geometry;

  [DefaultProperty(nameof(EtagenEntity.FloorNr))]
  [CadEntityRegistration("Etage", "Etagenrahmen", DefaultLayer)]
  [Serializable]
  public class EtagenEntity : CadEntity {
    /// <summary>
    /// Also handed to the registration attribute as the layer for this entity type.
    /// </summary>
    public const string DefaultLayer = "DEND_METADATEN";

    /// <summary>Standard deckenstaerke in m. </summary>
    private const float DefaultDeckenStaerke = 0.25f;

    /// <summary>Standard hoehe in m. </summary>
    private const float DefaultHoehe = 2.750f;

    private const string CategoryAbmessungen = "2. Abmessungen";

    private const string CategoryAllgemein = "1. Allgemein";

    private double _DeckenStaerke;

    private double _Hoehe;

    
    private int _FloorNr;

    private string _XRefHandle;

    private string _XRefPath;

    private double _XRefScale;

    private double[] _XRefOrigin;
    
    private double[] _XRefInsBase;

    private bool _isXRef;

    /// <summary>
    /// Created in the constructor. It computes the corners on the first read of Eckpunkte and keeps
    /// that array, so later moves of the block show up in GetBoundingBox but not in Eckpunkte.
    /// </summary>
    private readonly Lazy<Point3d[]> _Eckpunkte;
    /// <summary>
    /// Null until ReferencePoint is first read. Nothing in this class clears it afterwards.
    /// </summary>
    private Point3d? _ReferencePoint;
    private string _beschreibung;
    private string _bezeichnung;
    private string _originalHandle;

    /// <summary>
    /// Runs the same recalculation hook as the dimension setters, without changing any value.
    /// </summary>
    public void OnInitializedReferenzEtage() {
      OnBerechnungsrelevanteDatenChanged();
    }

    /// <summary>
    /// Short description of the floor
    /// </summary>
    [Category("1. Allgemein")]
    public string Beschreibung {
      get => this._beschreibung;
      // A plain assignment that raises no PropertyChanged. The FloorNr setter also writes this
      // value.
      set => this._beschreibung = value;
    }

    /// <summary>
    /// Xref associated with this floor
    /// </summary>
    [Category(CategoryAllgemein)]
    [ReadOnly(true)]
    [Browsable(false)]
    public string XRefHandle {
      get => this._XRefHandle;
      set {
        // Only a differing value is stored and announced, so setting the same handle again raises
        // no PropertyChanged; XRefPath follows the same rule.
        if (value != this._XRefHandle) {
          this._XRefHandle = value;
          OnPropertyChanged(nameof(XRefHandle));
        }
      }
    }

    /// <summary>
    /// XRef path of the underlying file
    /// </summary>
    [Category(CategoryAllgemein)]
    [ReadOnly(true)]
    [Browsable(false)]
    public string XRefPath {
      get => this._XRefPath;
      set {
        if (value != this._XRefPath) {
          this._XRefPath = value;
          OnPropertyChanged(nameof(XRefPath));
        }
      }
    }

    /// <summary>
    /// Scale factor to be applied to the xref
    /// </summary>
    [Category(CategoryAllgemein)]
    [ReadOnly(true)]
    [Browsable(false)]
    public double XRefScale {
      get => this._XRefScale;
      set {
        // Compares with an absolute tolerance of 1E-09. Going from 1.0 to 1.0000000001 differs by
        // 1E-10, so that change is neither stored nor announced.
        if (Math.Abs(value - this._XRefScale) > 1E-09) {
          this._XRefScale = value;
          OnPropertyChanged(nameof(XRefScale));
        }
      }
    }

    [Category(CategoryAllgemein)]
    [ReadOnly(true)]
    [Browsable(false)]
    public double[] XRefOrigin {
      get => _XRefOrigin;
      set {
        if (_XRefOrigin == null) {
          _XRefOrigin = new double[3];
        }
        // Keeps the caller's array reference and raises PropertyChanged on every assignment, even
        // when the same array is passed again.
        _XRefOrigin= value;
        OnPropertyChanged(nameof(XRefOrigin));
      }
    }

    [Category(CategoryAllgemein)]
    [ReadOnly(true)]
    [Browsable(false)]
    public double[] XRefInsBase {
      get => _XRefInsBase;
      set {
        if (_XRefInsBase == null) {
          _XRefInsBase = new double[3];
        }
        // Unlike XRefOrigin, this setter raises no PropertyChanged.
        _XRefInsBase = value;
      }
    }

    /// <summary>
    /// The handle of the xref in the original document
    /// </summary>
    [Category(CategoryAllgemein)]
    [Browsable(false)]
    public string OriginalHandle {
      get => _originalHandle;
      set {
        // OriginalHandle and IsXRef store and announce on every set, with no equality check.
        _originalHandle = value;
        OnPropertyChanged(nameof(OriginalHandle));
      }
    }

    /// <summary>
    /// Whether the value is an xref
    /// </summary>
    [Category(CategoryAllgemein)]
    [Browsable(false)]
    public bool IsXRef {
      get => _isXRef;
      set {
        _isXRef = value;
        OnPropertyChanged(nameof(IsXRef));
      }
    }

    /// <summary>
    /// Etagen rahmen attributes
    /// </summary>
    [CadTextAttributeBinding]
    [Category(CategoryAllgemein)]
    public string Bezeichnung {
      get => this._bezeichnung;
      set => this._bezeichnung = value;
    }

    [Category(CategoryAbmessungen)]
    [DisplayName(@"Decken Stärke (m)")]
    [ReadOnly(true)]
    [Browsable(false)]
    public double DeckenStaerke {
      get => this._DeckenStaerke;
      set {
        // Exact comparison. On a change the recalculation hook runs before PropertyChanged, the
        // same order as in Hoehe.
        if (value != this._DeckenStaerke) {
          this._DeckenStaerke = value;
          OnBerechnungsrelevanteDatenChanged();
          OnPropertyChanged(nameof(DeckenStaerke));
        }
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public Point3d[] Eckpunkte => this._Eckpunkte.Value;

    /// <summary>
    /// Floor count to be used as reference by plans
    /// </summary>
    [Category(CategoryAllgemein)]
    [DisplayName(@"Etage Nr")]
    [RefreshProperties(RefreshProperties.All)]
    public int FloorNr {
      get => this._FloorNr;
      set {
        // The number is stored even without a drawing. In that case the labels are not regenerated
        // and no notifications are raised.
        this._FloorNr = value;

        if (Drawing == null) {
          return;
        }

        // 0 gives "EG"/"Erdgeschoss", 2 gives "2. OG"/"2. Obergeschoss", and -1 gives "1. UG"/"1.
        // Untergeschoss". Labels typed in earlier are overwritten.
        if (FloorNr == 0) {
          Bezeichnung = "EG";
          Beschreibung = "Erdgeschoss";
        } else if (FloorNr > 0) {
          Bezeichnung = FloorNr + ". OG";
          Beschreibung = FloorNr + ". Obergeschoss";
        } else {
          Bezeichnung = Math.Abs(FloorNr) + ". UG";
          Beschreibung = Math.Abs(FloorNr) + ". Untergeschoss";
        }

        // With no equality check, these run even when the same number is set again.
        OnBerechnungsrelevanteDatenChanged();
        OnPropertyChanged(nameof(FloorNr));
      }
    }

    /// <summary>
    /// Gets the name of the localized entity type.
    /// </summary>
    /// <value>
    /// The name of the localized entity type.
    /// </value>
    public override string LocalizedEntityTypeName => this.Beschreibung
                                                     ?? this.Bezeichnung
                                                     ?? $"{base.LocalizedEntityTypeName} ({this.FloorNr})";

    [DisplayName(@"Fußbodenaufbau (m)")]
    [Description(@"Fußbodenaufbau in Metern")]
    [Category(CategoryAbmessungen)]
    [ReadOnly(true)]
    [Browsable(false)]
    public double FussbodenAufbau {
      get => this._FussbodenAufbau;
      set {
        if (value != this._FussbodenAufbau) {
          // Here PropertyChanged comes before the recalculation hook, the reverse of DeckenStaerke
          // and Hoehe.
          this._FussbodenAufbau = value;
          OnPropertyChanged(nameof(FussbodenAufbau));
          OnBerechnungsrelevanteDatenChanged();
        }
      }
    }

    /// <summary>Height of the floor in m.</summary>
    [DisplayName(@"Geschosshöhe (m)")]
    [Description(@"Geschosshöhe in Metern")]
    [Category(CategoryAbmessungen)]
    [ReadOnly(true)]
    [Browsable(false)]
    public double Hoehe {
      get => this._Hoehe;
      set {
        if (value != this._Hoehe) {
          this._Hoehe = value;
          OnBerechnungsrelevanteDatenChanged();
          OnPropertyChanged(nameof(Hoehe));
        }
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public Point3d ReferencePoint {
      get {
        // The first read computes and caches the point. Later changes to reference points or to
        // the frame do not update it.
        if (!this._ReferencePoint.HasValue) {
          this._ReferencePoint = GetReferencePoint();
        }

        return this._ReferencePoint.Value;
      }
    }

    /// <summary>
    /// Validates the given property and returns an error message, if its value is out of range.
    /// </summary>
    public override string this[string columnName] {
      get {
        // Allowed ranges: DeckenStaerke and FussbodenAufbau 0 to 1, Hoehe 0 to 50, FloorNr -10 to
        // 500, all inclusive. For example, Hoehe 60 or FloorNr -11 each return their message.
        switch (columnName) {
          case nameof(DeckenStaerke):
            if (DeckenStaerke < 0 || DeckenStaerke > 1) {
              return "Decken Stärke muss zwischen 0 m und 1 m liegen.";
            }
            break;
          case nameof(FloorNr):
            if (FloorNr < -10 || FloorNr > 500) {
              return "Etagenummer muss zwischen -10 und 500 liegen.";
            }
            break;
          case nameof(FussbodenAufbau):
            if (FussbodenAufbau < 0 || FussbodenAufbau > 1) {
              return "Höhe muss zwischen 0 m und 1 m liegen.";
            }
            break;
          case nameof(Hoehe):
            if (Hoehe < 0 || Hoehe > 50) {
              return "Höhe muss zwischen 0 m und 50 m liegen.";
            }
            break;
        }

        // In-range values and any other column name fall through to the base validation.
        return base[columnName];
      }
    }

    public override ICadSymbol CreateSymbol() {
      return new EtagenSymbol();
    }

    /// <summary>
    /// The field initializer runs before the constructor body, so every new floor starts with 0.1
    /// here next to the constructor's defaults.
    /// </summary>
    private double _FussbodenAufbau = 0.1;

    public EtagenEntity() {
      // Binding the lazy corner computation here means no drawing access happens until Eckpunkte
      // is read.
      this._Eckpunkte = new Lazy<Point3d[]>(GetEtagenRahmenEckPunkte);
      this._FloorNr = 0;
      this._Hoehe = DefaultHoehe;
      this._DeckenStaerke = DefaultDeckenStaerke;
    }

    public override BoundingBox GetBoundingBox() {
      // Recomputed on every call. For a rectangular frame whose vertices run in order, points[0]
      // and points[2] are opposite corners. This needs at least three vertices.
      Point3d[] points = GetEtagenRahmenEckPunkte();
      return new BoundingBox(points[0],    points[2]);
    }

    public Point3d[] GetEtagenRahmenEckPunkte() {
      // The entity must be backed by a block reference whose block contains a polyline. The
      // as-cast gives null otherwise, and First throws when no polyline exists.
      CadBlockReference blockRef = GetCadObject() as CadBlockReference;

      // Builds a separate polyline from the block's first polyline points and maps it through the
      // block reference matrix, so the returned points are in drawing coordinates.
      var polyLine = new CadPolyLine(blockRef.ReferencedBlock.GraphicObjects.OfType<CadPolyLine>().First().GetPoints());
      polyLine.TransformBy(blockRef.Matrix);
      return polyLine.GetPoints();
    }

    /// <summary>
    /// Returns all contained reference points
    /// </summary>
    /// <returns></returns>
    public IEnumerable<ReferencePointEntity> GetReferencePoints() {
      return GetChildEntities<ReferencePointEntity>();
    }

    /// <summary>
    /// Returns the referencepoint center, if possible
    /// </summary>
    public Point3d GetReferencePoint() {
      // Only exactly one child reference point is used. With none or several, the first frame
      // corner is returned instead.
      ReferencePointEntity[] refPts = GetReferencePoints().ToArray();

      if (refPts.Length == 1) {
        Point3d point  = refPts.First().GetCadObject().CenterPoint;
        // Each coordinate is rounded to three decimals, so an X of 1.23456 becomes 1.235.
        return new Point3d(Math.Round(point.X, 3), Math.Round(point.Y, 3), Math.Round(point.Z, 3));
      }

      return GetEtagenRahmenEckPunkte()[0];
    }

    [PublicAPI]
    public bool IsPointInside(Point3d point) {
      CadBlockReference blockRef = GetCadObject() as CadBlockReference;
      var polyLine = (CadPolyLine)blockRef.ReferencedBlock.GraphicObjects.OfType<CadPolyLine>().First();

      // The point is mapped into block-local space with the inverse matrix. It is then tested
      // against the untransformed block polyline, using a newly constructed Tolerance.
      point = point.TransformBy(blockRef.Matrix.Inverse());
      return polyLine.IsPointInside(point, new Tolerance());
    }
  }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Hydraulic.Cad.GebaeudeModel;
using Teigha.Geometry;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Building
{
    /// <summary>
    ///     Diese Entität modelliert ein Stockwerk/Etage. Im einfachsten Fall ist sie nur ein Etagenrahmen. Zusätzlich aber
    ///     kann noch ein Referenzpunkt für eine Etage bestimmt werden. Dieser wird z.B. für das Bororaster genutzt.
    /// </summary>
    [Serializable]
    [CadEntityRegistration("Etage", "Etagenrahmen", DefaultLayer)]
    [DefaultProperty("FloorNr")]
    public class EtagenEntity : CadEntity
    {
        public const string DefaultLayer = "DEND_METADATEN";
        private const float DefaultDeckenStaerke = 0.25f;
        private const float DefaultHoehe = 2.75f;
        private const string CategoryAbmessungen = "2. Abmessungen";
        private const string CategoryAllgemein = "1. Allgemein";
        private double _DeckenStaerke;
        private double _Hoehe;
        private int _FloorNr;
        private readonly Lazy<Point3d[]> _Eckpunkte;
        private Point3d? _ReferencePoint;

       
        [Category(CategoryAllgemein)]
        public string Beschreibung { get; set; }

        [CadTextAttributeBinding]
        [Category(CategoryAllgemein)]
        public string Bezeichnung { get; set; }

        /// <summary>
        ///     Eigenschaft zur Festlegung der Deckenstärke des Etagenrahmens.
        ///     Betroffen ist hierbei immer die Dicke der Decke auf OKFfB.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 1, RangeBoundaryType.Inclusive,
            MessageTemplate = "Decken Stärke muss zwischen {3} und {5} m liegen.")]
        [Category(CategoryAbmessungen)]
        [DisplayName("Decken Stärke (m)")]
        [ReadOnly(true)]
        [Browsable(false)]
        public double DeckenStaerke
        {
            get { return _DeckenStaerke; }
            set
            {
                if (value != _DeckenStaerke)
                {
                    _DeckenStaerke = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnPropertyChanged(nameof(DeckenStaerke));
                }
            }
        }

        /// <summary>
        ///     Liefert die 4 Eckpunkte des Etagenrahmens in UCS Koordinaten
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public Point3d[] Eckpunkte
        {
            get { return _Eckpunkte.Value; }
        }

        [RangeValidator(-10, RangeBoundaryType.Inclusive, 500, RangeBoundaryType.Inclusive,
            MessageTemplate = "Etagenummer muss zwischen {3} und {5} liegen.")]
        [Category(CategoryAllgemein)]
        [DisplayName("Etage Nr")]
        [RefreshProperties(RefreshProperties.All)]
        public int FloorNr
        {
            get { return _FloorNr; }
            set
            {
                _FloorNr = value;
                if (Drawing == null)
                    return;

                if (FloorNr == 0)
                {
                    Bezeichnung = "EG";
                    Beschreibung = "Erdgeschoss";
                }
                else if (FloorNr > 0)
                {
                    Bezeichnung = $"{FloorNr}. OG";
                    Beschreibung = $"{FloorNr}. Obergeschoss";
                }
                else
                {
                    Bezeichnung = $"{Math.Abs(FloorNr)}. UG";
                    Beschreibung = $"{Math.Abs(FloorNr)}. Untergeschoss";
                }

                OnBerechnungsrelevanteDatenChanged();
                OnPropertyChanged(nameof(FloorNr));
            }
        }

        /// <summary>
        ///     Eigenschaft zur Festlegung der Geschosshöhe des Etagenrahmens.
        ///     Betroffen ist hierbei immer der Abstand OKFfB zu OKFfB.
        /// </summary>
        [RangeValidator(0, RangeBoundaryType.Inclusive, 50, RangeBoundaryType.Inclusive,
            MessageTemplate = "Höhe muss zwischen {3} und {5} m liegen.")]
        [Category(CategoryAbmessungen)]
        [DisplayName("Geschosshöhe (m)")]
        [Description("Geschosshöhe in Metern")]
        [ReadOnly(true)]
        [Browsable(false)]
        public double Hoehe
        {
            get { return _Hoehe; }
            set
            {
                if (value != _Hoehe)
                {
                    _Hoehe = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnPropertyChanged(nameof(Hoehe));
                }
            }
        }

        public override string LocalizedEntityTypeName
        {
            get { return Beschreibung ?? Bezeichnung ?? $"{base.LocalizedEntityTypeName} ({FloorNr})"; }
        }


        /// <summary>
        ///     Ermittelt den Referenzpunkt für diese Etage. Der zurückgelieferte Punkt liegt
        ///     in UCS-Koordinaten. Existiert kein Referenzpunkt, so wird die erste Ecke des
        ///     Etagenrahmens zurückgeliefert.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public Point3d ReferencePoint
        {
            get
            {
                _ReferencePoint = GetReferencePoint();

                return _ReferencePoint.Value;
            }
        }

        public EtagenEntity()
        {
            _Eckpunkte = new Lazy<Point3d[]>(GetEtagenRahmenEckPunkte);
            _FloorNr = 0;
            _Hoehe = DefaultHoehe;
            _DeckenStaerke = DefaultDeckenStaerke;

        }


        public override ICadSymbol CreateSymbol()
        {
            return new EtagenSymbol();
        }

        /// <summary>
        ///     Ermittelt eine BoundingBox, welche den Etagenrahmen komplett umschließt.
        /// </summary>
        public override BoundingBox GetBoundingBox()
        {
            var eckpunkte = GetEtagenRahmenEckPunkte();

            return new BoundingBox(eckpunkte[0], eckpunkte[2]);
        }

        /// <summary>
        ///     Ermittelt die 4 Eckpunkte des Etagenrahmens. Der Startpunkt liegt hierbei unten
        ///     links. Die Punkte sind im CCW-Uhrzeigersinn angegeben.
        /// </summary>
        public Point3d[] GetEtagenRahmenEckPunkte()
        {
            var b = GetCadObject() as CadBlockReference;

            var pl = new CadPolyLine(b.ReferencedBlock.GraphicObjects.OfType<CadPolyLine>().First().GetPoints());

            pl.TransformBy((b).Matrix);

            return pl.GetPoints();
        }

        /// <summary>
        ///     Ermittelt alle in der Etage befindlichen ReferencePoints. Normalerweise gibt es hierbei
        ///     keinen oder maximal einen Referenzpunkt - Es können aber durchaus mehrere existieren.
        /// </summary>
        public IEnumerable<ReferencePointEntity> GetReferencePoints()
        {
            return GetChildEntities<ReferencePointEntity>();
        }

        /// <summary>
        ///     Ermittelt den Referenzpunkt für diese Etage. Der zurückgelieferte Punkt liegt
        ///     in UCS-Koordinaten. Existiert kein Referenzpunkt, so wird die erste Ecke des
        ///     Etagenrahmens zurückgeliefert.
        /// </summary>
        public Point3d GetReferencePoint()
        {
            var points = GetReferencePoints();
            if (points.Count() == 1)
            {
                var p = points.First().GetCadObject().CenterPoint;
                return new Point3d(Math.Round(p.X, 3), Math.Round(p.Y, 3), (Math.Round(p.Z, 3)));
            }

            return GetEtagenRahmenEckPunkte()[0];
        }

        /// <summary>
        ///     Ermittelt, ob der übergebene Punkt (im Weltkoordinatensystem) innerhalb des Etagenrahmens liegt.
        /// </summary>
        public bool IsPointInside(Point3d point)
        {
            var b = GetCadObject() as CadBlockReference;

            var rahmen = b.ReferencedBlock.GraphicObjects
                .OfType<CadPolyLine>().First();

            // Wir müssen den Punkt invers transformieren - das eigentliche Polygon liegt im Blockkoordinatensystem
            point = point.TransformBy((b).Matrix.Inverse());

            return rahmen.IsPointInside(point, Tolerance.Global);
        }

        public void OnInitializedReferenzEtage()
        {
            OnBerechnungsrelevanteDatenChanged();
        }
    }
}

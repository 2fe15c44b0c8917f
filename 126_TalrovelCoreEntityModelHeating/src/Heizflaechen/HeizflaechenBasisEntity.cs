/*
 * Models a heating surface placed in a CAD drawing as a pipe-network entity, with read-only
 * technical and room data and a flag for whether it is linked to a surface in the heating-surface
 * design. SetDhciDaten fills the backing fields in one go without raising any change notification.
 * Every other setter that changes a value calls OnZuordnungsRelevanteDatenChanged, and most of
 * them also raise the calculation notification. Once the entity belongs to a drawing, that clears
 * Zugeordnet, which runs ResetZuordnung and erases the green marker. Setting Zugeordnet to true
 * goes through SetZuordnung and AddCheckedMarker, which places a green text label above the
 * symbol's transformed bounding box.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Enities.MarkerEntities;
using Talrovel.Core.EntityModel.Heating.Converters;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.EntityModel.Options;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Interface.DHCI;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Heating.Heizflaechen
{
    [CadEntityRegistration("HeizflaechenBasisEntity", "HeizflächenBasisEntity")]
    public class HeizflaechenBasisEntity : RohrnetzEntity
    {
        private const string STR_TechnischeDaten = "Technische Daten";
        private const string STR_Heizflaeche = "Heizfläche";

        /// <summary>
        /// Starts as a default instance, so SymbolId, equality and the marker text have a number to
        /// work with before any data is loaded.
        /// </summary>
        private HeizflaechenNummer _HeizflaechenNummer = new HeizflaechenNummer();

        private HeizflaechenTyp _HeizflaechenTyp;
        private string _HeizlastDokumentname;
        private bool _Zugeordnet;
        private double _Druckverlust;
        private double _Leistung;
        private double _Massenstrom;
        private double _ReduzierteLeistung;
        private double _Spreizung;
        private double _Vorlauftemperatur;
        private double _Wasserinhalt;
        private double _Zeta;
        private int _AnschlussDN;
		private string _Beschreibung;
        private string _GraphischerTyp;
        private string _RaumBezeichnung;
        /// <summary>
        /// Only SetDhciDaten writes this field; the public Verteiler property has no setter.
        /// </summary>
        private string _Verteiler;

        /// <summary>
        /// AnschlussDN
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("AnschlussDN", "{0}")]
        [DisplayName("Anschluss DN")]
        [Description("Die DN des Anschlusses")]
        public int AnschlussDN
        {
            get => _AnschlussDN;
            set
            {
                // This pattern repeats in the setters below: an unchanged value returns without
                // notifying. Any real change first marks calculation data as changed and then
                // drops the design link, if the entity is in a drawing.
                if (value != _AnschlussDN)
                {
                    _AnschlussDN = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
		}

		/// <summary>
		/// Beschreibung
		/// </summary>
		[ReadOnly(true)]
		[Category("Heizfläche")]
		[TechnicalDataSerialization("Beschreibung", "{0}")]
		[DisplayName("Beschreibung")]
		[Description("Beschreibung")]
		public string Beschreibung
		{
			get => _Beschreibung;
			set
			{
				if (value != _Beschreibung)
				{
					_Beschreibung = value;
					OnBerechnungsrelevanteDatenChanged();
					OnZuordnungsRelevanteDatenChanged();
				}
			}
		}

        /// <summary>
        /// Druckverlust
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("DPG", "{0:0.00}")]
        [DisplayName("Druckverlust (Pa)")]
        [Description("Druckverlust in (Pa)")]
        public double Druckverlust
        {
            get => _Druckverlust;
            set
            {
                if (value != _Druckverlust)
                {
                    _Druckverlust = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// GraphischerTyp
        /// </summary>
        [Category("Technische Daten")]
        [Browsable(false)]
        [ReadOnly(true)]
        public string GraphischerTyp
        {
            get => _GraphischerTyp;
            set
            {
                if (value != _GraphischerTyp)
                {
                    _GraphischerTyp = value;
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// HeizflaechenNummer
        /// </summary>
        [ReadOnly(true)]
        [Category("Heizfläche")]
        [TechnicalDataSerialization("Raum", "{0}")]
        [DisplayName("Heizflaechennummer")]
        [Description("Heizflaechennummer")]
        [TypeConverter(typeof(HeizflaechenNummerConverter))]
        public HeizflaechenNummer HeizflaechenNummer
        {
            get => _HeizflaechenNummer;
            set
            {
                // Compares by reference, not by value, so assigning an equal but separate instance
                // still raises both notifications and can clear the link.
                if (ReferenceEquals(_HeizflaechenNummer, value))
                    return;

                _HeizflaechenNummer = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        /// <summary>
        /// HeizlastDokumentname
        /// </summary>
        [ReadOnly(true)]
        [Category("Heizfläche")]
        [TechnicalDataSerialization("Dokument", "{0}")]
        [DisplayName("Quell-Dokumentname")]
        [Description("Name des Quell-Dokuments")]
        public string HeizlastDokumentname
        {
            get => _HeizlastDokumentname;
            set
            {
                if (_HeizlastDokumentname == value)
                    return;

                _HeizlastDokumentname = value;
                OnBerechnungsrelevanteDatenChanged();
                OnZuordnungsRelevanteDatenChanged();
            }
        }

        /// <summary>
        /// HeizflaechenTyp
        /// </summary>
        [Category("Heizfläche")]
        [DisplayName("Heizflächentyp")]
        [Description("Heizflächentyp")]
        [ReadOnly(true)]
        [XmlIgnore]
        public HeizflaechenTyp HeizflaechenTyp
        {
            get => _HeizflaechenTyp;
            set
            {
                if (value != _HeizflaechenTyp)
                {
                    _HeizflaechenTyp = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// XML stores the type as its integer. Reading it goes through the HeizflaechenTyp setter,
        /// so loading raises the same notifications as an edit would. If Drawing is null at that
        /// point, the link flag is left alone.
        /// </summary>
        [XmlElement("HeizflaechenTyp")]
        [TechnicalDataSerialization("Typ", "{0}")]
        [Browsable(false)]
        public int HeizflaechenTypForSerialization
        {
            get => (int) HeizflaechenTyp;
            // The cast does not check the integer against the defined enum members, so an unknown
            // number is kept as it is.
            set => HeizflaechenTyp = (HeizflaechenTyp) value;
        }

        /// <summary>
        /// Leistung
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("Leistung", "{0:0.00}")]
        [DisplayName("Leistung (W)")]
        [Description("Leistung in (W)")]
        public double Leistung
        {
            get => _Leistung;
            set
            {
                if (value != _Leistung)
                {
                    _Leistung = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// Massenstrom
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("Massenstrom", "{0:0.00}")]
        [DisplayName("Massenstrom (kg/h)")]
        [Description("Massenstrom in (kg/h)")]
        public double Massenstrom
        {
            get => _Massenstrom;
            set
            {
                if (value != _Massenstrom)
                {
                    _Massenstrom = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// RaumBezeichnung
        /// </summary>
        [ReadOnly(true)]
        [Category("Heizfläche")]
        [DisplayName("Raumbezeichnung")]
        [Description("Raumbezeichnung")]
        public string RaumBezeichnung
        {
            get => _RaumBezeichnung;
            set
            {
                // Unlike most setters here, a room-name change only affects the link and does not
                // mark calculation data as changed.
                if (value != _RaumBezeichnung)
                {
                    _RaumBezeichnung = value;
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// ReduzierteLeistung
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("ReduzierteLeistung", "{0:0.00}")]
        [DisplayName("Reduzierte Leistung (W)")]
        [Description("Reduzierte Leistung in (W) aufgrund eingeschränkter Beheizung")]
        public double ReduzierteLeistung
        {
            get => _ReduzierteLeistung;
            set
            {
                if (value != _ReduzierteLeistung)
                {
                    _ReduzierteLeistung = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// Spreizung
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("Spreizung", "{0:0.00}")]
        [DisplayName("Spreizung (K)")]
        [Description("Spreizung in (K)")]
        public double Spreizung
        {
            get => _Spreizung;
            set
            {
                if (value != _Spreizung)
                {
                    _Spreizung = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// Identity key for Equals and GetHashCode. A null number gives an empty string, so two
        /// entities without numbers compare equal.
        /// </summary>
        public override string SymbolId => _HeizflaechenNummer != null ? _HeizflaechenNummer.ToString() : string.Empty;

        /// <summary>
        /// Verteiler
        /// </summary>
        [Category("Technische Daten")]
        [DisplayName("Verteiler")]
        [Description("Verteiler aus der Heizflächenauslegung")]
        [ReadOnly(true)]
       public string Verteiler => !Zugeordnet ? "" : _Verteiler;

        /// <summary>
        /// Vorlauftemperatur
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("Temperatur", "{0:0.00}")]
        [DisplayName("Vorlauftemperatur (°C)")]
        [Description("Vorlauftemperatur in (°C)")]
        public double Vorlauftemperatur
        {
            get => _Vorlauftemperatur;
            set
            {
                if (value != _Vorlauftemperatur)
                {
                    _Vorlauftemperatur = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// Wasserinhalt
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("Wasserinhalt", "{0:0.00}")]
        [DisplayName("Wasserinhalt (l)")]
        [Description("Wasserinhalt in (l)")]
        public double Wasserinhalt
        {
            get => _Wasserinhalt;
            set
            {
                if (value != _Wasserinhalt)
                {
                    _Wasserinhalt = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// Zeta
        /// </summary>
        [ReadOnly(true)]
        [Category("Technische Daten")]
        [TechnicalDataSerialization("Zeta", "{0:0.00}")]
        [DisplayName("Zeta-Wert (-)")]
        [Description("Zeta-Wert in (-)")]
        public double Zeta
        {
            get => _Zeta;
            set
            {
                if (value != _Zeta)
                {
                    _Zeta = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        /// <summary>
        /// Zugeordnet
        /// </summary>
        [ReadOnly(true)]
        [Category("Heizfläche")]
        [TechnicalDataSerialization("Zugeordnet", "{0}")]
        [DisplayName("Zugeordnet")]
        [Description("Gibt an, ob eine eine Zuordnung zu einer Heizfläche in der Heizflächenauslegung besteht.")]
        public bool Zugeordnet
        {
            get => _Zugeordnet;
            set
            {
                // Only a real change does anything, so setting false twice does not erase markers
                // twice.
                if (value != _Zugeordnet)
                {
                    // Turning the link on also switches UseDataForEvaluation on. Turning it off
                    // leaves UseDataForEvaluation unchanged.
                    if (value)
                        UseDataForEvaluation = true;

                    // With no drawing there is no marker to draw or erase, so only the flag is
                    // stored.
                    if (Drawing == null)
                    {
                        _Zugeordnet = value;
                        return;
                    }

                    if (value)
                        SetZuordnung(string.Empty);
                    else
                        ResetZuordnung();
                }
            }
        }

        public HeizflaechenBasisEntity()
        {
            // New heating surfaces start with automatic connection switched on.
            AutomatischAnbinden = true;
        }

        public override bool Equals(object obj)
        {
            // Equality means another heating surface with the same SymbolId. A null argument gives
            // false.
            return obj is HeizflaechenBasisEntity other && other.SymbolId == SymbolId;
        }

        /// <summary>
        /// Compares only the component class, not the number or the technical data. The argument
        /// must not be null.
        /// </summary>
        public virtual bool IsEqualSymbol(HeizflaechenBasisEntity heizflaechenEntityClone)
        {
            return Bauteilklasse == heizflaechenEntityClone.Bauteilklasse;
        }

        /// <summary>
        /// Copies position and rotation from the moved block reference onto the original one, then
        /// pushes the original to the CAD object store. Only those two values are taken over.
        /// </summary>
        public override void MoveEntity(CadBlockReference originalBlockRef, CadBlockReference movedBlockRef,
            IComponentRepository bauteilRepository)
        {
            originalBlockRef.Position = movedBlockRef.Position;
            originalBlockRef.RotationZ = movedBlockRef.RotationZ;

            Drawing.CadObjects.Update(originalBlockRef, true);
        }

        public override void SmartErase(SmartEraseOptions smartEraseOptions, IComponentRepository bauteilRepository)
        {
            // Clears the link first, so the green marker is erased while the drawing is still
            // reachable, before the base erase runs.
            Zugeordnet = false;
            base.SmartErase(smartEraseOptions, bauteilRepository);
        }

        /// <summary>
        /// Expects the entity's CAD object to be a block reference. The box is measured in block
        /// coordinates and then mapped to drawing coordinates through the reference's matrix, so
        /// position, rotation and scale are included.
        /// </summary>
        public override CadPolyLine GetBoundingLine2d()
        {
            var blockRef = GetCadObject() as CadBlockReference;
            var points = blockRef.ReferencedBlock.GraphicObjects.GetBoundingBox().AsPolyLine().GetPoints();
            var matrix = blockRef.Matrix;
            for (var i = 0; i < points.Length; i++)
                points[i] = points[i].TransformBy(matrix);

            return new CadPolyLine(points);
        }

        /// <summary>
        /// Follows the SymbolId used by Equals. Changing HeizflaechenNummer changes the hash, so an
        /// entity held in a hash set or dictionary key will not be found after the change.
        /// </summary>
        public override int GetHashCode()
        {
            return SymbolId.GetHashCode();
        }

        public virtual void ResetZuordnung()
        {
            // Clears the flag and erases the green marker on HZOBJ, so a later link draws a single
            // one.
            _Zugeordnet = false;
            EraseMarkerEntities(RohrnetzLayers.HZOBJ.CadLayerID);
        }

        public virtual void SetDhciDaten(IDHCIObjHeizflaechenBasisDaten item)
        {
            // The floor value is turned into a string for the number. The five item values passed
            // here make up the SymbolId used for equality.
            _HeizflaechenNummer = new HeizflaechenNummer(
                item.HLDocumentId,
                item.Einheit,
                item.Etage.ToString(),
                item.RaumNummer,
                item.HeizflaechenIndex);

            // All values go straight into the fields, so this import raises no notifications and
            // keeps an existing link and its marker in place.
            _HeizlastDokumentname = item.HLDocumentName;
            _RaumBezeichnung = item.RaumBezeichnung;
			_Beschreibung = item.Beschreibung;
			_HeizflaechenTyp = (HeizflaechenTyp) item.HeizflaechenTyp;
            _Verteiler = item.Verteiler;
            _AnschlussDN = item.AnschlussDN;
            _Zeta = item.Zeta;
            _Druckverlust = item.Druckverlust;
            _Leistung = item.Leistung;
            _ReduzierteLeistung = item.ReduzierteLeistung;
            _Massenstrom = item.Massenstrom;
            _Vorlauftemperatur = item.Vorlauftemperatur;
            _Spreizung = item.Spreizung;
            _Wasserinhalt = item.Wasserinhalt;
            _GraphischerTyp = item.GraphischerTyp;
        }

        /// <summary>
        /// The base heating surface never updates its position automatically; derived types can
        /// override this.
        /// </summary>
        public virtual bool UseAutoUpdatePosition()
        {
            return false;
        }

        private void AddCheckedMarker(string drawingType)
        {
            // In model space the label is room name plus number. For any other drawing type it is
            // the number alone, and a radiator then appends its description.
            var text = $"{RaumBezeichnung} {HeizflaechenNummer?.ToString()}";
            if (drawingType != DrawingType.ModelSpace.ToString())
                text = HeizflaechenNummer.ToString();

            if (this is HeizkoerperEntity) text = $"{text} {Beschreibung}";

            // Needs at least one bounding point: with none, maxY stays null and the count is zero.
            double? maxY = null;
            var centroid = Point3d.Origin;
            var points = GetBoundingLine2d().GetPoints();

            // The centroid is the average of the polyline points and maxY is their top edge. For
            // corners (0,0), (2,0), (2,1) and (0,1), the centroid is (1, 0.5) and maxY is 1.
            foreach (var point in points)
            {
                maxY = maxY.HasValue ? Math.Max(point.Y, maxY.Value) : point.Y;
                centroid += point.GetAsVector();
            }

            centroid /= points.Count();

            // The text is only built at the origin with height 0.08 so its bounding box can be
            // measured before the marker is placed.
            var cadText = new CadText(text, Point3d.Origin, 0.08);

            var checkedMarkerEntity = new TextMarkerEntity();
            // Centers the label over the centroid and raises it half a text height above the top
            // edge. With a text width of 0.6 and a height of 0.08 in the example, the marker sits
            // at x = 1 - 0.3 = 0.7 and y = 1 + 0.04 = 1.04.
            checkedMarkerEntity.MarkerPosition = new Point3d(
                centroid.X - cadText.GetBoundingBox().Width / 2,
                maxY.Value + cadText.GetBoundingBox().Height / 2,
                centroid.Z);

            checkedMarkerEntity.Text = text;
            checkedMarkerEntity.TextColor = CadColors.Green;
            // The marker is put on the HZOBJ layer, which is the layer ResetZuordnung erases, so
            // unlinking removes this label.
            checkedMarkerEntity.Layer = Drawing.Layers[RohrnetzLayers.HZOBJ.CadLayerID];

            AddMarkerEntity(checkedMarkerEntity);
            checkedMarkerEntity.UpdateDrawing(true, false);
        }

        protected void OnZuordnungsRelevanteDatenChanged()
        {
            // Entities outside a drawing keep their link when data changes. This is what lets
            // SetDhciDaten and loading set values before the entity is placed.
            if (Drawing == null) return;
            // Goes through the Zugeordnet setter, so the marker is erased only if the flag was
            // true.
            Zugeordnet = false;
        }

        /// <summary>
        /// Does not check the current flag, so each direct call adds another marker. The Zugeordnet
        /// setter calls it only when the flag actually changes.
        /// </summary>
        public void SetZuordnung(string drawingType)
        {
            // The marker is drawn before the flag is set. If drawing it throws, the entity stays
            // unlinked.
            AddCheckedMarker(drawingType);
            _Zugeordnet = true;
        }
    }
}

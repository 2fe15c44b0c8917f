/*
 * A radiator entity in the CAD model that holds its BDH product data, dimensions, valve data,
 * connection type and valve side. Each property setter does nothing when the value is unchanged. A
 * change raises a calculation-relevant notification, an assignment-relevant notification, or both.
 * SetDhciDaten and ResetZuordnung write the fields directly and raise no notifications. When the
 * entity is added, OnEntityAdded reads the valve side from the symbol geometry, picks the default
 * connection type for the component class and redraws. CreateCRCSymbol turns the geometry-relevant
 * data into a checksum, and IsEqualSymbol compares that checksum with the one stored in CRCSymbol.
 */
using Talrovel.Common;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Interface.DHCI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Teigha.Geometry;
 
 namespace Talrovel.Core.EntityModel.Heating.Heizflaechen
{
    [Serializable]
    [CadEntityRegistration("Heizkoerper", "Heizkörper")]
    public class HeizkoerperEntity : HeizflaechenBasisEntity
    {
        /// <summary>
        /// These constants are category names that group the properties in the property grid.
        /// </summary>
        private const string STR_Heizflaeche = "Heizfläche";
        private const string STR_TechnischeDaten = "Technische Daten";
        private const string STR_BDH = "BDH";

        private string _BDHArtikelnummer;
        private string _BDHProdukt;
        private string _BDHHersteller;
        private int _Gliederanzahl;
        private int _Laenge;
        private int _Tiefe;
        private int _Hoehe;
        private string _IDAussenfenster;
        /// <summary>
        /// UseAutoUpdatePosition returns this flag, which lets the base class decide whether to
        /// reposition the radiator.
        /// </summary>
        private bool _AutoPosition;

        /// <summary>
        /// This is a percentage, as the DisplayName of Massenstromanteil states.
        /// </summary>
        private double _Massenstromanteil;

        /// <summary>
        /// IsEqualSymbol compares this stored checksum with another entity's freshly computed
        /// CreateCRCSymbol. Nothing in this class recomputes it when the dimensions change.
        /// </summary>
        private decimal _CRCSymbol;
        private string _ventilHersteller;
        private string _ventilRevisionsDatum;
        private string _ventilTgaNummer;

        /// <summary>
        /// New entities start with the valve on the left and the Reitend connection type until
        /// OnEntityAdded adjusts them.
        /// </summary>
        private VentilPosition _VentilPosition = VentilPosition.Links;
        private AnschlussArt _AnschlussArt = AnschlussArt.Reitend;

        public HeizkoerperEntity() : base()
        {
        }

        [ReadOnly(true)]
        [Category(STR_Heizflaeche)]
        [DisplayName("Automatisch positionieren")]
        [Description("Bei mit einem Außenfenster verknüpften Heizkörper, wird der Heizkörper automatisch positioniert")]
        public bool AutoPosition
        {
            get { return _AutoPosition; }
            set
            {
                // A change here raises only the assignment notification, because positioning does
                // not affect the calculation.
                if (value != _AutoPosition)
                {
                    _AutoPosition = value;
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_Heizflaeche)]
        [DisplayName("Anschlussart")]
        [Description("Anschlussart")]
        [ReadOnly(true)]
        public AnschlussArt AnschlussArt
        {
            get { return _AnschlussArt; }
            set
            {
                // A value the current Bauteilklasse does not allow is silently ignored, and so is
                // an unchanged value. For example, a Konvektor allows only Reitend and Einseitig,
                // so setting Wechselseitig leaves the field unchanged. No notification is raised
                // either way.
                if (value != _AnschlussArt && GetPossibleAnschlussArten().Where(anschlussart => value == anschlussart).Any())
                {
                    _AnschlussArt = value;
                }
            }
        }

        [Category(STR_Heizflaeche)]
        [DisplayName("Ventilposition")]
        [Description("Ventilposition")]
        [ReadOnly(true)]
        public VentilPosition VentilPosition
        {
            get { return _VentilPosition; }
            set
            {
                // Both enum members are always allowed, so this check rejects only undefined
                // values such as (VentilPosition)0.
                if (value != _VentilPosition && GetPossibleVentilPositionen().Where(ventilposition => value == ventilposition).Any())
                {
                    _VentilPosition = value;
                }
            }
        }

        [ReadOnly(true)]
        [Category(STR_TechnischeDaten)]
        [TechnicalDataSerialization("MassenstromAnteil", "{0}")]
        [DisplayName("Massenstromanteil (%)")]
        [Description("Massenstromanteil in (%) aus der Heizflächenauslegung")]
        public double Massenstromanteil
        {
            get { return _Massenstromanteil; }
            set
            {
                // Like the BDH and dimension setters, a change raises both the calculation and the
                // assignment notification.
                if (value != _Massenstromanteil)
                {
                    _Massenstromanteil = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_BDH)]
        [DisplayName("Heizkörperhersteller")]
        [Description("Heizkörperhersteller")]
        [ReadOnly(true)]
        public string BDHHersteller
        {
            get { return _BDHHersteller; }
            set
            {
                if (value != _BDHHersteller)
                {
                    _BDHHersteller = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_BDH)]
        [DisplayName("Heizkörperprodukt")]
        [Description("Heizkörperprodukt")]
        [ReadOnly(true)]
        public string BDHProdukt
        {
            get { return _BDHProdukt; }
            set
            {
                if (value != _BDHProdukt)
                {
                    _BDHProdukt = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_BDH)]
        [DisplayName("Artikelnummer")]
        [Description("Artikelnummer")]
        [ReadOnly(true)]
        public string BDHArtikelnummer
        {
            get { return _BDHArtikelnummer; }
            set
            {
                if (value != _BDHArtikelnummer)
                {
                    _BDHArtikelnummer = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_TechnischeDaten)]
        [Browsable(false)]
        public string IDAussenfenster
        {
            get { return _IDAussenfenster; }
            set
            {
                // This links the radiator to an outside window. A change affects only the
                // assignment, not the calculation.
                if (value != _IDAussenfenster)
                {
                    _IDAussenfenster = value;
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [ReadOnly(true)]
        [Category(STR_TechnischeDaten)]
        [DisplayName("Heizkörperhöhe (mm)")]
        [Description("Heizkörperhöhe in (mm)")]
        public int Hoehe
        {
            get { return _Hoehe; }
            set
            {
                if (value != _Hoehe)
                {
                    _Hoehe = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [ReadOnly(true)]
        [Category(STR_TechnischeDaten)]
        [DisplayName("Heizkörpertiefe (mm)")]
        [Description("Heizkörpertiefe in (mm)")]
        public int Tiefe
        {
            get { return _Tiefe; }
            set
            {
                if (value != _Tiefe)
                {
                    _Tiefe = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_TechnischeDaten)]
        [DisplayName("Heizkörperlänge (mm)")]
        [Description("Heizkörperlänge in (mm)")]
        [ReadOnly(true)]
        public int Laenge
        {
            get { return _Laenge; }
            set
            {
                if (value != _Laenge)
                {
                    _Laenge = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_TechnischeDaten)]
        [DisplayName("Gliederanzahl")]
        [Description("Anzahl der Glieder bei Gliederheizkörper")]
        [Browsable(false)]
        [ReadOnly(true)]
        public int Gliederanzahl
        {
            get { return _Gliederanzahl; }
            set
            {
                if (value != _Gliederanzahl)
                {
                    _Gliederanzahl = value;
                    OnBerechnungsrelevanteDatenChanged();
                    OnZuordnungsRelevanteDatenChanged();
                }
            }
        }

        [Category(STR_TechnischeDaten)]
        [Browsable(false)]
        public string VentilHersteller
        {
            get { return _ventilHersteller; }
            set
            {
                // The three valve properties raise only the calculation notification, because they
                // do not take part in the assignment.
                if (value != _ventilHersteller)
                {
                    _ventilHersteller = value;
                    OnBerechnungsrelevanteDatenChanged();
                }
            }
        }

        [Category(STR_TechnischeDaten)]
        [Browsable(false)]
        public string VentilRevisionsDatum
        {
            get { return _ventilRevisionsDatum; }
            set
            {
                if (value != _ventilRevisionsDatum)
                {
                    _ventilRevisionsDatum = value;
                    OnBerechnungsrelevanteDatenChanged();
                }
            }
        }

        [Category(STR_TechnischeDaten)]
        [Browsable(false)]
        public string VentilTgaNummer
        {
            get { return _ventilTgaNummer; }
            set
            {
                if (value != _ventilTgaNummer)
                {
                    _ventilTgaNummer = value;
                    OnBerechnungsrelevanteDatenChanged();
                }
            }
        }

        [Browsable(false)]
        [ReadOnly(true)]
        public decimal CRCSymbol
        {
            get { return _CRCSymbol; }

            set
            {
                // Unlike the other setters, this one has no equality check and raises no
                // notification.
                _CRCSymbol = value;
            }
        }

        /// <summary>
        /// These are the Bauteilklasse values matched in GetPossibleAnschlussArten.
        /// PLATTENHEIZKOERPER and RADIATOR have no case there, so they get every connection type.
        /// </summary>
        public const string VENTILHEIZKOERPER = "Ventilheizkoerper";

        public const string T6HEIZKOERPER = "T6Heizkoerper";

        public const string PLATTENHEIZKOERPER = "Plattenheizkoerper";

        public const string RADIATOR = "Radiator";

        public const string KONVEKTOR = "Konvektor";

        public const string BADHEIZKOERPER = "Badheizkoerper";

        public const string KOMPAKTHEIZKORPER = "Kompaktheizkoerper";

        public override void SetDhciDaten(IDHCIObjHeizflaechenBasisDaten item)
        {
            base.SetDhciDaten(item);
            // The item must be an IDHCIObjHeizkoerper, because the cast result is used without a
            // null check. AnschlussArt, VentilPosition, AutoPosition and CRCSymbol are not loaded
            // here.
            IDHCIObjHeizkoerper heizkoerper = item as IDHCIObjHeizkoerper;
            _Massenstromanteil = heizkoerper.Massenstromanteil;
            _BDHHersteller = heizkoerper.BDHHersteller;
            _BDHProdukt = heizkoerper.BDHProdukt;
            _BDHArtikelnummer = heizkoerper.BDHArtikelnummer;
            _IDAussenfenster = heizkoerper.IDAussenfenster;
            _Tiefe = heizkoerper.Tiefe;
            _Hoehe = heizkoerper.Hoehe;
            _Laenge = heizkoerper.Laenge;
            _Gliederanzahl = heizkoerper.Gliederanzahl;
            _ventilHersteller = heizkoerper.VentilManufacturer;
            _ventilRevisionsDatum = heizkoerper.VentilRefDate;
            _ventilTgaNummer = heizkoerper.VentilTgaNummer;
        }

        public override void ResetZuordnung()
        {
            base.ResetZuordnung();
            // Only the BDH product and valve identification strings are cleared to empty. The
            // dimensions, Massenstromanteil and IDAussenfenster keep their values.
            _BDHArtikelnummer = "";
            _BDHHersteller = "";
            _BDHProdukt = "";
            _ventilHersteller = "";
            _ventilRevisionsDatum = "";
            _ventilTgaNummer = "";
        }

        public override bool UseAutoUpdatePosition()
        {
            return AutoPosition;
        }

        private IEnumerable<OutsideConnection> GetOutsideConnections(IEnumerable<CadEntityConnection> connections, bool hasEingebautesVentil)
        {
            List<OutsideConnection> result = new List<OutsideConnection>();

            // A radiator with a built-in valve gets no outside points at all. As a result,
            // GetOutsideConnection then finds no match.
            if (hasEingebautesVentil)
            {
                return result;
            }

            Vector3d xAxis = GetLocalXDirection();
            Vector3d yAxis = GetLocalYDirection();

            CadBlockReference cadObject = GetCadObject() as CadBlockReference;
            Point3d position = cadObject.GetBoundingLine2d().CenterPoint;

            // This matrix maps world points into a frame whose origin is the centre of the block's
            // bounding line and whose axes are the radiator's local X and Y directions.
            Matrix3d matrix = Matrix3d.AlignCoordinateSystem(position, xAxis, yAxis, Vector3d.ZAxis,
                Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);

            // Connections are grouped by their local X coordinate, rounded to 2 decimals.
            // Connections that differ only by floating-point noise therefore form the same
            // vertical column.
            var groupedByAbstandX = connections
                .Select(connection => new { connection = connection, abstandX = Math.Round(connection.VerbindungsPunkt.TransformBy(matrix).X, 2) })
                .GroupBy(tuple => tuple.abstandX, tuple => tuple.connection);

            foreach (IGrouping<double, CadEntityConnection> connectionsByX in groupedByAbstandX)
            {
                IEnumerable<CadEntityConnection> connectionsLayningInTopOfEachOther = connectionsByX
                    .Select(connection => new { connection = connection, yPosition = connection.VerbindungsPunkt.TransformBy(matrix).Y })
                    .OrderBy(tuple => tuple.yPosition)
                    .Select(tuple => tuple.connection);

                // Within one column the connections are taken bottom to top, and each is pushed
                // further out along the local X axis. With three stacked connections the offsets
                // are 0.1, 0.15 and 0.2, so their outside points never coincide. The offset starts
                // again at 0.1 for each column.
                double offset = 0.1;
                foreach (CadEntityConnection connection in connectionsLayningInTopOfEachOther)
                {
                    Point3d pos = connection.VerbindungsPunkt;

                    // The push goes toward +X for a connection that IsOnRightSide reports as
                    // right, and toward −X otherwise.
                    if (IsOnRightSide(connection.VerbindungsPunkt))
                    {
                        pos += xAxis * offset;
                    }
                    else
                    {
                        pos -= xAxis * offset;
                    }

                    result.Add(new OutsideConnection()
                    {
                        Id = connection.Id,
                        VerbindungsPunkt = pos
                    });

                    offset += 0.05;
                }
            }

            return result;
        }

        public VentilPosition GetVentilPositionBySymbol()
        {
            CadBlockReference cadObject = GetCadObject() as CadBlockReference;
            Point3d position = cadObject.GetBoundingLine2d().CenterPoint;
            // The block's bounding-line centre is converted into block-local coordinates, so it
            // can be compared with RelativerVerbindungsPunkt.
            Point3d localPosition = position.TransformBy(GetCadObject().Matrix.Inverse());

            // Single requires exactly one connection on the HZ_VL or HZ_KVL layer, and it throws
            // if there are none or several.
            Point3d connectionPosition = Connections
                .Where(connection => connection.LayerID== RohrnetzLayers.HZ_VL.CadLayerID || connection.LayerID== RohrnetzLayers.HZ_KVL.CadLayerID)
                .Select(connection => connection.RelativerVerbindungsPunkt).Single();

            // A flow connection to the right of the centre means the valve is on the right. An
            // equal X counts as left.
            if (connectionPosition.X > localPosition.X)
            {
                return VentilPosition.Rechts;
            }
            return VentilPosition.Links;
        }

        public IEnumerable<AnschlussArt> GetPossibleAnschlussArten()
        {
            switch (Bauteilklasse)
            {
                case VENTILHEIZKOERPER:
                    // An array of length one holds default(AnschlussArt), which is Einseitig.
                    // Valve radiators therefore allow only Einseitig.
                    return new AnschlussArt[1];
                case T6HEIZKOERPER:
                case BADHEIZKOERPER:
                case KOMPAKTHEIZKORPER:
                    return new AnschlussArt[] { AnschlussArt.Reitend };
                case KONVEKTOR:
                    return new AnschlussArt[] { AnschlussArt.Reitend, AnschlussArt.Einseitig };
                default:
                    // Enum.GetValues returns the members in value order: Einseitig, Wechselseitig,
                    // Reitend.
                    return Enum.GetValues(typeof(AnschlussArt)) as AnschlussArt[];
            };
        }

        public void SetDefaultAnschlussArt()
        {
            // This writes the field directly and skips the setter's checks and its unchanged-value
            // test. The first allowed type becomes the default: Einseitig for valve radiators and
            // the default case, Reitend for the other listed classes.
            _AnschlussArt = GetPossibleAnschlussArten().FirstOrDefault();
        }

        public IEnumerable<VentilPosition> GetPossibleVentilPositionen()
        {
            return new VentilPosition[] { VentilPosition.Links, VentilPosition.Rechts };
        }

        public OutsideConnection GetOutsideConnection(CadEntityConnection anzubindenderAnschluss, bool hasEingebautesVentil)
        {
            // The points are recomputed on every call and matched by connection Id. First throws
            // if no point matches, for example when hasEingebautesVentil is true.
            return GetOutsideConnections(Connections, hasEingebautesVentil)
                        .First(connection => connection.Id == anzubindenderAnschluss.Id);
        }

        public override bool IsEqualSymbol(HeizflaechenBasisEntity heizflaechenEntity)
        {
            if (!base.IsEqualSymbol(heizflaechenEntity))
            {
                return false;
            }

            // The stored checksum of this entity is compared with the other entity's current data.
            // The other argument must be a HeizkoerperEntity.
            HeizkoerperEntity heizkoerperEntity = heizflaechenEntity as HeizkoerperEntity;

            return _CRCSymbol == heizkoerperEntity.CreateCRCSymbol();
        }

        public decimal CreateCRCSymbol()
        {
            // The order of the inputs matters to the checksum. Gliederanzahl, the BDH data and
            // Massenstromanteil are not included, so radiators that differ only in those count as
            // the same symbol.
            CRC crc = new CRC();
            crc.AddString(_Hoehe.ToString());
            crc.AddString(_Laenge.ToString());
            crc.AddString(_Tiefe.ToString());
            // The enum values fit in a byte: 1 or 2 for the valve side, and 0, 1 or 2 for the
            // connection type.
            crc.AddByte((byte)_VentilPosition);
            crc.AddByte((byte)_AnschlussArt);
            crc.AddString(Bauteilklasse);

            return crc.Value;
        }

        public override bool OnEntityAdded()
        {
            // The valve side must be derived from the geometry before drawing. It goes through the
            // setter, so it is accepted only if it is an allowed, changed value.
            // SetDefaultAnschlussArt then overwrites the connection type before the base class is
            // notified.
            VentilPosition = GetVentilPositionBySymbol();
            SetDefaultAnschlussArt();
            UpdateDrawing(true, false);
            return base.OnEntityAdded();
        }
    }
}

/*
 * Defines the building components exchanged with the calculation process. A common base holds ID,
 * etnr, type, kbez, area, abz, thickness and further settings. A wall type adds heights,
 * building-partition and air-transfer settings, and top and bottom limits. A roof-surface type
 * adds room links and status flags. Each layer's Store writes its base's data first and then its
 * own fields, and Load reads them back in exactly that order, so an added field must go into both
 * methods at the same position.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    /// <summary>
    /// Base for both component kinds: the point data is written first, then ten component fields in
    /// a fixed order.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIObjBtlBase : DHCIObj3D, IDHCIObjBtlBase
    {
        private double flaeche;

        internal double dicke;

        internal bool angrRaumManuell;

        internal double Temperature;


        //Die 4 Punkte (Z = 0)
        //Punkt_1...Punkt_4

        //nicht interface.public
        //eigentlich private
        internal string id = "";

        /// <summary>
        /// EtNr only reads this value, so it keeps -10 unless Load or code in this assembly sets
        /// it.
        /// </summary>
        internal int etnr = -10;

        internal string btltype = "";

        internal string kbez = "";

        internal string abz = "";

        //AG
        internal int ag_beheizung = -1;

        //--Funktionen--

        //interface methoden

        [System.ComponentModel.Browsable(false)]
        public string ID
        {
            get => id;

            set => id = value;
        }

        public int EtNr => etnr;

        public string BtlType
        {
            get => btltype;

            set => btltype = value;
        }

        public string KBez
        {
            get => kbez;

            set => kbez = value;
        }


        // Fläche
        public double Flaeche
        {
            get => flaeche;

            set => flaeche = value;
        }

        //Abzug?
        public string Abz
        {
            get => abz;

            set => abz = value;
        }

        public double Dicke
        {
            get => dicke;

            set => dicke = value;
        }


        //--erweiterbar--

        public override void Store(BinaryWriter bw)
        {
            //Datentypspezifisches schreiben
            base.Store(bw);

            //Zusätzliches Schreiben der Bauteileigenschaften
            bw.Write(id);
            // This order defines the byte layout, and Load reads the same sequence: id, etnr,
            // btltype, kbez, flaeche, abz, dicke, angrRaumManuell, ag_beheizung, Temperature.
            bw.Write(etnr);
            bw.Write(btltype);
            bw.Write(kbez);
            bw.Write(flaeche);
            bw.Write(abz);
            bw.Write(dicke);
            // angrRaumManuell, ag_beheizung and Temperature have no public property, yet they
            // travel with every Store and Load.
            bw.Write(angrRaumManuell);
            bw.Write(ag_beheizung);
            bw.Write(Temperature);
        }

        //Load
        public override void Load(BinaryReader br)
        {
            base.Load(br);

            id = br.ReadString();
            etnr = br.ReadInt32();
            btltype = br.ReadString();
            kbez = br.ReadString();
            flaeche = br.ReadDouble();
            abz = br.ReadString();
            dicke = br.ReadDouble();
            angrRaumManuell = br.ReadBoolean();
            ag_beheizung = br.ReadInt32();
            Temperature = br.ReadDouble();
        }
    }

    //------------

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIObjBtl : DHCIObjBtlBase, IDHCIObjBtl
    {
        private double brbreite;

        private double lhoehe;

        private double bruesthoehe;

        //Geschosshöhe
        private bool geschosshoehe;

        //Neue Eigenschaften
        private bool _IsGebaeudetrennwand;

        private bool _hasÜberströmung;


        //wenn der Wert _überströmungManuell true ist, dann muss die überströmung neu berechnet werden.
        //beispielsweise wenn ein neues Bauteil platziert wird, oder ein Flächenwert geändert wurde.
        private bool _überströmungManuell;

        /// <summary>
        /// Null means no volume flow value. Store writes it as 0, and Load restores null unless
        /// _überströmungManuell is set.
        /// </summary>
        private double? _überströmungVolumenstrom;

        /// <summary>
        /// NotDefined until it is set or loaded; it is stored as its int value.
        /// </summary>
        private WallLimitTypeTop limitedByTop = WallLimitTypeTop.NotDefined;

        private WallLimitTypeBottom limitedByBottom = WallLimitTypeBottom.NotDefined;

        /// <summary>
        /// Starts empty rather than null, because BinaryWriter rejects a null string in Store.
        /// </summary>
        private string limitingBtlsTop = "";

        private string limitingBtlsBottom = "";

        public double BrBreite
        {
            get => brbreite;

            set => brbreite = value;
        }

        public double LHoehe
        {
            get => lhoehe;

            set => lhoehe = value;
        }

        public bool Geschosshoehe => geschosshoehe;


        public double BruestHoehe
        {
            get => bruesthoehe;

            set => bruesthoehe = value;
        }

        //---neue eigenschaften
        public bool IsGebaeudetrennwand
        {
            get => _IsGebaeudetrennwand;

            set => _IsGebaeudetrennwand = value;
        }

        public bool HasÜberströmung
        {
            get => _hasÜberströmung;

            set => _hasÜberströmung = value;
        }

        public double? ÜberströmungVolumenstrom
        {
            get => _überströmungVolumenstrom;

            set => _überströmungVolumenstrom = value;
        }

        public bool ÜberströmungManuell
        {
            get => _überströmungManuell;

            set => _überströmungManuell = value;
        }


        //-----------------------------

        public WallLimitTypeTop LimitedByTop
        {
            get => limitedByTop;

            set => limitedByTop = value;
        }

        public WallLimitTypeBottom LimitedByBottom
        {
            get => limitedByBottom;

            set => limitedByBottom = value;
        }

        public string LimitingBtlsTop
        {
            get => limitingBtlsTop;

            set => limitingBtlsTop = value;
        }

        public string LimitingBtlsBottom
        {
            get => limitingBtlsBottom;

            set => limitingBtlsBottom = value;
        }

        //--------

        public override void Store(BinaryWriter bw)
        {
            base.Store(bw); //Schreibt zuerst die Eigenschaft des base-Typs

            //Zusätzliches Schreiben der Bauteileigenschaften
            bw.Write(brbreite);
            bw.Write(lhoehe);
            // Writes a fixed false into the slot that Load reads as geschosshoehe. The slot must
            // stay so that the following fields line up.
            bw.Write(false);

            bw.Write(_IsGebaeudetrennwand);
            bw.Write(_hasÜberströmung);

            bw.Write(_überströmungManuell);

            // A null value is written as 0.0, so the slot always holds eight bytes. Load turns it
            // back into null when _überströmungManuell is false.
            bw.Write(_überströmungVolumenstrom.GetValueOrDefault());


            bw.Write((int)limitedByTop);
            bw.Write((int)limitedByBottom);
            bw.Write(limitingBtlsTop);
            bw.Write(limitingBtlsBottom);

             //WARNING: bruesthoehe must be always the last parameter !
            bw.Write(bruesthoehe);
        }

        public override void Load(BinaryReader br)
        {
            //Zuerst: Die Lesereihenfolge muss derSchreibreihenfolge entsprechen
            //Die Eigenschaften vom übergeordneten Typ werden zuerst gelesen
            base.Load(br);

            //Eigentliches Lesen
            brbreite = br.ReadDouble();
            lhoehe = br.ReadDouble();
            geschosshoehe = br.ReadBoolean();
            _IsGebaeudetrennwand = br.ReadBoolean();
            _hasÜberströmung = br.ReadBoolean();

            _überströmungManuell = br.ReadBoolean();

            // The double is always present in the stream. When the flag is false, the value is
            // read and discarded so the following reads stay aligned. Example: flag false with a
            // stored 12.5 gives null.
            if (_überströmungManuell)
                _überströmungVolumenstrom = br.ReadDouble();
            else
            {
                br.ReadDouble();
                _überströmungVolumenstrom = null;
            }


            // Converts the stored int through Enum.Parse on its decimal text. A number with no
            // named member still parses and is kept as that number.
            limitedByTop = (WallLimitTypeTop)System.Enum.Parse(typeof(WallLimitTypeTop), br.ReadInt32().ToString());
            limitedByBottom = (WallLimitTypeBottom)System.Enum.Parse(typeof(WallLimitTypeBottom), br.ReadInt32().ToString());

            limitingBtlsTop = br.ReadString();
            limitingBtlsBottom = br.ReadString();

            //WARNING: bruesthoehe must be always the last parameter !
            bruesthoehe = br.ReadDouble();
        }

        //-------------------------------

        public DHCIObjBtl()
        { }

        /// <summary>
        /// Builds a wall from four corner points that all share the height Z. For example, corners
        /// (0,0), (5,0), (5,3), (0,3) with Z 2.5 give four points with Z 2.5. Type and Abz become
        /// empty strings when null or empty, because Store writes them directly. Flaeche, Dicke and
        /// BrBreite stay 0, and etnr stays -10.
        /// </summary>
        public DHCIObjBtl(string ID, string Type, string KBez, string Abz, double LHoehe, double Bruesthöhe, bool hasÜberströmung, double? überströmungVolumenstrom, double X1, double Y1, double X2, double Y2, double X3, double Y3, double X4, double Y4, double Z)
        {
            id = ID;
            btltype = string.IsNullOrEmpty(Type) ? "" : Type;
            kbez = KBez;
            abz = string.IsNullOrEmpty(Abz) ? "" : Abz;
            lhoehe = LHoehe;
            bruesthoehe = Bruesthöhe;

            _hasÜberströmung = hasÜberströmung;
            _überströmungVolumenstrom = überströmungVolumenstrom;

            // Exactly four points, in the order X1/Y1 through X4/Y4.
            coords = new Coords3[4];

            coords[0].X = X1;
            coords[0].Y = Y1;
            coords[0].Z = Z;

            coords[1].X = X2;
            coords[1].Y = Y2;
            coords[1].Z = Z;

            coords[2].X = X3;
            coords[2].Y = Y3;
            coords[2].Z = Z;

            coords[3].X = X4;
            coords[3].Y = Y4;
            coords[3].Z = Z;
        }
    }

    //---------------------------------------

    //Klasse Dachflächen
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(false)]
    internal class DHCIObjDFBtl : DHCIObjBtlBase, IDHCIObjDFBtl
    {
        //neu ICD 5.0
        //Neue Status-Member
        internal bool isprimary;

        private double neigung;

        internal bool isNew;

        internal bool changed;

        internal bool delete;

        /// <summary>
        /// Room IDs start empty, so Store can write them even when they were never set.
        /// </summary>
        internal string roomidangr = "";

        internal string roomid = "";

        internal string primaryid = "";

        public string RoomID
        {
            get => roomid;

            set => roomid = value;
        }

        /// <summary>
        /// RoomIDAngr and the New, Changed and Delete flags have no setters here; only Load or code
        /// in this assembly changes them.
        /// </summary>
        public string RoomIDAngr => roomidangr;

        public bool IsPrimary
        {
            get => isprimary;

            set => isprimary = value;
        }

        public string PrimaryID
        {
            get => primaryid;

            set => primaryid = value;
        }

        public double Neigung
        {
            get => neigung;

            set => neigung = value;
        }

        public bool New => isNew;

        public bool Changed => changed;

        public bool Delete => delete;

        //--IDHCIObj--
        public bool IsDachBauteil() => btltype == "DA" || btltype == "GA" || btltype == "DF";

        //------------

        public DHCIObjDFBtl()
        { }

        /// <summary>
        /// Normalizes null or empty Abz and RoomID to empty strings for Store, while Type, KBez and
        /// PrimaryID are taken as given. The object starts with no points, so Count is 0 until
        /// SetCount or Load.
        /// </summary>
        public DHCIObjDFBtl(string ID, string Type, string KBez, string Abz, string RoomID, bool IsPrimary, string PrimaryID)
        {
            id = ID;
            btltype = Type;
            kbez = KBez;

            if (string.IsNullOrEmpty(Abz))
                abz = "";
            else
                abz = Abz;

            if (string.IsNullOrEmpty(RoomID))
                roomid = "";
            else
                roomid = RoomID;

            isprimary = IsPrimary;
            primaryid = PrimaryID;
        }

        /// <summary>
        /// Hides the inherited SetCount with the same effect: c zeroed points replace the old ones.
        /// </summary>
        public void SetCount(int c) => coords = new Coords3[c];

        /// <summary>
        /// The roof fields follow the base data: roomid, roomidangr, isprimary, primaryid, neigung,
        /// then the three status flags. Load reads them in the same order.
        /// </summary>
        public override void Store(BinaryWriter bw)
        {
            //Erstmal die interfaceSpezifischen schreiben
            base.Store(bw);

            //Zusätzliches Schreiben der Bauteileigenschaften
            bw.Write(roomid);
            bw.Write(roomidangr);

            bw.Write(isprimary);
            bw.Write(primaryid);

            bw.Write(neigung);

            bw.Write(isNew);
            bw.Write(changed);
            bw.Write(delete);
        }

        //Load
        public override void Load(BinaryReader br)
        {
            base.Load(br);

            roomid = br.ReadString();
            roomidangr = br.ReadString();

            isprimary = br.ReadBoolean();
            primaryid = br.ReadString();

            neigung = br.ReadDouble();

            isNew = br.ReadBoolean();
            changed = br.ReadBoolean();
            delete = br.ReadBoolean();
        }
    }
}

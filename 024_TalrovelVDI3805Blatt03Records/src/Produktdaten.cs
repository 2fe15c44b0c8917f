using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt03.Records
{
    /// <summary>
    /// Datensatz 700
    /// </summary>
    [VdiRecord(3, "700", "Produktdaten (700)", "110", true, false)]
    public class Produktdaten : Bauteildaten
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Produktdaten"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Produktdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.01 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.01", "Basisidaten (710.01)", "700", true, false)]
    public class Basisdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Basisdaten"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Basisdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.02 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.02", "Belastungstufen (710.02)", "700", true, false)]
    public class Belastungstufen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Belastungstufen"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Belastungstufen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.03 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.03", "Zulassungsdaten (710.03)", "700", true, false)]
    public class Zulassungsdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Zulassungsdaten"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Zulassungsdaten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.04 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.04", "Kompaktkessel (710.04)", "700", true, false)]
    public class Kompaktkessel : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Kompaktkessel"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Kompaktkessel(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.05 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.05", "Brenner (710.05)", "700", true, false)]
    public class Brenner : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Brenner"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Brenner(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.06 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.06", "Gebläse (710.06)", "700", true, false)]
    public class Gebläse : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Gebläse"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Gebläse(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.07 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.07", "Trinkwassererwärmung (710.07)", "700", true, false)]
    public class Trinkwassererwärmung : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Trinkwassererwärmung"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Trinkwassererwärmung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.08 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.08", "Speicher-Trinkwassererwärmer (710.08)", "700", true, false)]
    public class SpeicherTrinkwassererwärmer : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpeicherTrinkwassererwärmer"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public SpeicherTrinkwassererwärmer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.09 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.09", "Durchlauferhitzer (710.09)", "700", true, false)]
    public class Durchlauferhitzer : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Durchlauferhitzer"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Durchlauferhitzer(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.10 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.10", "Einbringmaße (710.10)", "700", true, false)]
    public class Einbringmaße : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Einbringmaße"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Einbringmaße(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.11 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.11", "Brennstoff (710.11)", "710.01", true, false)]
    public class Brennstoff : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Brennstoff"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Brennstoff(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.12 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.12", "Regelung (710.12)", "700", true, false)]
    public class Regelung : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Regelung"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Regelung(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.13 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.13", "Querverweis Komponenten (710.13)", "700", true, false)]
    public class QuerverweisKomponenten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuerverweisKomponenten"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public QuerverweisKomponenten(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }

    /// <summary>
    /// Datensatz 710.14 (indiziert)
    /// </summary>
    [VdiRecord(3, "710.14", "Wohnungsübergabestationen (710.14)", "700", true, false)]
    public class Wohnungsübergabestationen : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Wohnungsübergabestationen"/> class.
        /// </summary>
        /// <param name="vdi3805Library">The VDI3805-library in which this resides</param>
        /// <param name="originalData">VDI Informations of this record</param>
        /// <param name="recordInformation">The full data of the record</param>
        public Wohnungsübergabestationen(Vdi3805Library vdi3805Library, string originalData, VdiRecordInformation recordInformation) : base(vdi3805Library, originalData, recordInformation)
        {
        }
    }
}

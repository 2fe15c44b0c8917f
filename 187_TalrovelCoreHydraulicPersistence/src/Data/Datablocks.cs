/*
 * Defines versioned property schemas for component feature records that the persistence layer
 * stores as DataBlock instances. Each class constructor registers every property name and its CLR
 * type through AddPropertyDefinition. Each property then reads and writes through GetValue and
 * SetValue with that same string key, so the typed C# surface is only a view over a name-keyed
 * store held in the base class. The DataBlockDefinition attribute on each class pairs a block name
 * with two numbers that match the class-name suffix. The three SchachtMerkmale classes share one
 * name and differ in those numbers and in the properties each later one adds.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The two numbers here, 2 and 0, match the _2_0 suffix of the class name. The string is the
    /// block name. If another version of this block is added, it needs a new class with its own
    /// numbers rather than an edit to this one, as the SchachtMerkmale classes further down show.
    /// </summary>
    [DataBlockDefinition(2, 0, "RegulierVentilMerkmale")]
    public class DataBlockRegulierVentilMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// The double? type lets the property hold null as well as a number. The type argument
        /// passed to GetValue must agree with the typeof(double?) registered for this key in the
        /// constructor.
        /// </summary>
        public double? KvSollWert
        {
            // The key is a string literal separate from the property name. Renaming the C#
            // property does not change the stored key, but changing the literal addresses a
            // different entry from the one registered below, so getter, setter and
            // AddPropertyDefinition must all spell it identically.
            get { return GetValue<double?>("KvSollWert"); }
            set { SetValue("KvSollWert", value); }
        }

        public double? KvWert
        {
            get { return GetValue<double?>("KvWert"); }
            set { SetValue("KvWert", value); }
        }

        /// <summary>
        /// This value is declared as string, not as a number like the two Kv properties above. Any
        /// numeric meaning has to be parsed by the code that reads it.
        /// </summary>
        public string Einstellwert
        {
            get { return GetValue<string>("Einstellwert"); }
            set { SetValue("Einstellwert", value); }
        }

        public double? Differenzdruck
        {
            get { return GetValue<double?>("Differenzdruck"); }
            set { SetValue("Differenzdruck", value); }
        }

        /// <summary>
        /// This property and the two Festgelegte properties after it recur in all eleven classes of
        /// this file. Each class uses the same three keys and the string type for them.
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// The constructor is where this block version's schema is set. Every key used by the
        /// properties above is registered here with the same type the accessor uses. A property
        /// added to the class without a matching line here would read and write a key this schema
        /// never defined.
        /// </summary>
        public DataBlockRegulierVentilMerkmale_2_0()
        {
            AddPropertyDefinition("KvSollWert", typeof(double?));
            AddPropertyDefinition("KvWert", typeof(double?));
            AddPropertyDefinition("Einstellwert", typeof(string));
            AddPropertyDefinition("Differenzdruck", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }

    /// <summary>
    /// The block name and class name contain a non-ASCII character, as do several keys in this
    /// file. The source encoding must keep these characters intact, or the names written to storage
    /// change.
    /// </summary>
    [DataBlockDefinition(1, 0, "RücklaufverschraubungMerkmale")]
    public class DataBlockRücklaufverschraubungMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// The bool? type allows three states: true, false and null. This differs from
        /// IstOffenerSchacht in the SchachtMerkmale classes, which is a plain bool.
        /// </summary>
        public bool? FestgelegtIstVoreinzustellen
        {
            get { return GetValue<bool?>("FestgelegtIstVoreinzustellen"); }
            set { SetValue("FestgelegtIstVoreinzustellen", value); }
        }

        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// There are four registrations here, one per property above. Each type matches its
        /// accessor: one bool? and three strings.
        /// </summary>
        public DataBlockRücklaufverschraubungMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegtIstVoreinzustellen", typeof(bool?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }

    /// <summary>
    /// This is version 1,0 of SchachtMerkmale. Two more classes below use the same block name with
    /// numbers 2,0 and 3,0. Each keeps this class's keys and types and adds new ones.
    /// </summary>
    [DataBlockDefinition(1, 0, "SchachtMerkmale")]
    public class DataBlockSchachtMerkmale_1_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// The accessor asks GetValue for a non-nullable bool. The property therefore always yields
        /// true or false and never null, and the constructor registers typeof(bool) to match.
        /// </summary>
        public bool IstOffenerSchacht
        {
            get { return GetValue<bool>("IstOffenerSchacht"); }
            set { SetValue("IstOffenerSchacht", value); }
        }

        /// <summary>
        /// Version 1,0 registers only these four keys. Deckelhöhe, Eingangshöhe and the later
        /// additions are not part of this schema.
        /// </summary>
        public DataBlockSchachtMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("IstOffenerSchacht", typeof(bool));
        }
    }

    /// <summary>
    /// Version 2,0 of the same block name. It repeats all four 1,0 properties with unchanged keys
    /// and types, then adds Deckelhöhe, Eingangshöhe and Freiflächenbezeichnung.
    /// </summary>
    [DataBlockDefinition(2, 0, "SchachtMerkmale")]
    public class DataBlockSchachtMerkmale_2_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        public bool IstOffenerSchacht
        {
            get { return GetValue<bool>("IstOffenerSchacht"); }
            set { SetValue("IstOffenerSchacht", value); }
        }

        /// <summary>
        /// The heights added in this version are double?, so a block can leave them null. The
        /// Durchmesser and Höhe values added in version 3,0 are plain double.
        /// </summary>
        public double? Deckelhöhe
        {
            get { return GetValue<double?>("Deckelhöhe"); }
            set { SetValue("Deckelhöhe", value); }
        }

        public double? Eingangshöhe
        {
            get { return GetValue<double?>("Eingangshöhe"); }
            set { SetValue("Eingangshöhe", value); }
        }

        /// <summary>
        /// The only string added in version 2,0. It sits beside the three Festgelegte strings
        /// inherited from 1,0.
        /// </summary>
        public string Freiflächenbezeichnung
        {
            get { return GetValue<string>("Freiflächenbezeichnung"); }
            set { SetValue("Freiflächenbezeichnung", value); }
        }

        /// <summary>
        /// The first four registrations are identical to version 1,0, with the same keys and the
        /// same types. Only the last three are new in this version.
        /// </summary>
        public DataBlockSchachtMerkmale_2_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("IstOffenerSchacht", typeof(bool));
            AddPropertyDefinition("Deckelhöhe", typeof(double?));
            AddPropertyDefinition("Eingangshöhe", typeof(double?));
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
        }
    }

    /// <summary>
    /// Version 3,0 of SchachtMerkmale. It has the seven properties of 2,0 unchanged, plus
    /// Durchmesser and Höhe.
    /// </summary>
    [DataBlockDefinition(3, 0, "SchachtMerkmale")]
    public class DataBlockSchachtMerkmale_3_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        public bool IstOffenerSchacht
        {
            get { return GetValue<bool>("IstOffenerSchacht"); }
            set { SetValue("IstOffenerSchacht", value); }
        }

        public double? Deckelhöhe
        {
            get { return GetValue<double?>("Deckelhöhe"); }
            set { SetValue("Deckelhöhe", value); }
        }

        public double? Eingangshöhe
        {
            get { return GetValue<double?>("Eingangshöhe"); }
            set { SetValue("Eingangshöhe", value); }
        }

        public string Freiflächenbezeichnung
        {
            get { return GetValue<string>("Freiflächenbezeichnung"); }
            set { SetValue("Freiflächenbezeichnung", value); }
        }

        /// <summary>
        /// Unlike the nullable heights above, Durchmesser is a non-nullable double. Reading it
        /// through GetValue&lt;double&gt; always yields a number, never null.
        /// </summary>
        public double Durchmesser
        {
            get { return GetValue<double>("Durchmesser"); }
            set { SetValue("Durchmesser", value); }
        }

        /// <summary>
        /// The key contains a non-ASCII character and is separate from Deckelhöhe and Eingangshöhe.
        /// All three keys coexist in this schema.
        /// </summary>
        public double Höhe
        {
            get { return GetValue<double>("Höhe"); }
            set { SetValue("Höhe", value); }
        }

        /// <summary>
        /// Nine registrations in total: the seven from version 2,0 in the same order, then the two
        /// plain double properties added here.
        /// </summary>
        public DataBlockSchachtMerkmale_3_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("IstOffenerSchacht", typeof(bool));
            AddPropertyDefinition("Deckelhöhe", typeof(double?));
            AddPropertyDefinition("Eingangshöhe", typeof(double?));
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("Durchmesser", typeof(double));
            AddPropertyDefinition("Höhe", typeof(double));
        }
    }

    /// <summary>
    /// A separate block name at version 1,0. Its properties match SchachtMerkmale 3,0, except that
    /// the single Eingangshöhe is replaced by Eingangshöhe1 and Eingangshöhe2.
    /// </summary>
    [DataBlockDefinition(1, 0, "SchachtMit2EingängenMerkmale")]
    public class DataBlockSchachtMit2EingängenMerkmale_1_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        public bool IstOffenerSchacht
        {
            get { return GetValue<bool>("IstOffenerSchacht"); }
            set { SetValue("IstOffenerSchacht", value); }
        }

        public double? Deckelhöhe
        {
            get { return GetValue<double?>("Deckelhöhe"); }
            set { SetValue("Deckelhöhe", value); }
        }

        /// <summary>
        /// Numbered keys stand in place of the unnumbered Eingangshöhe key. A value stored under
        /// Eingangshöhe in a SchachtMerkmale block is not reachable through this key.
        /// </summary>
        public double? Eingangshöhe1
        {
            get { return GetValue<double?>("Eingangshöhe1"); }
            set { SetValue("Eingangshöhe1", value); }
        }

        public double? Eingangshöhe2
        {
            get { return GetValue<double?>("Eingangshöhe2"); }
            set { SetValue("Eingangshöhe2", value); }
        }

        public string Freiflächenbezeichnung
        {
            get { return GetValue<string>("Freiflächenbezeichnung"); }
            set { SetValue("Freiflächenbezeichnung", value); }
        }

        public double Durchmesser
        {
            get { return GetValue<double>("Durchmesser"); }
            set { SetValue("Durchmesser", value); }
        }

        public double Höhe
        {
            get { return GetValue<double>("Höhe"); }
            set { SetValue("Höhe", value); }
        }

        /// <summary>
        /// Ten registrations: the SchachtMerkmale 3,0 set, with one height key replaced by two
        /// numbered ones. The order runs Eingangshöhe1, Eingangshöhe2, then Freiflächenbezeichnung.
        /// </summary>
        public DataBlockSchachtMit2EingängenMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("IstOffenerSchacht", typeof(bool));
            AddPropertyDefinition("Deckelhöhe", typeof(double?));
            AddPropertyDefinition("Eingangshöhe1", typeof(double?));
            AddPropertyDefinition("Eingangshöhe2", typeof(double?));
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("Durchmesser", typeof(double));
            AddPropertyDefinition("Höhe", typeof(double));
        }
    }

    /// <summary>
    /// Another separate block name at version 1,0. It extends the two-entry schema above with a
    /// third numbered height, Eingangshöhe3, and keeps every other key and type.
    /// </summary>
    [DataBlockDefinition(1, 0, "SchachtMit3EingängenMerkmale")]
    public class DataBlockSchachtMit3EingängenMerkmale_1_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        public bool IstOffenerSchacht
        {
            get { return GetValue<bool>("IstOffenerSchacht"); }
            set { SetValue("IstOffenerSchacht", value); }
        }

        public double? Deckelhöhe
        {
            get { return GetValue<double?>("Deckelhöhe"); }
            set { SetValue("Deckelhöhe", value); }
        }

        public double? Eingangshöhe1
        {
            get { return GetValue<double?>("Eingangshöhe1"); }
            set { SetValue("Eingangshöhe1", value); }
        }

        public double? Eingangshöhe2
        {
            get { return GetValue<double?>("Eingangshöhe2"); }
            set { SetValue("Eingangshöhe2", value); }
        }

        /// <summary>
        /// The third numbered key follows the pattern of Eingangshöhe1 and Eingangshöhe2. It is
        /// also double?, so it can be null independently of the other two.
        /// </summary>
        public double? Eingangshöhe3
        {
            get { return GetValue<double?>("Eingangshöhe3"); }
            set { SetValue("Eingangshöhe3", value); }
        }

        public string Freiflächenbezeichnung
        {
            get { return GetValue<string>("Freiflächenbezeichnung"); }
            set { SetValue("Freiflächenbezeichnung", value); }
        }

        public double Durchmesser
        {
            get { return GetValue<double>("Durchmesser"); }
            set { SetValue("Durchmesser", value); }
        }

        public double Höhe
        {
            get { return GetValue<double>("Höhe"); }
            set { SetValue("Höhe", value); }
        }

        /// <summary>
        /// Eleven registrations. The three numbered heights are registered together, between
        /// Deckelhöhe and Freiflächenbezeichnung.
        /// </summary>
        public DataBlockSchachtMit3EingängenMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("IstOffenerSchacht", typeof(bool));
            AddPropertyDefinition("Deckelhöhe", typeof(double?));
            AddPropertyDefinition("Eingangshöhe1", typeof(double?));
            AddPropertyDefinition("Eingangshöhe2", typeof(double?));
            AddPropertyDefinition("Eingangshöhe3", typeof(double?));
            AddPropertyDefinition("Freiflächenbezeichnung", typeof(string));
            AddPropertyDefinition("Durchmesser", typeof(double));
            AddPropertyDefinition("Höhe", typeof(double));
        }
    }

    /// <summary>
    /// This block shares most keys with SicherheitstrennstationMerkmale below. In place of the bool
    /// WirdZweiterZulaufBenötigt it has the string DurchflussBerechnungsTypZulauf2, and it also has
    /// the string FestgelegterAnlagenDruck.
    /// </summary>
    [DataBlockDefinition(1, 0, "SicherheitstrennstationKategorie5Merkmale")]
    public class DataBlockSicherheitstrennstationKategorie5Merkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Both geodetic height values in this class are double?, so either can be null on its own.
        /// </summary>
        public double? ZapfstelleGeodätischeHöhe
        {
            get { return GetValue<double?>("ZapfstelleGeodätischeHöhe"); }
            set { SetValue("ZapfstelleGeodätischeHöhe", value); }
        }

        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        /// <summary>
        /// Declared as a string, like DurchflussBerechnungsTyp above. The set of allowed text
        /// values is not fixed by this schema.
        /// </summary>
        public string DurchflussBerechnungsTypZulauf2
        {
            get { return GetValue<string>("DurchflussBerechnungsTypZulauf2"); }
            set { SetValue("DurchflussBerechnungsTypZulauf2", value); }
        }

        public double? GeodätischeHöhe
        {
            get { return GetValue<double?>("GeodätischeHöhe"); }
            set { SetValue("GeodätischeHöhe", value); }
        }

        public string AbwasserDurchflussBerechnungsTyp
        {
            get { return GetValue<string>("AbwasserDurchflussBerechnungsTyp"); }
            set { SetValue("AbwasserDurchflussBerechnungsTyp", value); }
        }

        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }

        /// <summary>
        /// Stored as double?, while the neighbouring FestgelegteAbflusskennzahlId is a string
        /// identifier.
        /// </summary>
        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }

        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// This value is declared as string, while FestgelegterAnsprechDruck in
        /// SicherheitsVentilMerkmale is a double?. The two pressure-named keys hold different types
        /// and are not interchangeable.
        /// </summary>
        public string FestgelegterAnlagenDruck
        {
            get { return GetValue<string>("FestgelegterAnlagenDruck"); }
            set { SetValue("FestgelegterAnlagenDruck", value); }
        }

        /// <summary>
        /// Eleven registrations. Each type matches its accessor above: three double? values and
        /// eight strings.
        /// </summary>
        public DataBlockSicherheitstrennstationKategorie5Merkmale_1_0()
        {
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("DurchflussBerechnungsTypZulauf2", typeof(string));
            AddPropertyDefinition("GeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("AbwasserDurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegterAnlagenDruck", typeof(string));
        }
    }

    /// <summary>
    /// Version 1,0 of a block name distinct from the Kategorie5 block above. The two share the same
    /// Festgelegte, geodetic height and flow-calculation keys.
    /// </summary>
    [DataBlockDefinition(1, 0, "SicherheitstrennstationMerkmale")]
    public class DataBlockSicherheitstrennstationMerkmale_1_0 : DataBlock
    {
        public double? ZapfstelleGeodätischeHöhe
        {
            get { return GetValue<double?>("ZapfstelleGeodätischeHöhe"); }
            set { SetValue("ZapfstelleGeodätischeHöhe", value); }
        }

        public string DurchflussBerechnungsTyp
        {
            get { return GetValue<string>("DurchflussBerechnungsTyp"); }
            set { SetValue("DurchflussBerechnungsTyp", value); }
        }

        /// <summary>
        /// A non-nullable bool. GetValue&lt;bool&gt; yields only true or false here, matching the
        /// typeof(bool) registration below.
        /// </summary>
        public bool WirdZweiterZulaufBenötigt
        {
            get { return GetValue<bool>("WirdZweiterZulaufBenötigt"); }
            set { SetValue("WirdZweiterZulaufBenötigt", value); }
        }

        public double? GeodätischeHöhe
        {
            get { return GetValue<double?>("GeodätischeHöhe"); }
            set { SetValue("GeodätischeHöhe", value); }
        }

        public string AbwasserDurchflussBerechnungsTyp
        {
            get { return GetValue<string>("AbwasserDurchflussBerechnungsTyp"); }
            set { SetValue("AbwasserDurchflussBerechnungsTyp", value); }
        }

        public string FestgelegteAbflusskennzahlId
        {
            get { return GetValue<string>("FestgelegteAbflusskennzahlId"); }
            set { SetValue("FestgelegteAbflusskennzahlId", value); }
        }

        public double? FestgelegterAnschlusswert
        {
            get { return GetValue<double?>("FestgelegterAnschlusswert"); }
            set { SetValue("FestgelegterAnschlusswert", value); }
        }

        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Ten registrations. WirdZweiterZulaufBenötigt is the only non-nullable value type in this
        /// schema.
        /// </summary>
        public DataBlockSicherheitstrennstationMerkmale_1_0()
        {
            AddPropertyDefinition("ZapfstelleGeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("DurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("WirdZweiterZulaufBenötigt", typeof(bool));
            AddPropertyDefinition("GeodätischeHöhe", typeof(double?));
            AddPropertyDefinition("AbwasserDurchflussBerechnungsTyp", typeof(string));
            AddPropertyDefinition("FestgelegteAbflusskennzahlId", typeof(string));
            AddPropertyDefinition("FestgelegterAnschlusswert", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }

    /// <summary>
    /// This block has the three Festgelegte strings shared by every class in this file, plus one
    /// numeric value.
    /// </summary>
    [DataBlockDefinition(1, 0, "SicherheitsVentilMerkmale")]
    public class DataBlockSicherheitsVentilMerkmale_1_0 : DataBlock
    {
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// A double? value, so it can be null. Its type differs from the string
        /// FestgelegterAnlagenDruck in the Kategorie5 block.
        /// </summary>
        public double? FestgelegterAnsprechDruck
        {
            get { return GetValue<double?>("FestgelegterAnsprechDruck"); }
            set { SetValue("FestgelegterAnsprechDruck", value); }
        }

        public DataBlockSicherheitsVentilMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
            AddPropertyDefinition("FestgelegterAnsprechDruck", typeof(double?));
        }
    }

    /// <summary>
    /// Four nullable numeric properties come first here, followed by the three Festgelegte string
    /// keys common to every class in this file.
    /// </summary>
    [DataBlockDefinition(1, 0, "SpeicherTrinkwasserErwärmerMerkmale")]
    public class DataBlockSpeicherTrinkwasserErwärmerMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// The inlet and outlet values use separate keys and are both double?, so either can be set
        /// or left null on its own.
        /// </summary>
        public double? FestgelegterEingangsZetaWert
        {
            get { return GetValue<double?>("FestgelegterEingangsZetaWert"); }
            set { SetValue("FestgelegterEingangsZetaWert", value); }
        }

        public double? FestgelegterAusgangsZetaWert
        {
            get { return GetValue<double?>("FestgelegterAusgangsZetaWert"); }
            set { SetValue("FestgelegterAusgangsZetaWert", value); }
        }

        public double? FestgelegtePwhTemperatur
        {
            get { return GetValue<double?>("FestgelegtePwhTemperatur"); }
            set { SetValue("FestgelegtePwhTemperatur", value); }
        }

        public double? FestgelegteLeistung
        {
            get { return GetValue<double?>("FestgelegteLeistung"); }
            set { SetValue("FestgelegteLeistung", value); }
        }

        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>("FestgelegterDatanormLink"); }
            set { SetValue("FestgelegterDatanormLink", value); }
        }

        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>("FestgelegteProduktfolgeId"); }
            set { SetValue("FestgelegteProduktfolgeId", value); }
        }

        public string FestgelegteBauteilId
        {
            get { return GetValue<string>("FestgelegteBauteilId"); }
            set { SetValue("FestgelegteBauteilId", value); }
        }

        /// <summary>
        /// Seven registrations, in the same order as the properties above: four typeof(double?)
        /// entries, then three typeof(string) entries.
        /// </summary>
        public DataBlockSpeicherTrinkwasserErwärmerMerkmale_1_0()
        {
            AddPropertyDefinition("FestgelegterEingangsZetaWert", typeof(double?));
            AddPropertyDefinition("FestgelegterAusgangsZetaWert", typeof(double?));
            AddPropertyDefinition("FestgelegtePwhTemperatur", typeof(double?));
            AddPropertyDefinition("FestgelegteLeistung", typeof(double?));
            AddPropertyDefinition("FestgelegterDatanormLink", typeof(string));
            AddPropertyDefinition("FestgelegteProduktfolgeId", typeof(string));
            AddPropertyDefinition("FestgelegteBauteilId", typeof(string));
        }
    }
}

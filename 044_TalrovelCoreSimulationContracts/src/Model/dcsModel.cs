namespace Talrovel.Core.Simulation.Contracts.Model
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    // Die Klassen des Simulationsmodells (dcs-Datei), geschrieben nach ihren Aufrufern
    // (SimulationCore, Boiler, Section, Flowpath und die Symbole der Simulation).

    /// <summary>
    ///Das Simulationsmodell: Deckblatt, Parameter und die Erzeuger mit ihren Netzen
    ///</summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("dcs")]
    public class dcs
    {
        /// <summary>
        ///Das leere Modell
        ///</summary>
        public static readonly dcs Empty = new dcs();

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool simulated { get; set; }

        public cover cover { get; set; }

        /// <summary>
        ///Ursprüngliche Simulationsparameter
        ///</summary>
        public simulationParameter @params { get; set; }

        /// <summary>
        ///Aktuelle Simulationsparameter des Projekts
        ///</summary>
        public simulationParameter projectparams { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("boiler")]
        public boiler[] boiler { get; set; }

        /// <summary>
        ///Spülsysteme (Zwangsdurchströmung)
        ///</summary>
        [System.Xml.Serialization.XmlElementAttribute("forceflow")]
        public forceflow[] forceflow { get; set; }
    }

    /// <summary>
    ///Deckblatt
    ///</summary>
    [System.SerializableAttribute()]
    public class cover
    {
        public string denotation { get; set; }

        public string date { get; set; }

        public string madeby { get; set; }

        public string title { get; set; }

        public string name { get; set; }

        public string firstname { get; set; }

        public string street { get; set; }

        public string state { get; set; }

        public string zip { get; set; }

        public string city { get; set; }

        public string competentofficial { get; set; }

        public string phone { get; set; }

        public string fax { get; set; }
    }

    /// <summary>
    ///Ein Objekt der Simulation mit seiner Verknüpfung zum Artikel
    ///</summary>
    [System.SerializableAttribute()]
    public class simulationObject
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string handle { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string text { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string description { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OKS { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string herstellerId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string artikelId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string shortText1 { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string shortText2 { get; set; }
    }

    public partial class symbol : simulationObject
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public measureType measureType { get; set; }
    }

    /// <summary>
    ///Ein Erzeuger (Trinkwassererwärmer oder Kühler) mit seinem Zirkulationsnetz
    ///</summary>
    [System.SerializableAttribute()]
    public class boiler : simulationObject
    {
        /// <summary>
        ///Temperatur Wasser warm (ursprünglich)
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tww { get; set; }

        /// <summary>
        ///Temperatur Wasser warm (aktuell)
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double curr_tww { get; set; }

        /// <summary>
        ///Temperatur Wasser warm bei der Desinfektion
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tww_disinfect { get; set; }

        /// <summary>
        ///Maximale Spreizung; negativ bei Kühlern
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double maxtempdiff { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public simulationMode mode { get; set; }

        /// <summary>
        ///Leistung in kW; double.MaxValue: unbegrenzt
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double power { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("section")]
        public section[] sectionlist { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("flowpath")]
        public flowpath[] flowpathlist { get; set; }
    }

    /// <summary>
    ///Eine Teilstrecke mit ihren Symbolen
    ///</summary>
    [System.SerializableAttribute()]
    public class section
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id { get; set; }

        /// <summary>
        ///Layer (Medium): TWK, TWW, TWZ, ...
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string layer { get; set; }

        /// <summary>
        ///Ids der Inliner-Teilstrecken, durch ';' getrennt
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string inliner { get; set; }

        /// <summary>
        ///Länge in m
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double length { get; set; }

        /// <summary>
        ///Außendurchmesser in mm
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double da { get; set; }

        /// <summary>
        ///Wandstärke in mm
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double s { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int dn { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double zeta { get; set; }

        /// <summary>
        ///Dämmschichtdicke in mm
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double insulationwidth { get; set; }

        /// <summary>
        ///Wärmeleitfähigkeit der Dämmung in W/(m K)
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lambdainsulation { get; set; }

        /// <summary>
        ///Wärmeleitfähigkeit des Rohrs in W/(m K)
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lambda { get; set; }

        /// <summary>
        ///Rohrrauhigkeit in mm
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double k { get; set; }

        /// <summary>
        ///Umgebungstemperatur in °C
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tu { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("pump")]
        public pump[] pump { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("apparat")]
        public apparat[] apparat { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("forceflowbranch")]
        public flowsplitter[] forceflowbranch { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("armature")]
        public armature[] armature { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("valve")]
        public valve[] valve { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("thermvalve")]
        public thermvalve[] thermvalve { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("electronicvalve")]
        public electronicvalve[] electronicvalve { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("measurePoint")]
        public measurePoint[] measurePoint { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("flushingvalve")]
        public flushingvalve[] flushingvalve { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("flushingswitchvalve")]
        public flushingswitchvalve[] flushingswitchvalve { get; set; }
    }

    /// <summary>
    ///Verweis auf eine Teilstrecke
    ///</summary>
    [System.SerializableAttribute()]
    public class sectionReferenceListSection
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id { get; set; }
    }

    /// <summary>
    ///Ein Fließweg
    ///</summary>
    [System.SerializableAttribute()]
    public class flowpath
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id { get; set; }

        /// <summary>
        ///Sollvolumenstrom in l/h
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double vssoll { get; set; }

        /// <summary>
        ///Geodätische Höhe
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double geodh { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool bypass { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("section")]
        public sectionReferenceListSection[] sectionlist { get; set; }
    }

    /// <summary>
    ///Eine Pumpe mit ihrem Betriebspunkt
    ///</summary>
    [System.SerializableAttribute()]
    public class pump : symbol
    {
        /// <summary>
        ///Volumenstrom in l/h
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double v { get; set; }

        /// <summary>
        ///Förderdruck in hPa
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double p { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string curr_company { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string curr_ordernumber { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string curr_levelid { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double curr_deltap { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int curr_mode { get; set; }
    }

    /// <summary>
    ///Gemeinsame Daten der Ventile: ursprüngliche und aktuelle Einstellung
    ///</summary>
    [System.SerializableAttribute()]
    public class basevalve : symbol
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double kv { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool active { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double adjustment { get; set; }

        /// <summary>
        ///Maximaler Differenzdruck in hPa
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int pmax { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double curr_kv { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool curr_active { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double curr_adjustment { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int curr_pmax { get; set; }

        /// <summary>
        ///Druckverlust in hPa
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double dp { get; set; }

        /// <summary>
        ///Volumenstrom in l/h
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double v { get; set; }
    }

    /// <summary>
    ///Ein statisches Regulierventil
    ///</summary>
    [System.SerializableAttribute()]
    public class valve : basevalve
    {
    }

    /// <summary>
    ///Ein thermisches Regulierventil
    ///</summary>
    [System.SerializableAttribute()]
    public class thermvalve : basevalve
    {
        /// <summary>
        ///Solltemperatur in °C
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double temp { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double kv_ist { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public thermvalveType type { get; set; }
    }

    /// <summary>
    ///Ein elektronisches Regulierventil
    ///</summary>
    [System.SerializableAttribute()]
    public class electronicvalve : thermvalve
    {
    }

    /// <summary>
    ///Eine Armatur mit Kennlinie
    ///</summary>
    [System.SerializableAttribute()]
    public class armature : symbol
    {
        public dataPoint[] characteristicCurve { get; set; }
    }

    /// <summary>
    ///Ein Punkt einer Kennlinie: Volumenstrom in l/h, Druckverlust in hPa
    ///</summary>
    [System.SerializableAttribute()]
    public class dataPoint
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double X { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double Y { get; set; }
    }

    /// <summary>
    ///Ein Strömungsteiler mit den Teilstrecken seines Rings
    ///</summary>
    [System.SerializableAttribute()]
    public class flowsplitter : symbol
    {
        [System.Xml.Serialization.XmlArrayItemAttribute("section")]
        public sectionReferenceListSection[] sectionlist { get; set; }
    }

    /// <summary>
    ///Ein Spülventil
    ///</summary>
    [System.SerializableAttribute()]
    public class flushingvalve : symbol
    {
        /// <summary>
        ///Einregulierungsvolumenstrom in l/s
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double vr { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public flushingValveType type { get; set; }

        /// <summary>
        ///Maximales Spülvolumen in l
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double maxFlushingVolume { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFlushingVolumeSpecified { get; set; }
    }

    /// <summary>
    ///Ein Umschaltventil der Spülung
    ///</summary>
    [System.SerializableAttribute()]
    public class flushingswitchvalve : symbol
    {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double kv { get; set; }
    }

    /// <summary>
    ///Ein Spülsystem (Zwangsdurchströmung) mit seinen Teilstrecken und Fließwegen
    ///</summary>
    [System.SerializableAttribute()]
    public class forceflow : simulationObject
    {
        /// <summary>
        ///Mindestfließdruck in hPa
        ///</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int pminv { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double temperature { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("section")]
        public section[] sectionlist { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("flowpath")]
        public flowpath[] flowpathlist { get; set; }
    }

    /// <summary>
    ///Kennlinie eines Ventils: Volumenstrom und Druckverlust
    ///</summary>
    public class KeyValueList : List<KeyValuePair<double, double>>
    {
    }
}

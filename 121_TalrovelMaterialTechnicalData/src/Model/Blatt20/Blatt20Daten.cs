using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Material.TechnicalData.Model.Blatt20
{
    /// <summary>
    /// Treinkwassererwärmungserweiterung DIN 3805
    /// </summary>
    public class Blatt20Daten : BlattDaten
    {
        /// <summary>
        /// Must be assigned before Bezeichnungen is read, otherwise the Select call throws.
        /// </summary>
        public TrinkwasserErwärmerSystemDaten[] TrinkwasserErwärmerSysteme { get; set; }

        /// <summary>
        /// Throws if the array is null; names come back in array order.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => TrinkwasserErwärmerSysteme.Select(s => s.Bezeichnung).ToList();
    }

    /// <summary>
    /// Durchfluss Trinkwasser
    /// </summary>
    public class DurchflussTrinkwasserErwärmerDaten : TrinkwasserErwärmerDaten
    {
        /// <summary>
        /// Speicher Inhalt
        /// </summary>
        public Volumen Inhalt { get; set; }

        /// <summary>
        /// Schalt-Druckdifferenz
        /// </summary>
        public DruckVerlust SchaltDruckDifferenz { get; set; }
    }

    /// <summary>
    /// Base for instantaneous heaters that holds its Kv values directly on ProduktDaten and does
    /// not derive from TrinkwasserErwärmerDaten.
    /// </summary>
    public abstract class DurchlaufErhitzerDatenBase : ProduktDaten
    {
        /// <summary>
        /// This list has no initializer, so it is null until it is assigned.
        /// </summary>
        public List<KvWert> KvWerte { get; set; }
    }

    /// <summary>
    /// Variant in the heater hierarchy whose subclasses also get the connection list from
    /// TrinkwasserErwärmerDaten; its KvWerte is likewise null until it is assigned.
    /// </summary>
    public abstract class DurchlaufErhitzerMitKvWertDaten : TrinkwasserErwärmerDaten
    {
        /// <summary>
        /// Der KV-Werte
        /// </summary>
        public List<KvWert> KvWerte { get; set; }
    }

    /// <summary>
    /// Fresh-water station; its two characteristic curves start empty and are never null by
    /// default.
    /// </summary>
    public class FrischwasserstationDaten : TrinkwasserErwärmerDaten
    {
        /// <summary>
        /// Leistung Bei 75°C
        /// </summary>
        public Leistung LeistungBei75GradC { get; set; }

        /// <summary>
        /// Wärmetauscher-Ausführung
        /// </summary>
        public WärmetauscherAusführung WärmetauscherAusführung { get; set; }

        /// <summary>
        /// Nenndurchmesser
        /// </summary>
        public int Nennweite { get; set; }

        /// <summary>
        /// Anzahl Platten
        /// </summary>
        public int Plattenanzahl { get; set; }

        /// <summary>
        /// Minimale Aufstellflächbreite
        /// </summary>
        public Länge MinimaleAufstellflächenBreite { get; set; }

        /// <summary>
        /// Minimaler aufstellflächentiefe
        /// </summary>
        public Länge MinimaleAufstellflächenTiefe { get; set; }

        /// <summary>
        /// Integrierte Pumpe
        /// </summary>
        public DatanormLink IntegriertePumpe { get; set; }

        /// <summary>
        /// Einschalt zapfmenge
        /// </summary>
        public Volumenstrom EinschaltZapfmenge { get; set; }

        /// <summary>
        /// Maximaler Entnahme Volumenstrom
        /// </summary>
        public Volumenstrom? MaximalerEntnahmeVolumenstrom { get; set; }

        /// <summary>
        /// Anzahl Kaskade
        /// </summary>
        public int AnzahlKaskade { get; set; }

        /// <summary>
        /// Das Gerät mit dem der Entnahme Volumenstrom gemessen wird
        /// </summary>
        public Gerät? Gerät { get; set; }

        /// <summary>
        /// Primärseite Druckverlust Kennlinien
        /// </summary>
        public List<DruckverlustKennlinienPunkt> PrimärDruckverlustKennlinie { get; set; } = new List<DruckverlustKennlinienPunkt>();

        /// <summary>
        /// Sekundärseite Druckverlust Kennlinien
        /// </summary>
        public List<DruckverlustKennlinienPunkt> SekundärDruckverlustKennlinie { get; set; } = new List<DruckverlustKennlinienPunkt>();
    }

    /// <summary>
    /// Cooler that adds only a pump link to the Kv values it inherits.
    /// </summary>
    public class KaltwasserKühlerDaten : DurchlaufErhitzerMitKvWertDaten
    {
        /// <summary>
        /// Integrierte Pumpe
        /// </summary>
        public DatanormLink IntegriertePumpe { get; set; }
    }

    /// <summary>
    /// Thermobox carries separate Kv lists for the primary side (inherited) and the secondary side;
    /// KvWerteSekundär is null until it is assigned.
    /// </summary>
    public class ThermoboxDaten : DurchlaufErhitzerMitKvWertDaten
    {
        /// <summary>
        /// Sekundärseite KV-Wert
        /// </summary>
        public List<KvWert> KvWerteSekundär { get; set; }

        /// <summary>
        /// Leistung Bei 75°C
        /// </summary>
        public Leistung LeistungBei75GradC { get; set; }

        /// <summary>
        /// Wärmetauscher-Ausführung
        /// </summary>
        public WärmetauscherAusführung WärmetauscherAusführung { get; set; }

        /// <summary>
        /// Nenndurchmesser
        /// </summary>
        public int Nennweite { get; set; }

        /// <summary>
        /// Anzahl Platten
        /// </summary>
        public int Plattenanzahl { get; set; }

        /// <summary>
        /// Minimale Aufstellflächenbreite
        /// </summary>
        public Länge MinimaleAufstellflächenBreite { get; set; }

        /// <summary>
        /// Minimale Aufstellflächentiefe
        /// </summary>
        public Länge MinimaleAufstellflächenTiefe { get; set; }

        /// <summary>
        /// Integrierte Pumpe
        /// </summary>
        public DatanormLink IntegriertePumpe { get; set; }

        /// <summary>
        /// Einschalt Zapf menge
        /// </summary>
        public Volumenstrom EinschaltZapfmenge { get; set; }

        /// <summary>
        /// Maximaler Entnahme Volumenstrom
        /// </summary>
        public Volumenstrom? MaximalerEntnahmeVolumenstrom { get; set; }
    }

    /// <summary>
    /// Storage tank with geometry values and maximum flow speeds for recharging, circulation and
    /// tapping.
    /// </summary>
    public class ThermotankDaten : DurchlaufErhitzerMitKvWertDaten
    {
        /// <summary>
        /// Druck Stufe
        /// </summary>
        public int DruckStufe { get; set; }

        /// <summary>
        /// Tank Volumen
        /// </summary>
        public Volumen TankVolumen { get; set; }

        /// <summary>
        /// Tank Boden Volumen
        /// </summary>
        public Volumen TankbodenVolumen { get; set; }

        /// <summary>
        /// Durchmesser
        /// </summary>
        public Durchmesser Durchmesser { get; set; }

        /// <summary>
        /// Zylinder Höhe
        /// </summary>
        public Länge ZylinderHöhe { get; set; }

        /// <summary>
        /// Kipp Mass
        /// </summary>
        public Länge KippMass { get; set; }

        /// <summary>
        /// Bau Höhen H
        /// </summary>
        public Länge BauhöheH { get; set; }

        /// <summary>
        /// Bau Höhen H1
        /// </summary>
        public Länge BauhöheH1 { get; set; }

        /// <summary>
        /// Bau Höhen H2
        /// </summary>
        public Länge BauhöheH2 { get; set; }

        /// <summary>
        /// Bau Höhen H3
        /// </summary>
        public Länge BauhöheH3 { get; set; }

        /// <summary>
        /// Bau Höhen H4
        /// </summary>
        public Länge BauhöheH4 { get; set; }

        /// <summary>
        /// Abstand Unter Anschluss zu Unter Schweissnaht
        /// </summary>
        public Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; set; }

        /// <summary>
        /// Anschluss Durchmesser Innen
        /// </summary>
        public Länge AnschlussDurchmesserInnen { get; set; }

        /// <summary>
        /// Maximale Strömungs geschwindigkeit Nachladung
        /// </summary>
        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung { get; set; }

        /// <summary>
        /// Maximale Strömungs geschwindigkeit Zirkulation
        /// </summary>
        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation { get; set; }

        /// <summary>
        /// Maximale Strömungs geschwindigkeit Zapfung
        /// </summary>
        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung { get; set; }
    }

    /// <summary>
    /// Base for drinking-water heaters; the connection list starts empty.
    /// </summary>
    public class TrinkwasserErwärmerDaten : ProduktDaten
    {
        /// <summary>
        /// An schlüsse
        /// </summary>
        public List<AnschlussDaten> Anschlüsse { get; set; } = new List<AnschlussDaten>();
    }

    /// <summary>
    /// Heater system; none of its product lists has an initializer, so each may be null and must be
    /// checked before it is enumerated.
    /// </summary>
    public class TrinkwasserErwärmerSystemDaten : SystemDaten
    {
        /// <summary>
        /// Trink wasser Speicher
        /// </summary>
        public List<TrinkwasserSpeicherDaten> TrinkwasserSpeicher { get; set; }

        /// <summary>
        /// Durchfluss Trink wasser Erwärmer
        /// </summary>
        public List<DurchflussTrinkwasserErwärmerDaten> DurchflussTrinkwasserErwärmer { get; set; }

        /// <summary>
        /// Frisch wasser Stationen
        /// </summary>
        public List<FrischwasserstationDaten> Frischwasserstationen { get; set; }

        /// <summary>
        /// Kaltwasser Kühler
        /// </summary>
        public List<KaltwasserKühlerDaten> KaltwasserKühler { get; set; }

        /// <summary>
        /// Thermo Tanks
        /// </summary>
        public List<ThermotankDaten> Thermotanks { get; set; }

        /// <summary>
        /// Thermo Boxen
        /// </summary>
        public List<ThermoboxDaten> ThermoBoxen { get; set; }
    }

    /// <summary>
    /// Storage tank; every zeta value is nullable, and a missing value means no coefficient was
    /// given for that circuit.
    /// </summary>
    public class TrinkwasserSpeicherDaten : TrinkwasserErwärmerDaten
    {
        /// <summary>
        /// Speicher Inhalt
        /// </summary>
        public Volumen InhaltTw { get; set; }

        /// <summary>
        /// Heizungsspeicher Inhalt
        /// </summary>
        public Volumen InhaltHz { get; set; }

        /// <summary>
        /// Kalt wasser Widerstands koeffizient
        /// </summary>
        public ZetaWert? PwcZetaWert { get; set; }

        /// <summary>
        /// Warm wasser Widerstands koeffizient
        /// </summary>
        public ZetaWert? PwhZetaWert { get; set; }

        /// <summary>
        /// Zirkulation
        /// </summary>
        public ZetaWert? PwhcZetaWert { get; set; }

        /// <summary>
        /// Vorlauf
        /// </summary>
        public ZetaWert? VorlaufZetaWert { get; set; }

        /// <summary>
        /// Rücklauf
        /// </summary>
        public ZetaWert? RücklaufZetaWert { get; set; }
    }
}

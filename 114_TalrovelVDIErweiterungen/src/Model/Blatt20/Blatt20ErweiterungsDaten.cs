/*
 * Data classes for the sheet 20 extensions. Blatt20ErweiterungsDaten keeps one list each for
 * drinking-water heaters, fresh-water stations, cold-water coolers, ThermoTanks and ThermoBoxes,
 * and every entry carries the ArtikelNummer by which files of the same manufacturer are merged.
 * Physical quantities use the shared domain types such as Leistung, Länge, Volumen and KvWert.
 * Counts such as nominal size or number of plates are plain integers. Several entries refer to an
 * integrated pump through a DatanormLink instead of holding its data.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.VDIErweiterungen.Model.Blatt20
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt20.
    /// </summary>
    public class Blatt20ErweiterungsDaten : BlattErweiterungsDaten
    {
        public List<TrinkwasserErwärmer> TrinkwasserErwärmer { get; set; } = new List<TrinkwasserErwärmer>();

        public List<FrischwasserstationDaten> Frischwasserstationen { get; set; } = new List<FrischwasserstationDaten>();

        public List<KaltwasserKühlerDaten> KaltwasserKühlerDaten { get; set; } = new List<KaltwasserKühlerDaten>();

        public List<ThermoTankDaten> ThermoTankDaten { get; set; } = new List<ThermoTankDaten>();

        public List<ThermoBoxDaten> ThermoBoxDaten { get; set; } = new List<ThermoBoxDaten>();
    }

    /// <summary>
    /// Frischwasserstation: Kaskade, Wärmetauscher und die Druckverlustkennlinien beider Seiten.
    /// </summary>
    public class FrischwasserstationDaten : TechnischeDatenErweiterung
    {
        /// <summary>
        /// Output at 75 °C; FrischwasserstationDaten and ThermoBoxDaten share this field and the
        /// following ones with the same names and types.
        /// </summary>
        public Leistung LeistungBei75GradC { get; set; }

        public WärmetauscherAusführung WärmetauscherAusführung { get; set; }

        public int Nennweite { get; set; }

        public int Plattenanzahl { get; set; }

        public Länge MinimaleAufstellflächenBreite { get; set; }

        public Länge MinimaleAufstellflächenTiefe { get; set; }

        public DatanormLink IntegriertePumpe { get; set; }

        /// <summary>
        /// Plain int, so it reads 0 when the file does not set it.
        /// </summary>
        public int AnzahlKaskade { get; set; }

        /// <summary>
        /// Das Gerät, mit dem der Entnahmevolumenstrom gemessen wird; keines bei einer Kompaktstation.
        /// </summary>
        public Gerät? Gerät { get; set; }

        /// <summary>
        /// Primary-side and secondary-side curves are separate lists of flow and pressure-loss
        /// points, and both start empty.
        /// </summary>
        public List<DruckverlustKennlinienPunkt> PrimärDruckverlustKennlinie { get; set; } = new List<DruckverlustKennlinienPunkt>();

        public List<DruckverlustKennlinienPunkt> SekundärDruckverlustKennlinie { get; set; } = new List<DruckverlustKennlinienPunkt>();
    }

    public class KaltwasserKühlerDaten : TechnischeDatenErweiterung
    {
        /// <summary>
        /// The KvWert lists of the cooler, the ThermoBox and the ThermoTank have no initializer and
        /// stay null until set, unlike the sheet-level lists.
        /// </summary>
        public List<KvWert> KvWerte { get; set; }

        public DatanormLink IntegriertePumpe { get; set; }
    }

    /// <summary>
    /// ThermoBox: Kv-Werte der Primär- und der Sekundärseite, paarweise.
    /// </summary>
    public class ThermoBoxDaten : TechnischeDatenErweiterung
    {
        public List<KvWert> KvWerte { get; set; }

        public List<KvWert> KvWerteSekundär { get; set; }

        public Leistung LeistungBei75GradC { get; set; }

        public WärmetauscherAusführung WärmetauscherAusführung { get; set; }

        public int Nennweite { get; set; }

        public int Plattenanzahl { get; set; }

        public Länge MinimaleAufstellflächenBreite { get; set; }

        public Länge MinimaleAufstellflächenTiefe { get; set; }

        public DatanormLink IntegriertePumpe { get; set; }
    }

    /// <summary>
    /// ThermoTank data: volumes, diameter, heights H to H4 and connection sizes as domain values;
    /// nothing here relates the heights to each other.
    /// </summary>
    public class ThermoTankDaten : TechnischeDatenErweiterung
    {
        public List<KvWert> KvWerte { get; set; }

        public int DruckStufe { get; set; }

        public Volumen TankVolumen { get; set; }

        public Volumen TankbodenVolumen { get; set; }

        public Durchmesser Durchmesser { get; set; }

        public Länge ZylinderHöhe { get; set; }

        public Länge KippMass { get; set; }

        public Länge BauhöheH { get; set; }

        public Länge BauhöheH1 { get; set; }

        public Länge BauhöheH2 { get; set; }

        public Länge BauhöheH3 { get; set; }

        public Länge BauhöheH4 { get; set; }

        public Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; set; }

        public Länge AnschlussDurchmesserInnen { get; set; }

        /// <summary>
        /// Three velocity limits for recharging, circulation and draw-off, each a non-nullable
        /// value.
        /// </summary>
        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung { get; set; }

        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation { get; set; }

        public StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung { get; set; }
    }

    /// <summary>
    /// Trinkwasserspeicher: Widerstandsbeiwerte der Kalt-, Warm- und Zirkulationswasseranschlüsse.
    /// </summary>
    public class TrinkwasserErwärmer : TechnischeDatenErweiterung
    {
        /// <summary>
        /// Zeta values are dimensionless doubles; of the three, only PwhcZetaWert is nullable.
        /// </summary>
        public double PwcZetaWert { get; set; }

        public double PwhZetaWert { get; set; }

        /// <summary>
        /// Leer, wenn der Speicher keinen Zirkulationsanschluss hat.
        /// </summary>
        public double? PwhcZetaWert { get; set; }
    }

    /// <summary>
    /// Größe des Gerätes.
    /// </summary>
    public enum Gerät
    {
        S,
        M,
        L
    }
}

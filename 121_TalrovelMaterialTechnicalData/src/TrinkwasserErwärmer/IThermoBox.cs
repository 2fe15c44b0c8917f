using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    /// <summary>
    /// Thermo box contract; pressure loss is built from one Kv value chosen from the primary or
    /// secondary array.
    /// </summary>
    public interface IThermoBox : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        /// <summary>
        /// Kv values available on the primary side.
        /// </summary>
        KvWert[] KvWertePrimär { get; }
        /// <summary>
        /// Kv values available on the secondary side.
        /// </summary>
        KvWert[] KvWerteSekundär { get; }
        Int32 AnzahlGeräte { get; }
        /// <summary>
        /// Wärmetauscher Ausführung. E = Edelstahl, V = Vollkupfer
        /// </summary>
        WärmetauscherAusführung WärmetauscherAusführung { get; }
        /// <summary>
        /// DN Wert der Anschlüsse this.PwcEingang und this.PwhAusgang. Die Anschlüsse this.HeizungPrimaerVorlauf und this.HeizungPrimaerRücklauf sind DN15 (≙ R1/2")
        /// </summary>
        Int32 Nennweite { get; }
        /// <summary>
        /// Gibt an, wie viele Wärmeübertragerplatten der Wärmetauscher der Station hat.
        /// </summary>
        Int32 Plattenanzahl { get; }
        /// <summary>
        /// Die Mindestbreite der Aufstellfläche
        /// </summary>
        Länge MinimaleAufstellflächenBreite { get; }
        /// <summary>
        /// Die Mindesttiefe der Aufstellfläche
        /// </summary>
        Länge MinimaleAufstellflächenTiefe { get; }
        /// <summary>
        /// Gibt den in DIN EN 806-3 geforderten Mindestvolumenstrom bei 60,0 °C an. (Der maximale Durchfluss des Warmwassers in die Frischwasserstation hinein.)
        /// </summary>
        Volumenstrom MindestVolumenstrom { get; }
        /// <summary>
        /// Gibt die maximale Entnahmeleistung bei den Routinenmessungen für den HYGIE-Wert an. (Der maximale Durchfluss des Warmwassers aus der Frischwasserstation hinaus.)
        /// </summary>
        Volumenstrom MaximalerEntnahmeVolumenstrom { get; }
        /// <summary>
        /// Gibt die benötigte Leistung an um eine Menge Wasser von x auf 75 °C zu erhitzen.
        /// </summary>
        Leistung LeistungBei75Grad { get; }
        DatanormLink IntegriertePumpe { get; }
        IGeometrieAnschlussDaten PwcEingang { get; }
        IGeometrieAnschlussDaten PwhAusgang { get; }
        /// <summary>
        /// Builds the pressure-loss calculation for the given Kv value, typically one taken from
        /// KvWertePrimär or KvWerteSekundär.
        /// </summary>
        INennweitenUnabhängigerDruckverlust GetDruckverlustBerechnung(KvWert kvWert);

    }
}

using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    /// <summary>
    /// Storage tank contract with geometry for installation checks and Kv steps for pressure loss.
    /// </summary>
    public interface IThermoTank : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IProduktMitInhalt
    {
        /// <summary>
        /// Verwendet, um bis zur maximal möglichen Kvs Größe zu iterieren, für die der Total Drucj Verlust noch höher ist als der gesetzte KVS
        /// </summary>
        KvWert[] KvWerte { get; }
        /// <summary>
        /// Pressure stage as a plain integer with no unit type.
        /// </summary>
        Int32 DruckStufe { get; }
        /// <summary>
        /// Das Volumen des ganzens Behälters. siehe Quelle:<see cref="SchalungsplanThermotankPwWarmwasserbereiter"/>
        /// </summary>
        Volumen TankVolumen { get; }
        /// <summary>
        /// Das Volumen des Tankbodens. siehe Quelle:<see cref="SchalungsplanThermotankPwWarmwasserbereiter"/>
        /// </summary>
        Volumen TankbodenVolumen { get; }
        /// <summary>
        /// Tank diameter.
        /// </summary>
        Durchmesser Durchmesser { get; }
        /// <summary>
        /// Height of the cylindrical part only.
        /// </summary>
        Länge ZylinderHöhe { get; }
        /// <summary>
        /// Kipp-Mass: dasjenige Maß welches an die Wand anstößt (z.Bsp. D). Genormte Türbreite: 78.5cm 
        /// Quelle: <see cref="TechnischeAngabenPwWarmwasserbereiter"/>
        /// </summary>
        Länge KippMass { get; }
        /// <summary>
        /// Gesamt-Bauhöhe = H + H1. Die Tanks sind jeweils isoliert. H ist die Höhe bis zur Verkleidung davon. H1 ist die Dicke der Verkleidung (Behältersockel). 
        /// Quelle: <see cref="TechnischeAngabenPwWarmwasserbereiter"/>
        /// </summary>
        Länge BauhöheH { get; }
        /// <summary>
        /// Gesamt-Bauhöhe = H + H1. Die Tanks sind jeweils isoliert. H ist die Höhe bis zur Verkleidung davon. H1 ist die Dicke der Verkleidung (Behältersockel).
        /// Quelle: <see cref="TechnischeAngabenPwWarmwasserbereiter"/>
        /// </summary>
        Länge BauhöheH1 { get; }
        /// <summary>
        /// Further installation heights; only H and H1 are described as making up the total height.
        /// </summary>
        Länge BauhöheH2 { get; }
        Länge BauhöheH3 { get; }
        /// <summary>
        /// For example, H = 1800 mm and H1 = 100 mm give a total height of 1900 mm.
        /// </summary>
        Länge BauhöheH4 { get; }
        /// <summary>
        /// Abstand des untersten Anschlusses zur nächsten Schweissnaht nach unten. z.Bsp. Heizungs Vorlauf ist circa 100mm von unterer Schweissnaht entfernt. Wichtig, wenn man zwischen 2 Tanks eine Heizungspumpe einbaut.
        /// Quelle: <see cref="TechnischeAngabenPwWarmwasserbereiter"/>
        /// </summary>
        Länge AbstandUntersterAnschlussZuUntererSchweissnaht { get; }
        /// <summary>
        /// Inner connection diameter; the flow-speed limits below refer to the inner diameter, not
        /// the outer one.
        /// </summary>
        Länge AnschlussDurchmesserInnen { get; }
        /// <summary>
        /// Ein TRinkwasser Laie darf maximal die jeweilige Maximale Strömungsgeschwindigkeit einsetzten Der 
        /// Durchmesser in Getmm bezieht immer auf den Innen statt auf den Außendurchmesse
        /// </summary>
        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitNachladung { get; }
        /// <summary>
        /// Ein TRinkwasser Laie darf maximal die jeweilige Maximale Strömungsgeschwindigkeit einsetzten Der 
        /// Durchmesser in Getmm bezieht immer auf den Innen statt auf den Außendurchmesse
        /// </summary>
        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZirkulation { get; }
        /// <summary>
        /// Ein TRinkwasser Laie darf in jedem Fall maximal die jeweilige Maximale Strömungsgeschwindigkeit einsetzten Der 
        /// Durchmesser in Getmm bezieht immer auf den Innen statt auf den Außendurchmesse
        /// </summary>
        StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitZapfung { get; }

        /// <summary>
        /// Builds the pressure-loss calculation for one Kv value from KvWerte.
        /// </summary>
        INennweitenUnabhängigerDruckverlust GetDruckverlustBerechnung(KvWert kvWert);
    }
}

using Talrovel.Material.TechnicalData.Properties;
using System;
using System.ComponentModel;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    /// <summary>
    /// Fresh-water station contract; primary and secondary pressure losses are given as
    /// characteristic curves independent of nominal width.
    /// </summary>
    public interface IFrischwasserStation : IProduktMitAnschlüssen, IProdukt, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck
    {
        /// <summary>
        /// Number of devices in the station, as a count.
        /// </summary>
        Int32 AnzahlGeräte { get; }
        /// <summary>
        /// Wärmetauscher Ausführung. E = Edelstahl, V = Vollkupfer
        /// </summary>
        WärmetauscherAusführung WärmetauscherAusführung { get; }
        /// <summary>
        /// Size class S, M or L, declared without explicit values, so reordering the members
        /// changes their numbers.
        /// </summary>
        GeräteTyp GeräteTyp { get; }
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
        /// <summary>
        /// Catalogue link to the built-in pump, not technical pump data.
        /// </summary>
        DatanormLink IntegriertePumpe { get; }
        IGeometrieAnschlussDaten PwcEingang { get; }
        IGeometrieAnschlussDaten PwhAusgang { get; }
        /// <summary>
        /// Pressure loss on the drinking-water side.
        /// </summary>
        INennweitenUnabhängigerKennlinienDruckverlust DruckverlustSekundär { get; }
        /// <summary>
        /// Pressure loss on the heating side.
        /// </summary>
        INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPrimär { get; }
    }

    /// <summary>
    /// Members have implicit values 0, 1, 2, so the default value is S.
    /// </summary>
    public enum GeräteTyp
    {
        S, M, L,
        Kompakt
    }
    /// <summary>
    /// Converted through VdiEnumConverter, which uses the localized descriptions below.
    /// </summary>
    [TypeConverter(typeof(VdiEnumConverter))]
    public enum WärmetauscherAusführung
    {
        /// <summary>
        /// Member is Cu while its resource key also reads Cu; the summary letters E and V on the
        /// properties do not match these member names.
        /// </summary>
        [EnumDescription(nameof(Resources.WärmetauscherAusführung_Cu), typeof(TechnicalDataResourceLoader))]
        Cu,
        [EnumDescription(nameof(Resources.WärmetauscherAusführung_Edelstahl), typeof(TechnicalDataResourceLoader))]
        VollEdelstahl,
        Plattenerwärmer,
        Rohrbündelerwärmer
    }
}

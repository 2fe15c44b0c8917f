using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.Fluids;

/// <summary>
/// Standardflüssigkeiten für die Berechnung im Heizungsbereich.
/// </summary>
public interface IFluid
{
    /// <summary>
    /// Anzeigename des IFluid-Stoffes.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Der Glykolanteil der Flüssigkeit
    /// </summary>
    Verhältnis GlykolGehalt { get; }

    /// <summary>
    /// Wärmekapazität des Fluid
    /// </summary>
    SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel { get; }

    /// <summary>
    /// Wärmeleitfähigkeit des Gemisches
    /// </summary>
    Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur);

     /// <summary>
    /// Dichte des Gemisches
    /// </summary>
    Dichte GetDichte(Temperatur temperatur);

    /// <summary>
    /// Kinematische Viskosität des Gemisches
    /// </summary>
    KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur);

    /// <summary>
    /// Berechnet die dynamische Viskosität für angegebene Temperatur in °C.
    /// </summary>
    DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur);

    /// <summary>
    /// Gibt dem Verdampfungsdruck (überdruck) der Flüssigkeit bei der angegebenen Temperatur zurück.
    /// </summary>
    Druck GetVerdampfungsDruck(Temperatur temperatur);
}

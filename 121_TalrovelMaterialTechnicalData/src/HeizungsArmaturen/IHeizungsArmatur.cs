using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  /// <summary>
  ///  Repräsentiert ein Heizungsventil
  /// </summary>
  public interface IHeizungsArmatur: IArmatur, IProduktMitMaximalerBetriebsTemperatur, IProduktMitMaximalemBetriebsDruck, IArmaturMitNennweite, IBerechneDruckverlustAble
    {
        /// <summary>
        ///  Da es Strangventile gibt, die einen Vor- und Rücklauf haben, deren Metadaten also gemischt sein könnten, müssen sie in bestimmten Situationen einzeln beplant werden.
        /// </summary>
        HeatingValveAssemblyType HeatingValveAssemblyType { get; }

        /// <summary>
        ///  Masse des HeizungsVentils
        /// </summary>
        Common.Domaintypes.Masse? Masse { get; }

        /// <summary>
        ///  Kennzeichnet, in welchen Bereich der Heizungsanlage das EHB verbaut wird.
        /// </summary>
        EinbauSituation[] EinbauSituationen { get; }
    }
}

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    /// <summary>
    ///     Armaturen die zur Entnahme geeignet sind.
    /// </summary>
    public interface IEntnahmeArmatur : IArmaturMitNennweitenAbhängigenDruckverlust, ITrinkwasserArmatur
    {
        /// <summary>
        /// Volumenstrom der Kaltwasserentnahme 
        /// </summary>
        Volumenstrom PwcVolumenstrom { get; }
        /// <summary>
        /// Design flow used in the calculation; nullable because it may not be given.
        /// </summary>
        Volumenstrom? Berechnungsdurchfluss { get; }

        /// <summary>
        /// Volumenstrom der Warmwasserentnahme
        /// </summary>
        Volumenstrom PwhVolumenstrom { get; }
        /// <summary>
        /// Upper flow of the draw-off valve; nullable, so it may be absent.
        /// </summary>
        Volumenstrom? ObererDurchfluss { get; }
        /// <summary>
        /// Minimum flow pressure the draw-off valve needs at its inlet.
        /// </summary>
        Druck MindestFliessdruck { get; }
        /// <summary>
        /// Largest permitted pressure difference between the cold (PWC) and hot (PWH) supply; only
        /// relevant for mixing fittings.
        /// </summary>
        DruckVerlust? MaximalerDifferenzDruckPwcPwh { get; }
        /// <summary>
        /// Flow limit set by a flow limiter, if the product has one.
        /// </summary>
        Volumenstrom? DurchflussMengenBegrenzung { get; }

        /// <summary>
        /// Gibt den maximalen Volumendurchfluss an
        /// </summary>
        Volumenstrom? MaximalerVolumendurchfluss { get; }

        /// <summary>
        /// Gibt die Eingangsfangseite des Ventils an
        /// </summary>
        IGeometrieAnschlussDaten Eingang { get; }

        /// <summary>
        /// Gibt die Ausgansseite des Ventils an
        /// </summary>
        IGeometrieAnschlussDaten Ausgang { get; }

        /// <summary>
        /// Gibt an, ob ein Arm ein Mischverbrauchendes Produkt ist
        /// </summary>
        bool IsMischverbraucher { get; }
        /// <summary>
        /// Gibt alle verfügbaren Regelungs-Ids des Produkts
        /// </summary>
        System.Collections.Generic.IEnumerable<string> AvailableReglungsIds { get; }
        /// <summary>
        /// Maximales Spülvolumen im  KW - Stromkreis
        /// </summary>
        Volumen? MaximalesSpülvolumenPwc { get; }
        /// <summary>
        /// Maximales Spülvolumen im WW - Stromkreis
        /// </summary>
        Volumen? MaximalesSpülvolumenPwh { get; }
        /// <summary>
        /// Gibt an, ob das Produkt einen Verbrühschutz besitzt
        /// </summary>
        bool? Verbrühschutz { get; }
        
    }
}

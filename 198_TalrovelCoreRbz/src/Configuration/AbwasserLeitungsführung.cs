using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration
{
    /// <summary>
    /// Pipe routing heights and switches, held separately for the Sw and Ft strategies.
    /// </summary>
    public class AbwasserLeitungsführung :RbzConfigGroup
    {

        /// <summary>
        /// Constant label, excluded from XML serialization.
        /// </summary>
        [XmlIgnore]
        public override string DisplayName => "Leitungsführung";


        /// <summary>
        /// Sw - SammelAnschlussHeight
        /// </summary>
        public double                       SammelAnschlussHeightSw { get; set; }

        /// <summary>
        /// Sw - Strang tief auf niedrigste Sammelanschluss 
        /// </summary>
        public bool                         BodenEnabledSw { get; set; }

        /// <summary>
        /// Sw -Ab Niedrigste Sammelanschluss wenn Ebene Boden
        /// </summary>
        public double                       SammelAnschlussHeightBodenSw { get; set; }

        /// <summary>
        /// Sw - Strang hoch auf höchstem Sammelanschluss
        /// </summary>
        public bool                         ObenEnabledSw { get; set; }

        /// <summary>
        /// Sw -Ab Höchster Sammelanschluss wenn als Option ausgewählt
        /// </summary>
        public double                       SammelAnschlussHeightObenSw { get; set; }

        /// <summary>
        /// Sw -Bodenabstand für die Verbindung vertikal
        /// </summary>
        public double                       MinConnectionHeightSw { get; set; }

        /// <summary>
        /// Ft -Sammelleitung
        /// </summary>
        public double                       SammelAnschlussHeightFt { get; set; }

        /// <summary>
        /// Ft - Strang tief auf niedrigste Sammelanschluss 
        /// </summary>
        public bool                         BodenEnabledFt { get; set; }

        /// <summary>
        /// Ft -Ab Niedrigste Sammelanschluss wenn Ebene Boden
        /// </summary>
        public double                       SammelAnschlussHeightBodenFt { get; set; }

        /// <summary>
        /// Ft - Strang hoch auf höchstem Sammelanschluss
        /// </summary>
        public bool                         ObenEnabledFt { get; set; }

        /// <summary>
        /// Ft -Ab Höchster Sammelanschluss wenn als Option ausgewählt
        /// </summary>
        public double                       SammelAnschlussHeightObenFt { get; set; }

        /// <summary>
        /// Ft -Bodenabstand für die Verbindung vertikal
        /// </summary>
        public double                       MinConnectionHeightFt { get; set; }

        
        
       
    }
}

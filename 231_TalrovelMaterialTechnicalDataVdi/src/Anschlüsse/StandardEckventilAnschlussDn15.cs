/*
 * Describes one fixed DN 15 supply connection as constant property values: an Ansatzstutzen form,
 * threaded joint and a 15 mm minimum diameter read as an inner diameter, with no maximum diameter
 * and not marked as a fitting connection.
 */
using System;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.Utilities;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse {
    [Serializable]
    public class StandardEckventilAnschlussDn15 : GeometrieAnschlussDatenAdapterBase, IGeometrieAnschlussDaten {

        public override AnschlussFormKennung AnschlussFormKennung => AnschlussFormKennung.Ansatzstutzen;
        /// <summary>
        /// The text form is the enum's description, so it follows AnschlussFormKennung.
        /// </summary>
        public string AnschlussFormKennungAsString => AnschlussFormKennung.GetDescription();
        public override AnschlussFunktion AnschlussFunktion => AnschlussFunktion.Zulauf;
        public override string DnString => "DN 15";
        public override bool IsArmaturenAnschluss => false;
        public override double? MaximalerVerbindungsdurchmesserInMillimeter => null;
        public override double MinimalerVerbindungsdurchmesserInMillimeter => 15;
        /// <summary>
        /// GewindeVerbindungsArt is inherited from the base class.
        /// </summary>
        public override string VerbindungsArt => GewindeVerbindungsArt;
        /// <summary>
        /// This makes the 15 mm minimum an inner diameter.
        /// </summary>
        public override VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe => VerbindungsDurchmesserAngabe.Innendurchmesser;
    }
}

/*
 * Holds the serializable CAD display configuration in two groups, riser symbols and pipe crossing
 * points, each with one setting for drinking water, waste water and heating. The constructor and
 * the deserialization hook both call InitValues, so new and deserialized instances start with
 * hatched riser symbols and AUTO_UEBERBOGEN crossings, and stored values then overwrite them. The
 * group properties are marked as user-editable, and their Display attributes give each one a
 * label, a position (Order 0 to 2) and a German description.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
using Talrovel.Core.EntityModel.Pipework.StrangSymbole;

namespace Talrovel.Core.EntityModel.Pipework.Configuration
{
    [DataContract]
    public class CadConfiguration
    {
        public CadConfiguration()
        {
            InitValues();
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            InitValues();
        }

        [DataMember]
        public ConfigurationStrangSymbole StrangSymbole { get; set; }
        [DataMember]
        public ConfigurationKreuzungspunkte Kreuzungspunkte { get; set; }

        /// <summary>
        /// Protected virtual and called from the constructor, so an override in a derived
        /// configuration runs before that class's own constructor body. Each call builds new group
        /// objects and drops the previous ones.
        /// </summary>
        protected virtual void InitValues()
        {
            StrangSymbole = new ConfigurationStrangSymbole()
            {
                AbwasserDarstellungStrangSymbol = DarstellungStrangSymbol.Schraffiert,
                TrinkwasserDarstellungStrangSymbol = DarstellungStrangSymbol.Schraffiert,
                HeizungsDarstellungStrangSymbol = DarstellungStrangSymbol.Schraffiert,
            };
            // The enum is named with its full namespace because inside this class the bare name
            // Kreuzungspunkte means the property of type ConfigurationKreuzungspunkte, which has
            // no AUTO_UEBERBOGEN member.
            Kreuzungspunkte = new ConfigurationKreuzungspunkte()
            {
                TrinkwasserKreuzungspunkte = RohrnetzOptimierung.KreuzungsPunkte.Kreuzungspunkte.AUTO_UEBERBOGEN,
                AbwasserKreuzungspunkte = RohrnetzOptimierung.KreuzungsPunkte.Kreuzungspunkte.AUTO_UEBERBOGEN,
                HeizungKreuzungspunkte = RohrnetzOptimierung.KreuzungsPunkte.Kreuzungspunkte.AUTO_UEBERBOGEN,
            };
        }
    }

    /// <summary>
    /// Crossing point display per trade; the three properties share one enum type and are ordered
    /// trinkwasser, abwasser, heizung.
    /// </summary>
    [DataContract]
    public class ConfigurationKreuzungspunkte
    {
        [UserEditableConfigurationProperty]
        [Display(Name = "Darstellung Kreuzungspunkte Trinkwasser", Order = 0,
            Description = "Legt die zeichnerische Darstellung der Kreuzungspunkte für das Gewerk Trinkwasser fest.")]
        [DataMember]
        public Kreuzungspunkte TrinkwasserKreuzungspunkte { get; set; }

        [UserEditableConfigurationProperty]
        [Display(Name = "Darstellung Kreuzungspunkte Abwasser", Order = 1,
            Description = "Legt die zeichnerische Darstellung der Kreuzungspunkte für das Gewerk Abwasser fest.")]
        [DataMember]
        public Kreuzungspunkte AbwasserKreuzungspunkte { get; set; }

        [UserEditableConfigurationProperty]
        [Display(Name = "Darstellung Kreuzungspunkte Heizung", Order = 2,
            Description = "Legt die zeichnerische Darstellung der Kreuzungspunkte für das Gewerk Heizung fest.")]
        [DataMember]
        public Kreuzungspunkte HeizungKreuzungspunkte { get; set; }
    }

    /// <summary>
    /// Riser symbol display per trade, ordered the same way as the crossing point settings.
    /// </summary>
    [DataContract]
    public class ConfigurationStrangSymbole
    {
        [UserEditableConfigurationProperty]
        [Display(Name = "Darstellung Strangsymbole Trinkwasser", Order = 0,
            Description = "Legt die zeichnerische Darstellung der Strangsymbole für das Gewerk Trinkwasser fest.")]
        [DataMember]
        public DarstellungStrangSymbol TrinkwasserDarstellungStrangSymbol { get; set; }

        [UserEditableConfigurationProperty]
        [Display(Name = "Darstellung Strangsymbole Abwasser", Order = 1,
            Description = "Legt die zeichnerische Darstellung der Strangsymbole für das Gewerk Abwasser fest.")]
        [DataMember]
        public DarstellungStrangSymbol AbwasserDarstellungStrangSymbol { get; set; }

        [UserEditableConfigurationProperty]
        [Display(Name = "Darstellung Strangsymbole Heizung", Order = 2,
            Description = "Legt die zeichnerische Darstellung der Strangsymbole für das Gewerk Heizung fest.")]
        [DataMember]
        public DarstellungStrangSymbol HeizungsDarstellungStrangSymbol { get; set; }
    }
}

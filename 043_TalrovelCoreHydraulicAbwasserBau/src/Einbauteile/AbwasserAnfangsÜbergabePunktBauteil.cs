/*
 * Defines the start transfer point of a wastewater network as an AnbindungsKanal registered for
 * the neutral foul-water and rain-water connection kinds; it installs its own Merkmale type and
 * labels its first connection.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Der Anfangsübergabepunkt, der den neutralen Anschluss hat.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.KG, componentKind.NeutraleAnbindungSchmutzwasser)]
    [ComponentKind(componentTrade.KG, componentKind.NeutraleAnbindungRegenwasser)]
    
    public class AbwasserAnfangsÜbergabePunkt : AnbindungsKanal
    {
        /// <summary>
        /// Merkmale
        /// </summary>
        public new AnfangsÜbergabePunktMerkmale Merkmale
        {
            // The cast relies on base.Merkmale holding an AnfangsÜbergabePunktMerkmale, as the
            // constructor sets it; any other type stored there would throw InvalidCastException.
            get { return (AnfangsÜbergabePunktMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Initialisiert eine neue <see cref="AbwasserAnfangsÜbergabePunkt" />-Instanz.
        /// </summary>
        public AbwasserAnfangsÜbergabePunkt()
        {
            Merkmale = new AnfangsÜbergabePunktMerkmale();
            Anschluss1.Name = "Neutraler Anschluss";
        }
    }
}

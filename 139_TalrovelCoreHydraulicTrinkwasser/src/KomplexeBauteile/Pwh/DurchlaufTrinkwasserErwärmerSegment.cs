/*
 * Represents the heated-water outlet segment of a continuous-flow water heater, a two-connector
 * component whose content volume comes from its product.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using System;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    public class DurchlaufTrinkwasserErwärmerSegment : BauteilMitZweiAnschlüssenUndAuslegungsAbhängigerBeschreibung, IEinbauteilMitInhalt
    {
        public DurchlaufTrinkwasserErwärmerSegment(AnschlussCollection anschlüsse) : base(anschlüsse)
        {
        }

        /// <summary>
        /// Returns the product's heated-water content when the product implements
        /// IProduktMitInhalt; with no product or another product type the content is zero.
        /// </summary>
        public Volumen Inhalt => (Produkt as IProduktMitInhalt)?.GetInhalt(Medium.Wh) ?? Volumen.Zero;
    }
}

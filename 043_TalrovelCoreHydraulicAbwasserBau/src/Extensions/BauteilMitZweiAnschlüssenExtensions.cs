/*
 * Copies a catalogue product's connection geometry onto a two-connection pipe component, swapping
 * the two sides when needed so that the product's orientation matches the component's flow
 * direction.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions
{
    internal static class BauteilMitZweiAnschlüssenExtensions
    {
        public static void SetzeAnschlussDaten(this BauteilMitZweiAnschlüssen bauteil, IBauteilMitZweiAnschlüssen produkt, Anschluss eingangsAnschluss)
        {
            // The swap happens only for a product going from a square first connection to a round
            // second one whose component enters at Anschluss2. A null produkt takes the else
            // branch and assigns null to both geometries.
            if (produkt?.Anschluss1 != null
                && produkt.Anschluss2 != null
                && produkt.Anschluss1.AnschlussFormKennung == AnschlussFormKennung.Eckig
                && produkt.Anschluss2.AnschlussFormKennung == AnschlussFormKennung.Rund
                && bauteil.Anschluss2 == eingangsAnschluss)
            {
                bauteil.Anschluss1.GeometrieDaten = produkt.Anschluss2;
                bauteil.Anschluss2.GeometrieDaten = produkt.Anschluss1;
            }
            else
            {
                bauteil.Anschluss1.GeometrieDaten = produkt?.Anschluss1;
                bauteil.Anschluss2.GeometrieDaten = produkt?.Anschluss2;
            }
        }
    }
}

/*
 * Copies a product's inlet and outlet geometry onto the two connections of a two-port part,
 * oriented by the design flow direction of the given section. If the product or either of its
 * geometry entries is null, nothing is assigned and both connections keep their previous data.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions
{
    public static class EinAusgangsAutomatikExtensions
    {
        public static void SetzeGeometrieDatenFürEinUndAusgang(this BauteilMitZweiAnschlüssen einbauteil, IProduktMitEinUndAusgang produkt, Teilstrecke teilstrecke)
        {
            if (produkt?.Eingang == null || produkt.Ausgang == null)
                return;

            // Whichever connection is the inlet for the section's flow direction gets the
            // product's Eingang geometry. For example, if flow enters at Anschluss2, Anschluss2
            // gets Eingang and Anschluss1 gets Ausgang.
            if (einbauteil.GetEingangsAnschluss(teilstrecke.AuslegungsFließrichtung) == einbauteil.Anschluss1)
            {
                einbauteil.Anschluss1.GeometrieDaten = produkt.Eingang;
                einbauteil.Anschluss2.GeometrieDaten = produkt.Ausgang;
            }
            else
            {
                einbauteil.Anschluss2.GeometrieDaten = produkt.Eingang;
                einbauteil.Anschluss1.GeometrieDaten = produkt.Ausgang;
            }
        }
    }
}

/*
 * Builds the Portuguese message for a balancing valve whose operating point leaves its authority
 * range, giving the range, the Kv values and a list of remedies.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Abgleichventile außerhalb von Autoritätsbereich.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv)
        {
            // Seven strings are inserted in parameter order, autoritaetMax before autoritaetMin,
            // so "60" and "25" give "de 60-25%". The layout text is HTML: a ul list with four li
            // options.
            return new DitaText($"A gama de autoridade da válvula '{ventilBezeichnung}' de {autoritaetMax}-{autoritaetMin}% (valor Kv {autoritaetMaxKv}-{autoritaetMinKv} m³/h) é deixada. Ponto de funcionamento: {ventilAutoritaet}% (valor Kv {ventilAutoritaetKv} m³/h).",
                BuildLayout($"Verificar a utilização de outras tecnologias de controlo.      <ul>\r\n  <li>Utilizar um sistema de equilibragem multiestágio com um elemento de controlo a montante.</li>\r\n  <li>Adaptar o trajeto da tubagem.</li>\r\n  <li>Alterar a sequência de produtos.</li>\r\n  <li>Alterar a gama de potências permitidas nas opções de projeto.</li>\r\n</ul>"),
                relatedGuid: nameof(RegulierVentilAusserhalbVonAutoritaetsBereich));
        }
    }
}

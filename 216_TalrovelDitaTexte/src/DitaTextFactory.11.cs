/*
 * Reports that no roof outlet exists in the section's nominal width and that a product in another
 * width was planned instead. The two widths fill the message, while the HTML hint and the id stay
 * fixed.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both widths follow the literal "DN", so callers pass bare values: ("100", "70") yields
        /// "...secção DN 100..." and "...produto em DN 70." A null argument interpolates as an
        /// empty string.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            // The hint paragraph uses neither parameter, so only the message varies between calls;
            // the id literal is spelled like the method name but is not derived from it.
            return new DitaText(
                // Meldungstext:
                $"Não existe uma saída de telhado disponível na dimensão nominal da secção DN {teilsteckenNennweite}. Em vez disso, foi projetado um produto em DN {dachablaufNennweite}.",
                // Anwenderhinweis:
                $$"""

                <html>
                  <head>
                    <META http-equiv="Content-Type" content="text/html; charset=utf-8">
                    <title></title>
                    <link rel="stylesheet" type="text/css" href="commonltr.css">
                    <style type="text/css">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
                  </head>
                  <body>
                    <div class="body taskbody">
                        <p class="p">{{$"Por favor, verifique as larguras nominais dos produtos de saída do telhado disponíveis e a largura nominal da secção correspondente."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinDachablaufInTeilstreckenNennweite");
        }
    }
}

/*
 * Builds the message that a named lifting unit cannot permanently convey the incoming volume flow.
 * A fixed hint asks for another product with suitable properties, and the id follows.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The name follows "O" directly: "HA1" yields "O HA1 não pode transmitir ...". An empty or
        /// null name leaves "O  não" with two spaces.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            // Only the message depends on the argument; the hint is fixed.
            return new DitaText(
                // Meldungstext:
                $"O {symbolname} não pode transmitir permanentemente o fluxo de volume de entrada.",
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
                        <p class="p">{{$"Por favor, selecione outro produto com as propriedades adequadas."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_HebeanlageZuKlein");
        }
    }
}

/*
 * Builds the notice that small lifting stations suit only limited use, citing a norm in brackets.
 * The hint says when their pump flow may fall below the incoming wastewater flow, and the id
 * follows.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// No arguments; the result is the same every time.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            // The hint explains the condition behind the message instead of repeating it; neither
            // string has a placeholder.
            return new DitaText(
                // Meldungstext:
                $"As pequenas estações elevatórias só são adequadas para uma utilização limitada. [DIN EN 12050-3 | Para. 1]",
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
                        <p class="p">{{$"Para as estações elevatórias de águas residuais de utilização limitada, de acordo com a norma EN 12050-3, o Qp pode ser inferior ao Qww de entrada, desde que o fabricante especifique a extensão do desvio."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_HebeanlageBegrenzteVerwendung");
        }
    }
}

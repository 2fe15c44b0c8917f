/*
 * Returns the constant notice that no pipe is available in the size of the sizing table. The HTML
 * hint repeats the message sentence, and the id names the case.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes and reads nothing, so each call builds a new DitaText with identical strings.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            // Changing the wording means editing two separate literals, the message and the hint
            // paragraph, because they are not shared.
            return new DitaText(
                // Meldungstext:
                $"Não há tubagem disponível no tamanho da tabela de dimensionamento.",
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
                        <p class="p">{{$"Não há tubagem disponível no tamanho da tabela de dimensionamento."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinRohrInBemessungstabellenGroesse");
        }
    }
}

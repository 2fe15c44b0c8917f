/*
 * Reports, for the rainwater retention calculation, how many rainfall events lack a rainfall yield
 * out of the total, together with the return period. A fixed hint follows, asking for the missing
 * values in the options.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Three strings fill the message in order: ("2", "5", "10") produces "... 2/5 eventos de
        /// precipitação ... Período de retorno: 10 anos." The period is passed as a bare number,
        /// since "anos" is already in the text.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            // None of the three values appears in the hint, so the HTML is constant across calls.
            return new DitaText(
                // Meldungstext:
                $"Para o cálculo da área de retenção de águas pluviais, {anzahlFehlend}/{gesamtAnzahl} eventos de precipitação, o rendimento da precipitação está em falta. Período de retorno: {jährlichkeit} anos.",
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
                        <p class="p">{{$"Introduza os donativos de precipitação em falta nas opções."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeineRegenspendeRRR");
        }
    }
}

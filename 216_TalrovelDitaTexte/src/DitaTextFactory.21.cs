/*
 * Reports that no pipe has a nominal width at or below that of the roof outlet. A fixed hint
 * states that a vertically draining outlet's section must not exceed the outlet width.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The width fills the message after "DN": "100" gives "... inferior ou igual ao diâmetro
        /// nominal DN 100 da saída do telhado." This is the less-or-equal sibling of
        /// AW_KeinRohrGleichDachablauf.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            // The hint has no placeholder, so its HTML never depends on the argument.
            return new DitaText(
                // Meldungstext:
                $"Não está disponível nenhum tubo cujo diâmetro nominal seja inferior ou igual ao diâmetro nominal DN {bauteilNennweite} da saída do telhado.",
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
                        <p class="p">{{$"O diâmetro nominal da secção de uma saída de telhado com uma saída vertical deve ser inferior ou igual ao diâmetro nominal da saída de telhado."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinRohrKleinerGleichDachablauf");
        }
    }
}

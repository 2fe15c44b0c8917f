/*
 * Reports that no pipe exists whose nominal width equals that of the roof outlet. A fixed hint
 * states that a horizontally draining roof outlet's section must match the outlet width.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The width goes after "DN" in the message only: "100" yields "... diâmetro nominal DN 100
        /// da saída do telhado." The vertical-outlet counterpart is
        /// AW_KeinRohrKleinerGleichDachablauf.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            // Message, hint and id are passed by position; all three are strings, so swapping two
            // of them would still compile.
            return new DitaText(
                // Meldungstext:
                $"Não está disponível nenhum tubo com um diâmetro nominal igual ao diâmetro nominal DN {bauteilNennweite} da saída do telhado.",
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
                        <p class="p">{{$"O diâmetro nominal da secção numa saída do telhado com uma saída horizontal deve ser idêntico ao diâmetro nominal da saída do telhado."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinRohrGleichDachablauf");
        }
    }
}

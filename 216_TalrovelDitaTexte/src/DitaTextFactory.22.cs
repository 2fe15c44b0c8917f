/*
 * Warns that no pipe of at least the required nominal width exists and that work continues with a
 * pipe of another width. Both widths appear in message and hint, and only the message adds a
 * bracketed norm reference.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// ("150", "125") renders "... &gt;= DN 150 disponível. Continuar com o tubo em DN 125." in
        /// both texts. The method does not check how the two widths relate.
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            // Each parameter is interpolated twice, once in the message and once in the nested
            // hint string.
            return new DitaText(
                // Meldungstext:
                $"Não existe nenhum tubo com diâmetro nominal >= DN {mindestNennweite} disponível. Continuar com o tubo em DN {rohrNennweite}. [DIN 1986-100 | Para. 14.3.2]",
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
                        <p class="p">{{$"Não existe nenhum tubo com diâmetro nominal >= DN {mindestNennweite} disponível. Continuar com o tubo em DN {rohrNennweite}."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinRohrMitNennweiteGroßGenug");
        }
    }
}

/*
 * Builds the warning that no available pipe meets the start-up condition for pressure drainage,
 * naming the selected pipe's width. The message adds a bracketed norm reference that the HTML hint
 * leaves out.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The parameter is used in both texts, so "125" shows up as "DN 125" twice: once in the
        /// message and once in the hint paragraph.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            // Inside the doubled-brace hole, the nested $ string uses single braces, which is why
            // {Rohrnennweite} is interpolated there and not left literal.
            return new DitaText(
                // Meldungstext:
                $"Não existe nenhum tubo disponível que cumpra a condição de arranque para a drenagem de pressão. Também se aplica ao tubo selecionado em DN {Rohrnennweite}. [DIN 1986-100 | Para. 14.3.5]",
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
                        <p class="p">{{$"Não existe nenhum tubo disponível que cumpra a condição de arranque para a drenagem de pressão. Também se aplica ao tubo selecionado em DN {Rohrnennweite}."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeinRohrGenuegtAnlaufbedingung");
        }
    }
}

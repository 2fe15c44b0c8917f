/*
 * Reports that the lifting unit suits only limited use because the needed useful volume is not
 * available, stating needed and maximum volume with two norm references. A fixed hint to check the
 * pressure line or the chosen unit follows.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// ("12 l", "8 l") yields "... volume útil necessário de 12 l não está disponível. (volume
        /// útil máx. = 8 l)."; the first parameter is the needed volume, the second the product
        /// maximum.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            // The hint uses neither value, so only the message varies between calls.
            return new DitaText(
                // Meldungstext:
                $"A unidade de elevação só é adequada para uma utilização limitada de acordo com a norma DIN EN 12050-3, uma vez que o volume útil necessário de {volumenDruckleitung} não está disponível. (volume útil máx. = {nutzvolumenProdukt}). [DIN EN 12056-4 | Para. 6.3]",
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
                        <p class="p">{{$"Verificar a linha de pressão ou a unidade de elevação selecionada."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_HebeanlageNutzvolumen");
        }
    }
}

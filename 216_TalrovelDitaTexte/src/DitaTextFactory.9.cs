/*
 * Reports that the actual volume flow of a section is below the target volume flow and shows both.
 * The hint paragraph repeats the message without its bracketed norm reference, and the id names
 * the check.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// ("2.1 l/s", "3.0 l/s") gives "... real da secção 2.1 l/s é inferior ao caudal volúmico
        /// pretendido de 3.0 l/s." in message and hint; the method does not compare the values.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            // Units are not added here, so callers must include them in the strings they pass.
            return new DitaText(
                // Meldungstext:
                $"O caudal volúmico real da secção {istVolumenstrom} é inferior ao caudal volúmico pretendido de {sollVolumenstrom}. [DIN 1986-100 | Para. 14.3.4]",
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
                        <p class="p">{{$"O caudal volúmico real da secção {istVolumenstrom} é inferior ao caudal volúmico pretendido de {sollVolumenstrom}."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_IstKleinerSollVolumenstrom");
        }
    }
}

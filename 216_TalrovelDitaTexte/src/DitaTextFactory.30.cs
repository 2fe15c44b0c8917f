/*
 * Reports that the summed drainage areas exceed the maximum permitted area and shows both values.
 * The hint says larger areas need verification by simulation, and the message adds a norm
 * reference.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// ("5000 m²", "6200 m²") gives "... área máxima permitida de 5000 m² (atual: 6200 m²).";
        /// units come from the caller, and the method does not compare the two values.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            // The hint reuses only the maximum, so flächenSumme appears in the message alone.
            return new DitaText(
                // Meldungstext:
                $"A soma das áreas de drenagem excede a área máxima permitida de {maximalZulässigeFläche} (atual: {flächenSumme}). [DIN 1986-100 | Para. 14.2.1]",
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
                        <p class="p">{{$"Para áreas de drenagem superiores a {maximalZulässigeFläche}, a drenagem das áreas deve ser verificada através de uma simulação."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_GesamtFlaecheZuGross");
        }
    }
}

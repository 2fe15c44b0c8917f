/*
 * Gives the courtyard-drain counterpart of the missing-rainfall warning. It pairs a fixed message
 * with a hint to enter a precipitation rate in the options, and the id.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Parameterless and stateless; this method holds its own copy of the shared hint sentence,
        /// so editing it here leaves the roof-drain variant unchanged.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            // The closing quotes set the indentation baseline, so the leading spaces common to
            // every hint line are stripped from the result.
            return new DitaText(
                // Meldungstext:
                $"Para o dimensionamento dos sumidouros de pátio, não é especificada qualquer indemnização por precipitação.",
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
                        <p class="p">{{$"Por favor, introduza uma taxa de precipitação nas opções."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_KeineRegenspendeHofAblaeufe");
        }
    }
}

/*
 * Produces the warning that main ventilation must be at least DN 70, showing the available width.
 * Message and hint paragraph carry the same sentence, and the id names the check.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The argument fills both texts: "50" yields "... pelo menos DN 70 (disponível: DN 50)."
        /// The 70 is literal text, not computed, so it is printed whatever width is passed.
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            // The hint copy of the sentence sits in the nested $ string inside the doubled-brace
            // hole, where single braces interpolate.
            return new DitaText(
                // Meldungstext:
                $"Os sistemas de ventilação principais têm de ser projectados em pelo menos DN 70 (disponível: DN {nennweite}).",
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
                        <p class="p">{{$"Os sistemas de ventilação principais têm de ser projectados em pelo menos DN 70 (disponível: DN {nennweite})."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_HauptlüftungKleinerDn70");
        }
    }
}

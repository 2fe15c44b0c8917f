/*
 * Gives the fixed message that ventilation pipe junctions must be designed at 45 degrees, with a
 * norm reference. It adds a generic hint to check the pipe network design, and the id.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Stateless and parameterless; it shares its hint sentence with AW_Lueftungsumlenkung.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            // Each method holds its own copy of the hint literal, so editing one leaves the other
            // unchanged.
            return new DitaText(
                // Meldungstext:
                $"As juntas das condutas de ventilação devem ser projectadas a 45°. [DIN 1986-100 | Para. 6.5.1]",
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
                        <p class="p">{{$"Verificar a conceção da rede de tubagens."}}</p>
                    </div>
                  </body>
                </html>
                """,
                // MeldungsId:
                "AW_LueftungszusammenFuehrungen");
        }
    }
}

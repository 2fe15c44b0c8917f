/*
 * Returns the fixed message that the transition between inside and outside may only happen in
 * horizontal pipes.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        ///      Der Übergang zwischen innen und aussen darf nur in waagerechte Rohre erfolgen.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            // The clause reference is part of the title literal; the abstract only asks to check
            // the entries, and its hole holds an interpolated string with no values.
            var ditaTitle = $"Přechod mezi vnitřním a venkovním prostředím může probíhat pouze ve vodorovných trubkách. [DIN 1986-100 | odst. 1]";
            var ditaAbstract = 
$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Zkontrolujte provedené záznamy." }</p>
    </div>
  </body>
</html>";

            return new DitaText(ditaTitle, ditaAbstract, "AW_UebergangInnenAussenInFallleitung");
        }
    }
}

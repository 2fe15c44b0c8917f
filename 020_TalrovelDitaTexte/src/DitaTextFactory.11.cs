/*
 * Builds Spanish-language messages as DitaText objects, one factory method per message. Each
 * method passes the DitaText constructor three values in the same order: a plain-text sentence, an
 * HTML page made by formatting one shared template around a detail sentence, and a string key
 * equal to the method's own name. Callers pass ready-made display strings for names, lengths,
 * temperatures or counts, and nothing here parses or checks them. The class keeps no state, so its
 * methods can be called in any order and as often as needed, each call returning a new DitaText.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Both strings are inserted as given into the plain text and into the HTML paragraph. For
        /// example, bauteilName "V1" and regelDifferenz "2K" give the plain text "La válvula
        /// termostática 'V1' no soporta la banda XP de '2K'. ..." and the same sentence inside the
        /// page.
        /// </summary>
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            // The inner string.Format runs first and its finished sentence fills the template's
            // single {0}. The CSS braces in the template are doubled ({{ and }}) because the
            // template itself goes through string.Format. A single brace there would be read as a
            // format item and make string.Format throw FormatException.
            return new DitaText(string.Format("La válvula termostática '{0}' no soporta la banda XP de '{1}'. Por favor, seleccione una válvula termostática o banda XP diferente.", bauteilName, regelDifferenz), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("La válvula termostática '{0}' no soporta la banda XP de '{1}'. Por favor, seleccione una válvula termostática o banda XP diferente.", bauteilName, regelDifferenz)), "HZ_RegulierVentilXpBandError");
        }

        /// <summary>
        /// This method takes no arguments, so every call yields the same plain text, the same HTML
        /// page and the same key.
        /// </summary>
        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            // The verbatim literal starts with a line break right after @", so the HTML text
            // begins with a newline before <html>. Inside it, "" produces one double quote, which
            // keeps the attribute values quoted.
            return new DitaText("Por razones técnicas de software, debe planificarse una sección de tubería (corta) entre el componente final y un colector.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Por razones técnicas de software, debe planificarse una sección de tubería (corta) entre el componente final y un colector."), "HZ_RohrstueckZwischenStopfenUndVerteiler");
        }

        /// <summary>
        /// The two outputs differ here: the plain text gives the cause (no mass flow could be
        /// determined), while the HTML paragraph holds only the request to check the drawn network.
        /// </summary>
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            // The template has exactly one placeholder, {0}, so the one argument after it becomes
            // the paragraph text. The charset meta tag, the commonltr.css link and the inline font
            // style are copied unchanged into the page.
            return new DitaText("No se pueden diseñar secciones parciales ya que no se podría determinar el caudal másico.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Por favor, compruebe la red dibujada."), "HZ_TeilstreckenMassenstromNichtGesetzt");
        }

        /// <summary>
        /// Unlike the method above, one sentence serves both outputs: it names the problem and asks
        /// for a check of the drawn network in a single line.
        /// </summary>
        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            return new DitaText("Sección sin flujo másico: por favor, compruebe la red dibujada.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Sección sin flujo másico: por favor, compruebe la red dibujada."), "HZ_TeilstreckeOhneMassenstrom");
        }

        /// <summary>
        /// The manufacturer names appear in quotes in the plain text. For example, ventilhersteller
        /// "X" and reglerhersteller "Y" give "...fabricante de la válvula 'X' y el regulador 'Y'."
        /// A null argument is formatted by string.Format as empty text, which shows as ''.
        /// </summary>
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            // The HTML paragraph carries a follow-up sentence rather than repeating the plain
            // text: it asks whether the combination is allowed and whether extra accessories may
            // be needed.
            return new DitaText(string.Format("Debe comprobarse la combinación de fabricante de la válvula '{0}' y el regulador '{1}'.", ventilhersteller, reglerhersteller), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Por favor, compruebe si esta combinación es admisible y si pueden ser necesarios accesorios adicionales.", ventilhersteller, reglerhersteller)), "HZ_ThermostatkopfPasstNichtZumVentil");
        }

        /// <summary>
        /// The plain text reports the invalid routing, and the HTML paragraph holds only the short
        /// request to check the network.
        /// </summary>
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return new DitaText("Trazado incorrecto de tuberías con combinación no autorizada de secciones hidráulicas.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Por favor, compruebe la red."), "HZ_UngueltigeLeitungsfuehrung");
        }

        /// <summary>
        /// kvWert arrives as a string, so the caller controls how the number looks, including the
        /// decimal separator. For example, "0,5" appears as "El componente tiene un valor KV no
        /// válido: 0,5."
        /// </summary>
        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            // The KV value appears only in the plain text. The HTML paragraph is a general request
            // to check the KV value set on the component.
            return new DitaText(string.Format("El componente tiene un valor KV no válido: {0}.", kvWert), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Por favor, compruebe el valor KV establecido para el componente.", kvWert)), "HZ_UngueltigerKvWert");
        }

        /// <summary>
        /// The plain text states the rule that the consumer's supply and return must connect to
        /// control equipment of the same hydraulic section. The HTML paragraph restates it as a
        /// check to perform.
        /// </summary>
        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            return new DitaText("La ida y el retorno del consumidor deben estar conectados a la tecnología de regulación de la misma sección hidráulica.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Compruebe si la ida y el retorno del consumidor se dirigen a la misma tecnología de regulación."), "HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten");
        }

        /// <summary>
        /// bauteilName fills the consumer-type slot. For example, "Radiador" gives "El consumidor
        /// de tipo 'Radiador' no está totalmente conectado."
        /// </summary>
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            // The HTML paragraph states the rule behind the message: a consumer unit must be
            // either not connected at all or connected completely.
            return new DitaText(string.Format("El consumidor de tipo '{0}' no está totalmente conectado.", bauteilName), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Una unidad de consumo no debe estar conectada en absoluto o debe estar conectada completamente.", bauteilName)), "HZ_VerbraucherNichtVollständigAngeschlossen");
        }

        /// <summary>
        /// bauteil is placed in quotes as the consumer's name in the plain text, for example "No se
        /// ha introducido potencia en el consumidor 'R1'."
        /// </summary>
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            // The page holds only the instruction to set the power on the consumer, so the
            // consumer name appears only in the plain text.
            return new DitaText(string.Format("No se ha introducido potencia en el consumidor '{0}'.", bauteil), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Por favor, ajuste la potencia en el consumidor.", bauteil)), "HZ_VerbraucherOhneLeistung");
        }

        /// <summary>
        /// Both temperatures are strings, so the caller must include any unit. For example, "70 °C"
        /// and "75 °C" give "La temperatura del flujo primario 70 °C debe ser mayor que la
        /// temperatura del flujo secundario 75 °C."
        /// </summary>
        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // Argument order matters. The first parameter fills {0} as the primary temperature and
            // the second fills {1} as the secondary one, so swapping them reverses the statement.
            return new DitaText(string.Format("La temperatura del flujo primario {0} debe ser mayor que la temperatura del flujo secundario {1}.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Compruebe las temperaturas a la entrada y a la salida del intercambiador de calor.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur)), "HZ_WT_PrimaerGroesserSekundaerTemperatur");
        }

        /// <summary>
        /// This is a fixed message. The plain text states that no pump was found, and the HTML
        /// paragraph asks for a pump to be added to the circulation circuit.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return new DitaText("No hay bomba en el circuito de circulación.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Por favor, añada una bomba al circuito de circulación."), "InDemZirkulationskreisWurdeKeinePumpeGefunden");
        }

        /// <summary>
        /// bauteil is quoted inside the sentence, for example "Componente no válido: 'T1' en la
        /// sección inliner."
        /// </summary>
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            // The plain text and the HTML paragraph come from two separate string.Format calls
            // with the same format and argument. Changing one literal without the other makes the
            // two outputs differ.
            return new DitaText(string.Format("Componente no válido: '{0}' en la sección inliner.", bauteil), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Componente no válido: '{0}' en la sección inliner.", bauteil)), "InlinerBauteilUngueltig");
        }

        /// <summary>
        /// The plain text and the HTML paragraph are the same literal written twice, so both must
        /// be edited together to stay identical.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            return new DitaText("Existe un componente de cabecera inliner sin un componente base correspondiente.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Existe un componente de cabecera inliner sin un componente base correspondiente."), "InlinerFussbauteilFehlt");
        }

        /// <summary>
        /// Fixed message. The same sentence about the insulated inner pipe is used for both
        /// outputs.
        /// </summary>
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            return new DitaText("La tubería interior Inliner no debe estar aislada.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "La tubería interior Inliner no debe estar aislada."), "InlinerInnenRohrGedaemmt");
        }

        /// <summary>
        /// Fixed message about assigning pre-insulated pipe material to the inner pipe. The literal
        /// is repeated for the HTML paragraph.
        /// </summary>
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            return new DitaText("No se puede asignar ningún material de tubería preaislado a la tubería interior inliner.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "No se puede asignar ningún material de tubería preaislado a la tubería interior inliner."), "InlinerInnenRohrVorGedaemmt");
        }

        /// <summary>
        /// This is the counterpart of InlinerFussbauteilFehlt: that method reports a head component
        /// without a base, and this one reports a base component without a head.
        /// </summary>
        public static DitaText InlinerKopfbauteilFehlt()
        {
            return new DitaText("Existe un componente de base inliner sin un componente de cabeza correspondiente.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Existe un componente de base inliner sin un componente de cabeza correspondiente."), "InlinerKopfbauteilFehlt");
        }

        /// <summary>
        /// innenrohrlaenge fills {0} as the section length and aussenrohrlaenge fills {1} as the
        /// sum of the casing pipes. For example, "12 m" and "11,5 m" give "La longitud de la
        /// sección inliner (12 m) no corresponde a la suma de los tubos de revestimiento (11,5 m)."
        /// </summary>
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            // Both outputs format the same sentence with the arguments in the same order, so the
            // two lengths appear in the same positions in the plain text and the page.
            return new DitaText(string.Format("La longitud de la sección inliner ({0}) no corresponde a la suma de los tubos de revestimiento ({1}).", innenrohrlaenge, aussenrohrlaenge), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("La longitud de la sección inliner ({0}) no corresponde a la suma de los tubos de revestimiento ({1}).", innenrohrlaenge, aussenrohrlaenge)), "InlinerLaengeUngueltig");
        }

        /// <summary>
        /// rohr1 is printed to the left of "!=" and rohr2 to the right. For example, "DN20" and
        /// "DN25" give "...inliner: 'DN20' != 'DN25'."
        /// </summary>
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            return new DitaText(string.Format("Tuberías diferentes para dos tramos consecutivos de inliner: '{0}' != '{1}'.", rohr1, rohr2), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Tuberías diferentes para dos tramos consecutivos de inliner: '{0}' != '{1}'.", rohr1, rohr2)), "InlinerRohreMuessenGleichSein");
        }

        /// <summary>
        /// Symbol fills {0} as the component and Ursache fills {1} inside the parentheses after
        /// "Causa:". The same text is used in both outputs.
        /// </summary>
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            // The "Error interno" prefix is part of the literal in both format strings, so it
            // appears in the plain text and in the page.
            return new DitaText(string.Format("Error interno: El componente {0} no se puede crear. (Causa: {1})", Symbol, Ursache), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Error interno: El componente {0} no se puede crear. (Causa: {1})", Symbol, Ursache)), "Internal_BauteilFuerSymbolKannNichtErstelltWerden");
        }

        /// <summary>
        /// This internal-error message has no parameters. It gives the same fixed sentence about
        /// the unset calculated minimum nominal diameter in both outputs.
        /// </summary>
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return new DitaText("Error interno: diámetro nominal mínimo calculado no ajustado en el consumidor de la unidad de regulación de presión", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Error interno: diámetro nominal mínimo calculado no ajustado en el consumidor de la unidad de regulación de presión"), "Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit");
        }

        /// <summary>
        /// Knoten is shown as the node ID and Netzwerk as the network. For example, "17" and "Red
        /// A" give "Otro nodo con el ID 17 ya está en la red Red A."
        /// </summary>
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            return new DitaText(string.Format("Otro nodo con el ID {0} ya está en la red {1}.", Knoten, Netzwerk), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Otro nodo con el ID {0} ya está en la red {1}.", Knoten, Netzwerk)), "Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk");
        }

        /// <summary>
        /// The HTML paragraph tells the user to open the room-drawing tool view and check the room
        /// configuration, while the plain text only reports that the configuration cannot be
        /// loaded.
        /// </summary>
        public static DitaText InvalidRoomConfiguration()
        {
            // This is an ordinary string literal, not a verbatim one, so \" puts literal quote
            // marks around the tool name. They pass into the page unchanged, because string.Format
            // leaves quotes alone.
            return new DitaText("No se puede cargar la configuración establecida para la sala para el dibujo basado en sala.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Active la vista de la herramienta \"Dibujo en sala\" y compruebe la configuración de la sala."), "InvalidRoomConfiguration");
        }

        /// <summary>
        /// Fixed message requiring each flow path to end at a consumer. The same sentence is used
        /// for both outputs.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new DitaText("Cada flujo debe terminar en un consumidor.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Cada flujo debe terminar en un consumidor."), "JederFliesswegMussGenauEinEndbauteilEnthalten");
        }

        /// <summary>
        /// This is the start-side counterpart of the previous method: each flow path must contain
        /// exactly one starting component.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText("Cada flujo debe contener exactamente un componente inicial.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Cada flujo debe contener exactamente un componente inicial."), "JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// Fixed message: the flow path contains no chiller. The literal is repeated for the HTML
        /// paragraph.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new DitaText("El recorrido del flujo no incluye un generador de frío.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "El recorrido del flujo no incluye un generador de frío."), "KaelteFliesswegEnthaeltKeinenKaelteerzeuger");
        }

        /// <summary>
        /// Anzahl is a string placed directly before "generadores", for example "3" gives "No se
        /// admite una trayectoria de flujo con 3 generadores en serie."
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            // The page gives advice instead of the count: it asks the user to make sure the flow
            // direction towards the consumers is always clearly defined.
            return new DitaText(string.Format("No se admite una trayectoria de flujo con {0} generadores en serie.", Anzahl), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("Por favor, compruebe que la dirección del flujo hacia los consumidores está siempre claramente definida.", Anzahl)), "KaelteFliesswegEnthaeltZuVieleKaelteerzeuger");
        }

        /// <summary>
        /// mischerTemperatur is the temperature set on the mixer ({0}) and vorlaufTemperatur is the
        /// temperature at the mixer inlet ({1}). For example, "6 °C" and "8 °C" report the set 6 °C
        /// as lower than the inlet 8 °C.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            return new DitaText(string.Format("La temperatura de flujo especificada {0} del mezclador es inferior a la temperatura {1} a la entrada del mezclador.", mischerTemperatur, vorlaufTemperatur), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("La temperatura de flujo especificada {0} del mezclador es inferior a la temperatura {1} a la entrada del mezclador.", mischerTemperatur, vorlaufTemperatur)), "KaelteMischerVorlaufTemperaturZuKlein");
        }

        /// <summary>
        /// The percent sign is a literal after {0}, so callers pass the bare number. For example,
        /// "80" gives "El generador de frío cubre el 80% de la necesidad máxima.", while "80%"
        /// would print "80%%".
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            return new DitaText(string.Format("El generador de frío cubre el {0}% de la necesidad máxima.", anteilInProzent), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("El generador de frío cubre el {0}% de la necesidad máxima.", anteilInProzent)), "KaelteQAbgabeKaelteErzeugerAnteilBedarf");
        }

        /// <summary>
        /// The plain text only says that the chiller output is missing. The HTML paragraph adds
        /// that the pipe network is then sized only from the total power of the consumers.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            return new DitaText("Aún no se ha introducido la potencia de salida del generador de frío.", string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "No se ha especificado la potencia del generador de frío. La red de tuberías se dimensiona únicamente en función de la potencia totalizada de los consumidores."), "KaelteQAbgabeKaelteErzeugerNichtAngegeben");
        }

        /// <summary>
        /// The parameter names indicate kW values, but the strings are inserted as given. For
        /// example, "12 kW" and "15 kW" give "La potencia del generador de frío (12 kW) no es
        /// suficiente para abastecer al mayor consumidor (15 kW)."
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // The chiller power fills the first parentheses and the largest consumer's power fills
            // the second. Both outputs use that same order.
            return new DitaText(string.Format("La potencia del generador de frío ({0}) no es suficiente para abastecer al mayor consumidor ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW), string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", string.Format("La potencia del generador de frío ({0}) no es suficiente para abastecer al mayor consumidor ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW)), "KaelteQAbgabeKaelteErzeugerZuKlein");
        }
    }
}

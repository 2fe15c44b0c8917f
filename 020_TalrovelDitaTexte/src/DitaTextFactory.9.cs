/*
 * Builds Spanish user messages about component data, pipe sizing, flow velocities and network
 * layout. Each message is a DitaText that pairs a plain sentence with a small HTML page. Every
 * method fills Inhalt1 from its string arguments by interpolation. It then puts either that
 * sentence or a fixed hint into the same HTML skeleton as Inhalt2, and passes its own name via
 * nameof as the third argument. The methods share no state and can be called in any order, and all
 * values arrive as ready-formatted strings, so the caller supplies units and number formatting.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that labelling characteristics of components and sections could not be loaded.
        /// The caller's error text follows a colon, and the HTML paragraph repeats the whole
        /// sentence.
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            // Interpolating a null Fehlermeldung gives an empty string, so the sentence then ends
            // after the colon and space instead of throwing.
            string Inhalt1 = $"Error al cargar las características de etiquetado de componentes y secciones: {Fehlermeldung}";
            // This is the HTML skeleton every method here uses. In this interpolated verbatim
            // string, doubled braces in the style rule come out as single braces and doubled
            // quotes as single quotes. The paragraph content is the only hole.
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            // nameof fixes the third argument to this method's name at compile time, so renaming
            // the method also changes the identifier the DitaText carries.
            return new DitaText(Inhalt1, Inhalt2, nameof(FehlerBeimLadenDerBauteilBeschriftungsmerkmale));
        }

        /// <summary>
        /// Reports that product data for a component could not be initialised. The first two
        /// arguments appear in single quotes and the details after a label, for example ("V1",
        /// "X9", "timeout") gives "...componente 'V1'. Identificador del producto: 'X9'. Detalles:
        /// timeout."
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            string Inhalt1 = $"Error al inicializar los datos de producto del componente '{Bauteil}'. Identificador del producto: '{DatanormLink}'. Detalles: {Fehlerbeschreibung}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FehlerBeimLadenDerProduktDatenVonBauteil));
        }

        /// <summary>
        /// Takes no arguments, so both texts are constant. Unlike most methods here, the HTML does
        /// not repeat Inhalt1 and instead asks the reader to check the drawing.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            string Inhalt1 = "Sección conectada incorrectamente.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Por favor, compruebe el dibujo."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FehlerhaftAngeschlosseneTeilstrecke));
        }

        /// <summary>
        /// Argument order matters: the first value is the count that was set and the second is the
        /// count it was corrected to. For example ("4", "2") reads "se ha corregido de 4 a 2".
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            string Inhalt1 = $"El número especificado de aparatos en la estación de agua dulce se ha corregido de {festgelegteanzahl} a {maximaleanzahl}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FestgelegteAnzahlGeraeteZirkulationKorrigiert));
        }

        /// <summary>
        /// Reports that the only available product for a named apparatus loses too much pressure at
        /// the design flow. The order is apparatus name, its pressure loss, the flow rate, then the
        /// permitted maximum, each inserted as passed.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string druckverlust, string auslegungsvolumenstrom, string maximalZulässigerDruckverlust)
        {
            string Inhalt1 = $"El único producto disponible de '{apparat}' tiene una pérdida de presión de {druckverlust} con un caudal volumétrico de {auslegungsvolumenstrom}, lo que excede la pérdida de presión máxima permitida {maximalZulässigerDruckverlust}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FestgelegterApparatHatZuHohenDruckverlust));
        }

        /// <summary>
        /// The sentence names the exceeded maximum velocity, the available diameter after "DN ",
        /// and in parentheses the velocity in the largest pipe with its flow. For example ("2 m/s",
        /// "50", "2,4 m/s", "5 l/s") ends in "DN 50 (2,4 m/s con 5 l/s)."
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            string Inhalt1 = $"Máx. La velocidad máxima de flujo de {maximale_Fliessgeschwindigkeit} se sobrepasa con el diámetro nominal disponible DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} con {Volumenstrom}).";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, compruebe     <ul>
  <li>los materiales de tubería utilizados</li>
  <li>la determinación de los diámetros nominales en los apartados anteriores</li>
  <li>los caudales</li>
  <li>el trazado de la tubería</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross));
        }

        /// <summary>
        /// Same layout as the method above with one extra leading argument, auswahlGrund, inserted
        /// right after "Velocidad de flujo". Every later parameter therefore shifts one position,
        /// and callers must pass the reason first.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            string Inhalt1 = $"Máx. Velocidad de flujo {auswahlGrund} de {maximale_Fliessgeschwindigkeit} se excede con el diámetro nominal disponible DN {Nennweite} ({Fliessgeschwindigkeit_von_groesstem_Rohr} con {Volumenstrom}).";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Compruebe     <ul>
  <li>los materiales de tubería utilizados</li>
  <li>la determinación de los diámetros nominales en los apartados anteriores</li>
  <li>los caudales</li>
  <li>el trazado de la tubería</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw));
        }

        /// <summary>
        /// Reports a flow velocity below the minimum for a section type, with the type in single
        /// quotes. The sentence closes with a fixed bracketed reference to a standard clause.
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            string Inhalt1 = $"La velocidad de flujo {geschwindigkeitAktuell} en la sección de tipo '{teilstreckenTyp}' es demasiado baja. Debe ser al menos {geschwindigkeitMin}. [DIN 1986-100 | Párr. 14.1.5.3]";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Por favor, compruebe las velocidades de flujo establecidas en las opciones y seleccione filas de tuberías adecuadas si es necesario."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliessgeschwindigkeitMinUnterschritten));
        }

        /// <summary>
        /// The order is section number, the maximum from the pipe filter, the reduced maximum, and
        /// the zeta threshold. For example ("12", "2 m/s", "1,5 m/s", "5") reads "...se redujo a
        /// 1,5 m/s debido a un valor zeta &gt;= 5."
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten)
        {
            // This is an interpolated verbatim string, but it has no backslashes or line breaks,
            // so it reads the same as a regular interpolated string.
            string Inhalt1 = $@"La velocidad máxima de flujo no se cumple para la sección {teilstreckenNummer}. La velocidad máxima de flujo especificada de {maxFließgeschwindigkeitGemäßRohrFilter} se redujo a {maxGeschwindigkeitBeiGroßemZetaWert} debido a un valor zeta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliessgeschwZuGrossWegenZetawertZuGross));
        }

        /// <summary>
        /// Both texts are constant. The HTML paragraph repeats the sentence as a separate literal
        /// instead of using Inhalt1, so a wording change must be made in both places to keep them
        /// equal.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            string Inhalt1 = "El recorrido del flujo no contiene consumidores.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"El recorrido del flujo no contiene consumidores."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliesswegEnthaeltKeinenVerbraucher));
        }

        /// <summary>
        /// Anzahl is inserted as given. For example "3" yields "La red de tuberías contiene 3
        /// consumidores. Sólo se permite uno."
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            string Inhalt1 = $"La red de tuberías contiene {Anzahl} consumidores. Sólo se permite uno.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliesswegEnthaeltZuVieleVerbraucher));
        }

        /// <summary>
        /// Reports that the flow path is wrongly tied into the cold-water circuit. The $ prefix has
        /// no holes, so Inhalt1 is constant and the HTML repeats it.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            string Inhalt1 = $"El paso de caudal no está correctamente integrado en el circuito de agua fría.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliesswegFalschInPwccEingebunden));
        }

        /// <summary>
        /// Prefixes the caller's reason with a fixed lead-in and a colon. A null reason leaves only
        /// the lead-in, and the HTML repeats the whole sentence.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            string Inhalt1 = $"Caudal no dimensionable: {Fehlermeldung}";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliesswegNichtDimensionierbar));
        }

        /// <summary>
        /// Constant message for a flow path that has no start component. It has no closing period,
        /// unlike most sentences here.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            string Inhalt1 = $"Caudal sin componente de arranque";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliesswegOhneStartbauteil));
        }

        /// <summary>
        /// Constant message that a heating circuit with a valve radiator must not hold an extra
        /// thermostatic valve. The HTML repeats it.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            string Inhalt1 = $"El circuito de calefacción con radiador de válvula no debe contener una válvula termostática adicional.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FliesswegVentilHkMitThermostatventil));
        }

        /// <summary>
        /// Produces exactly the same Inhalt1 and HTML as the smaller-diameter variant below. Only
        /// the third argument differs, so code that must tell the two cases apart has to use that
        /// identifier.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string Inhalt1 = $"'{Bauteil}' no está disponible en ancho nominal de sección. Está diseñado en DN {Nennweite}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Shares its text with the larger-diameter variant above. The component appears in single
        /// quotes and Nennweite after "DN ", for example ("Valve", "32") gives "...Está diseñado en
        /// DN 32."
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string Inhalt1 = $"'{Bauteil}' no está disponible en ancho nominal de sección. Está diseñado en DN {Nennweite}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// The text adds "como producto neutro" before the diameter. It is identical to the
        /// smaller-diameter neutral variant, so only the nameof identifier separates the two.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string Inhalt1 = $"'{Bauteil}' no está disponible en ancho nominal de sección. Está diseñado como producto neutro en DN {Nennweite}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Same text as the larger-diameter neutral variant, differing only in the identifier
        /// passed as the third argument.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            string Inhalt1 = $"'{Bauteil}' no está disponible en ancho nominal de sección. Está diseñado como producto neutro en DN {Nennweite}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Takes only the component name, with no diameter. The sentence says the calculation went
        /// on with the matching neutral product.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            string Inhalt1 = $"No se encontró el producto seleccionado para el componente '{Bauteil}'. El cálculo se ha continuado con el producto neutro correspondiente.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet));
        }

        /// <summary>
        /// The sentence tells the reader the calculation continues with a zeta value of 0. This
        /// method only reports that and sets no value itself. Component and diameter appear as
        /// passed.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            string Inhalt1 = $"No se almacena ningún valor zeta para el componente '{Bauteil}' en DN {Nennweite}. El cálculo continúa con un valor zeta de 0.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDasBauteilIstKeinZetawertHinterlegt));
        }

        /// <summary>
        /// Aussendurchmesser is inserted directly after "de", so the caller must include any unit.
        /// The HTML repeats the sentence.
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            string Inhalt1 = $"No hay aislamiento para el diámetro exterior de la tubería de {Aussendurchmesser}.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung));
        }

        /// <summary>
        /// Constant message that no product could be found for at least one fitting. It names none
        /// of the fittings.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            string Inhalt1 = $"No se ha podido determinar ningún producto para al menos un accesorio.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Inhalt1}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden));
        }

        /// <summary>
        /// Only Inhalt1 names the floor-heating component. The HTML gives a generic request to
        /// enter a circuit length, so the component name is absent there.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            string Inhalt1 = $"No se ha introducido ninguna longitud de circuito de calefacción en la calefacción por suelo radiante '{bauteil}'.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, introduzca una longitud de circuito de calefacción para la calefacción por suelo radiante."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FussbodenheizungOhneLaenge));
        }

        /// <summary>
        /// Works like the length variant above. The component name goes only into Inhalt1, and the
        /// HTML asks generically for an R value.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            string Inhalt1 = $"No se ha introducido ningún valor R en la calefacción por suelo radiante '{bauteil}'.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, introduzca un valor R para la calefacción por suelo radiante."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(FussbodenheizungOhneRWert));
        }

        /// <summary>
        /// Both texts are constant. The sentence states the rule that each hydraulic network needs
        /// a pump, and the HTML suggests adding one or checking the piping.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            string Inhalt1 = $"Una bomba debe estar presente en cada red hidráulica.";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Por favor, añada una bomba o compruebe el trazado de las tuberías."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(GenauEinePumpeProHydraulischemKreis));
        }

        /// <summary>
        /// Maximum-velocity counterpart to FliessgeschwindigkeitMinUnterschritten, with the same
        /// bracketed reference but no section type. Its arguments are the actual and the maximum
        /// velocity, in that order.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            string Inhalt1 = $"La velocidad de flujo {geschwindigkeitAktuell} en la sección es demasiado alta. No debe superar {geschwindigkeitMax}. [DIN 1986-100 | Párr. 14.1.5.3]";
            string Inhalt2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Seleccione filas de tuberías adecuadas en las opciones."}</p>
    </div>
  </body>
</html>";
            return new DitaText(Inhalt1, Inhalt2, nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
        }
    }
}

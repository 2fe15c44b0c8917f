/*
 * Builds French notices for a piping and heating calculation, each as a plain sentence paired with
 * a small HTML page and wrapped in a DitaText. Every method formats a fixed sentence with strings
 * supplied by the caller. It then puts a paragraph into a shared HTML skeleton and passes the
 * sentence, the page and its own method name to the DitaText constructor. The paragraph either
 * repeats that sentence or carries a separate remedy hint. The methods share no state, can be
 * called in any order, and build fresh strings on each call; the skeleton is copied into every
 * method, so a styling change must be made in each copy.
 */
using System;
using System.Reflection;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that a component is not available in the section's nominal size and was
        /// calculated product-neutral in another DN; both arguments are inserted as given, so any
        /// units or formatting must already be in them.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string  Nennweite) 
        
        {

			// The arguments are already strings, so string.Format applies no culture or number
			// formatting here; {0} receives the component and {1} the nominal size, e.g. "T-piece"
			// and "25" give "...en DN 25...".
			var plaintext = string.Format("Le format '{0}' n'est pas disponible dans le diamètre nominal des tronçons. Il est conçu en DN {1} de manière neutre par rapport au produit.", Bauteil, Nennweite);

			// The verbatim interpolated string writes literal quotes as doubled quotes and literal
			// CSS braces as {{ }}. Only {plaintext} is a hole, so the page's single paragraph
			// shows the same sentence as the plain text.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            // GetCurrentMethod().Name yields this method's own name, which becomes the third value
            // of the DitaText, so renaming the method also changes that value.
            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Same pattern as the previous method, but with only the component name: the calculation
        /// went on with the neutral product, and no size is reported.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil) 
        
        {

			// A single {0} placeholder takes the component name; the HTML below reuses this exact
			// sentence.
			var plaintext = string.Format("Le produit sélectionné n'a pas été trouvé pour l'élément de construction '{0}'. Le calcul a été poursuivi avec le produit neutre correspondant.", Bauteil);

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports a component and nominal size that have no zeta value; the message tells the user
        /// that the calculation continues with zero for it.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string  Nennweite) 
        
        {

			// The zero in the text is part of the fixed literal and not a parameter; only
			// component and DN are filled in.
			var plaintext = string.Format("Aucune valeur zéta n'est définie pour l'élément de construction '{0}' en DN {1}. Le calcul se poursuit avec une valeur zêta de 0.", Bauteil, Nennweite);

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Takes the pipe outer diameter already formatted by the caller and reports that no
        /// insulation exists for it.
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser) 
        
        {

			// With one argument, "50 mm" would produce "...tuyau de 50 mm, il n'y a pas
			// d'isolation."
			var plaintext = string.Format("Pour le diamètre extérieur du tuyau de {0}, il n'y a pas d'isolation.", Aussendurchmesser);

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Takes no parameters and reports that no product could be found for at least one fitting;
        /// it does not say which one.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden() 
        
        {

			// string.Format is called without arguments but still parses the text, so a literal
			// brace added to this sentence would have to be doubled or the call throws
			// FormatException.
			var plaintext = string.Format("Aucun produit n'a pu être déterminé pour au moins une robinetterie.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
		/// Fußbodenheizung: Länge nicht angegeben
		/// </summary>
		public static DitaText FussbodenheizungOhneLaenge(string bauteil) 
        {
			// The @ prefix only makes the literal verbatim; the text holds no backslashes or line
			// breaks, so the result matches a regular literal.
			var plaintext = string.Format(@"Aucune longueur de circuit de chauffage n'a été saisie dans le chauffage au sol '{0}'.", bauteil);

			// In this method the paragraph is not the plain text but a request to enter a heating
			// circuit length, so plain and HTML output deliberately differ.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Veuillez saisir une longueur de circuit de chauffage pour le chauffage au sol.", bauteil) }</p>
    </div>
  </body>
</html>";



            // The plain text holds the problem and the HTML holds the action; a consumer of the
            // DitaText sees different wording depending on which part it shows.
            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

		/// <summary>
		/// Fußbodenheizung: R-Wert nicht angegeben
		/// </summary>
		public static DitaText FussbodenheizungOhneRWert(string bauteil) 
        {
			// The only placeholder {0} receives bauteil.
			var plaintext = string.Format("Aucune valeur R n'est saisie dans le chauffage au sol '{0}'.",  bauteil);

			// The expression inside the hole is an ordinary string literal, so its characters are
			// not interpolation braces; this paragraph has no placeholder.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Veuillez saisir une valeur R pour le chauffage par le sol.", bauteil) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }


		///<summary>
		///genau eine Pumpe pro hydraulischen Kreis
		///</summary>
		public static DitaText GenauEinePumpeProHydraulischemKreis() 
        {
			// The text contains no placeholders, so string.Format returns it unchanged as long as
			// it contains no braces.
			var plaintext = string.Format("Chaque réseau hydraulique doit comporter une pompe.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Veuillez ajouter une pompe ou contrôler le tracé des conduites.") }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports a flow velocity above the permitted maximum; both values arrive as formatted
        /// strings, in the order current and then maximum.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(String geschwindigkeitAktuell, String geschwindigkeitMax) 
        
        {

			// {0} is the current velocity and {1} the limit. For example, "2,8 m/s" and "2,5 m/s"
			// produce a sentence saying 2,8 m/s is too high and may be at most 2,5 m/s; the
			// bracketed standard reference is fixed text.
			var plaintext = string.Format(@"La Vitesse d'écoulement {0} dans le tronçon est trop élevée. Elle doit être au maximum de {1}. [DIN 1986-100 | Paragraphe 14.1.5.3]", geschwindigkeitAktuell, geschwindigkeitMax);

			// The hole contains an interpolated string with no holes, which is then passed to
			// string.Format; the paragraph tells the user to choose suitable pipe series in the
			// options.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format($@"Sélectionner dans les options les séries de tuyaux appropriées.")}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports that the residual pressure set in the options is exceeded; the first argument is
        /// the configured limit and the second the value that occurs.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(String restdruck, String vorhandenerRestdruck) 
        
        {

			// The order matters: {0} appears as the setting and {1} in parentheses as the actual
			// value, so swapping the arguments would reverse their meaning in the sentence.
			var plaintext = string.Format(@"La pression résiduelle de {0} réglée dans les options est dépassée ({1}).", restdruck, vorhandenerRestdruck);

			// The paragraph embeds a verbatim literal that spans several lines and contains a <ul>
			// list, so the HTML page carries two remedies as list items.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format(@"Veuillez vérifier l'utilisation d'autres techniques de régulation.     <ul>
  <li>Éliminez les pressions résiduelles par le biais du raccord de retour.</li>
  <li>Utilisez une régulation à plusieurs niveaux avec un organe de régulation en amont.</li>
</ul>")}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Success counterpart of the residual pressure check: it confirms that hydraulic balancing
        /// was done and reports the largest deviation.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck) 
        
        {

			// The single argument is placed as the maximum deviation; the HTML below repeats this
			// sentence unchanged.
			var plaintext = string.Format(@"L'équilibrage hydraulique a été effectué. L'écart maximal est de {0}.", maxRestDruck);

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }



        /// <summary>
        /// Takes no parameters and reports a heating flow path that has no heat generator; the
        /// plain text and the HTML carry the same sentence.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger() 
        
        {

			var plaintext = string.Format("Le parcours de chauffage ne contient pas de générateur de chaleur.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports a heating flow path with more than one return fitting; it has no parameters, so
        /// the affected path is not named in the text.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung() 
        
        {

			var plaintext = string.Format("Le chemin d'écoulement du chauffage contient plus d'un raccord de retour.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports more than one valve separating partial sections in a heating flow path; it is
        /// built like the neighbouring flow path notices.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil() 
        
        {

			var plaintext = string.Format("Le chemin d'écoulement du chauffage contient plus d'une vanne d'arrêt séparant des tronçons partiels.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports more than one thermostatic valve in a heating flow path; plain text and HTML are
        /// identical.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil() 
        
        {

			var plaintext = string.Format("Le chemin d'écoulement du chauffage contient plus d'une vanne thermostatique.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports a flow path with too many heat generators in series; the count comes in as a
        /// string and is placed into the sentence.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(String Anzahl) 
        
        {

			// With Anzahl = "3" the text reads "Un chemin d'écoulement avec 3 générateurs en série
			// n'est pas supporté."
			var plaintext = string.Format("Un chemin d'écoulement avec {0} générateurs en série n'est pas supporté.",  Anzahl);

			// The HTML paragraph asks the user to check that the flow direction to the devices is
			// always clearly determined, instead of repeating the count.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Veuillez vérifier que le sens d'écoulement vers les appareils est toujours clairement déterminé.",  Anzahl) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports that the draw-off flow of the drinking water installation is below the fire
        /// water demand on a section; the first argument is the available flow and the second the
        /// demand.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(String EntnahmeVolumenstrom, String Löschwasserbedarf) 
        
        {

			// {0} is the available flow and {1} the required fire water demand; the bracketed
			// reference is part of the literal.
			var plaintext = string.Format("Le débit volumique de prélèvement de l'installation d'eau potable de {0} est inférieur au besoin en eau d'extinction de {1} sur un tronçon partiel. [DIN 1988-600 | Paragraphe 4.2]",  EntnahmeVolumenstrom, Löschwasserbedarf);

			// The paragraph text has no placeholders, so only the remedy appears there and neither
			// flow value is shown in the HTML.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("L'installation des conduites doit être modifiée au niveau de la construction ou les hydrants muraux doivent être alimentés par une installation de surpression séparée conformément à la norme DIN 14462.",  EntnahmeVolumenstrom, Löschwasserbedarf) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports that the maximum permitted flow pressure of a hydrant component is exceeded; the
        /// arguments are limit, component and excess, in that order.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss) 
        
        {

			// Example: "2,0 bar", "WH-1" and "0,4 bar" give "...autorisée de 2,0 bar de WH-1 est
			// dépassée de 0,4 bar...".
			var plaintext = string.Format("La pression d'écoulement maximale autorisée de {0} de {1} est dépassée de {2}. [DIN 14462 | Paragraphe 4.1.4]",  maximaler_Druck, Bauteil, Druckueberschuss);

			// The verbatim literal in the hole holds an HTML list of six points to check, so the
			// page shows a checklist rather than the problem sentence.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format(@"Veuillez vérifier : <ul>
  <li>la pression d'alimentation minimale du niveau de pression</li>
  <li>la pression d'écoulement maximale de l'hydrante dans les options de conception</li>
  <li>la hauteur géodésique de l'hydrante</li>
  <li>le tracé de la conduite ou la structure du réseau</li>
  <li>la pression d'alimentation minimale de la bouche d'incendie</li>
  <li>la nécessité d'un Réducteur de pression</li>
</ul>", maximaler_Druck, Bauteil, Druckueberschuss) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Static pressure counterpart of the flow pressure notice, with the same argument order
        /// and a checklist that names the static pressure setting instead.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss) 
        
        {

			// Same three placeholders as the flow pressure text: {0} limit, {1} component, {2}
			// excess.
			var plaintext = string.Format("La pression de repos maximale autorisée de {0} de {1} est dépassée de {2}. [DIN 14462 | Paragraphe 4.1.4]",  maximaler_Druck, Bauteil, Druckueberschuss);

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format(@"Veuillez vérifier : <ul>
  <li>la pression d'alimentation minimale du niveau de pression</li>
  <li>la pression de repos maximale de l'hydrante dans les options de conception</li>
  <li>la hauteur géodésique de l'hydrante</li>
  <li>le tracé de la conduite ou la structure du réseau</li>
  <li>la pression d'alimentation minimale de la bouche d'incendie</li>
  <li>la nécessité d'un Réducteur de pression</li>
</ul>", maximaler_Druck, Bauteil, Druckueberschuss) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports that the individual supply line to a type S wall hydrant exceeds its volume
        /// limit; only the volume that occurs is a parameter.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen) 
        
        {

			// The 1,5 l limit is fixed in the literal; changing the limit means editing this text,
			// while the measured volume goes into {0} in parentheses.
			var plaintext = string.Format("Le volume maximal autorisé de la conduite de raccordement individuel à la 'bouche d'incendie murale de type S' de 1,5 l a été dépassé. ({0}). [DIN 1988-600 | Paragraphe 4.1.5]",  VorhandenesVolumen);

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Veuillez rectifier le point d'utilisation ou placer un groupe de rinçage automatique dans la conduite d'alimentation.",  VorhandenesVolumen) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }



        /// <summary>
        /// Takes no parameters and reports that the hydraulic separator is not connected correctly;
        /// the HTML asks for a correct connection.
        /// </summary>
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt() 
        
        {

			var plaintext = string.Format("L'aiguillage hydraulique n'a pas été correctement raccordé.");

			// The verbatim literal keeps its leading and trailing spaces in the string; an HTML
			// browser collapses them when it renders the paragraph.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format(@"     Veuillez raccorder correctement l'aiguillage hydraulique.       ") }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports that one diaphragm expansion vessel is required; HzMagsFehlen below covers the
        /// case with a count.
        /// </summary>
        public static DitaText HzMagFehlt() 
        
        {

			var plaintext = string.Format("Un vase d'expansion à membrane est nécessaire dans le système de distribution hydraulique.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Plural variant: the total number of expansion vessels, already formatted as a string, is
        /// placed in the sentence.
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags) 
        
        {

			var plaintext = string.Format("Dans le système de distribution hydraulique, un total de {0} vases d'expansion à membrane est nécessaire.",  AnzahlMags);

			// The paragraph explains how the number is made up: one vessel per heat generator plus
			// one for the rest of the distribution network.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Un MAG est nécessaire par générateur thermique. En outre, un MAG est nécessaire pour le reste du réseau du système de distribution.",  AnzahlMags) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports a missing safety valve; the 6 bar response pressure assumed for vessel sizing is
        /// part of the literal, not a parameter.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt() 
        
        {

			var plaintext = string.Format("Une soupape de sûreté est nécessaire dans le système de distribution hydraulique. Pour la conception d'un vase d'expansion à membrane, on suppose, le cas échéant, une soupape de sûreté avec une pression de réponse de 6 bars.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Takes no parameters and reports an error while capturing hydraulic sections; plain text
        /// and HTML are the same.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler() 
        
        {

			var plaintext = string.Format("Erreur lors de la saisie des sections hydrauliques.");

			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{plaintext}</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext, ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports that no buffer tank offers the required minimum volume; the volume arrives as a
        /// formatted string.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin) 
        
        {

			var plaintext = string.Format("Pas de réservoir tampon disponible avec le volume minimum requis de {0}.",  volumenMin);

			// Here the hole calls string.Format again with the same literal and argument, so the
			// paragraph repeats the plain text, with the minimum volume filled in.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Pas de réservoir tampon disponible avec le volume minimum requis de {0}.",  volumenMin) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reports a temperature relation at a heat exchanger; the arguments are primary and then
        /// secondary flow temperature.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(String primäreVorlaufTemperatur, String sekundäreVorlaufTemperatur) 
        
        {

			// {0} takes the primary and {1} the secondary flow temperature; the relation is fixed
			// in the wording, and this method does not compare the values.
			var plaintext = string.Format("La température de départ primaire {0} doit être inférieure à la température de départ secondaire {1}.",  primäreVorlaufTemperatur, sekundäreVorlaufTemperatur);

			// The paragraph asks for a check of the inlet and outlet temperatures at the heat
			// exchanger and shows neither value.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{string.Format("Veuillez vérifier les températures à l'entrée et à la sortie de l'échangeur de chaleur.",  primäreVorlaufTemperatur, sekundäreVorlaufTemperatur) }</p>
    </div>
  </body>
</html>";



            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Takes no parameters and reports that distribution systems with more than one heat
        /// generator need a matching licence.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt() 
        
        {

			var plaintext = string.Format("Les systèmes de distribution avec plus d'un générateur thermique ne sont pris en compte qu'avec une licence correspondante.");

			// The hole holds a plain string literal with a contact sentence, so the HTML shows
			// that note while the plain text keeps the licence message.
			string ssp = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pour plus d'informations, veuillez vous adresser au service commercial de Talrovel : vertrieb@talrovel.example."}</p>
    </div>
  </body>
</html>";



            // As in every method here, the third value comes from reflection and so matches the
            // method name exactly, including its underscores and umlaut.
            return  new DitaText( plaintext,ssp, MethodBase.GetCurrentMethod().Name);
        }



    }
}

/*
 * Builds Polish-language validation messages as DitaText objects for drinking-water, circulation,
 * drainage and drawing checks. Each method makes three values: a one-line summary (with
 * placeholders filled where the method takes arguments), an HTML page whose single {0} slot holds
 * a longer detail paragraph, and a key string equal to the method's own name. The methods share no
 * state and read nothing but their arguments, so they can be called in any order and on any
 * thread. Every method repeats the same HTML page template, so a change to the page markup or
 * style has to be made in every method.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
		#region Public methods

		/// <summary>
		/// Creates the "ring not turbulently flushed" message. The summary puts
		/// erforderlicherVolumenstrom at {0} and erreichterAnteil at {1}, and a literal "%" follows
		/// {1}, so the caller passes the bare number. Example: ("0,25 l/s", "12") gives "...wyciągu
		/// za 0,25 l/s lub 12 % V za rozdzielaczem przepływu..." in the summary. A null argument is
		/// formatted as an empty string and does not throw.
		/// </summary>
		public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
		{
            // The outer template is a verbatim string, so "" stands for one quote, and the CSS
            // braces are doubled so string.Format emits single braces. An undoubled brace would
            // make Format throw FormatException. The detail here is a three-part checklist
            // (geometry, ring resistance, tapping behind the ring) made of <ul> lists, and it is
            // inserted whole into the template's only {0} slot.
            return new DitaText(string.Format("Turbulentny przepływ przez pierścień wynika z wyciągu za {0} lub {1} % V za rozdzielaczem przepływu. [TELVIRO]", erforderlicherVolumenstrom, erreichterAnteil),
                string.Format(
@"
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
</html>",
string.Format(
@"Sprawdź: Projekt geometryczny     <ul>
  <li>Czy ułożenie rur na rysunku odpowiada faktycznie zaplanowanemu?</li>
  <li>Czy pierścienie można podzielić w celu zmniejszenia ich długości?</li>
  <li>Ilu odbiorców jest zasilanych przez linię pierścieniową, w razie potrzeby użyć króćca z automatycznym urządzeniem spłukującym?</li>
</ul>Zmniejszenie oporów w pierścieniu     <ul>
  <li>Czy wszystkie długości, ugięcia i temperatury wlotu wody (przyłącze domowe) zostały wprowadzone prawidłowo?</li>
  <li>Czy ustawiono materiał rury, który ma zostać użyty?</li>
  <li>Czy materiał rury jest instalowany w prętach lub zwojach?</li>
  <li>Czy będą używane kolana lub kształtki?</li>
  <li>Czy trójniki są zaplanowane zgodnie z kierunkiem przepływu? Trójnik w przejściu czy trójnik w wylocie?</li>
  <li>Przeanalizuj straty ciśnienia w magistrali pierścieniowej i, jeśli to konieczne, zmniejsz prędkość przepływu w magistrali pierścieniowej.</li>
</ul>Zwiększyć gwintowanie za rurociągiem     <ul>
  <li>Wybrać ogranicznik natężenia przepływu na automatycznym urządzeniu płuczącym.</li>
  <li>Podłącz stałe odbiorniki za pierścieniem.</li>
</ul>",
erforderlicherVolumenstrom, erreichterAnteil)),
			    "TW_RingNichtTurbulentDurchstroemt");
		}

		/// <summary>
		/// Variant of the ring message for flow supplied by the flushing device. Only the required
		/// volume flow goes into the summary. The detail checklist matches the one in
		/// TW_RingNichtTurbulentDurchstroemt except for the wording of the third item ("obwód"
		/// instead of "linię").
		/// </summary>
		public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
		{
            // The summary has one placeholder: erforderlicherVolumenstrom replaces {0} right after
            // "płukania", so the caller must include the unit in the string.
            return new DitaText(string.Format("Przepływ turbulentny przez pierścień wynika z przepływu objętościowego płukania {0}).", erforderlicherVolumenstrom),
                string.Format(
@"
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
</html>",
string.Format(
@"Sprawdź: Projekt geometryczny     <ul>
  <li>Czy ułożenie rur na rysunku odpowiada faktycznie zaplanowanemu?</li>
  <li>Czy pierścienie można podzielić w celu zmniejszenia ich długości?</li>
  <li>Ilu odbiorców jest zasilanych przez obwód pierścieniowy, w razie potrzeby użyć króćca z automatycznym urządzeniem spłukującym?</li>
</ul>Zmniejszenie oporów w pierścieniu     <ul>
  <li>Czy wszystkie długości, ugięcia i temperatury wlotu wody (przyłącze domowe) zostały wprowadzone prawidłowo?</li>
  <li>Czy ustawiono materiał rury, który ma zostać użyty?</li>
  <li>Czy materiał rury jest instalowany w prętach lub zwojach?</li>
  <li>Czy będą używane kolana lub kształtki?</li>
  <li>Czy trójniki są zaplanowane zgodnie z kierunkiem przepływu? Trójnik w przejściu czy trójnik w wylocie?</li>
  <li>Przeanalizuj straty ciśnienia w magistrali pierścieniowej i, jeśli to konieczne, zmniejsz prędkość przepływu w magistrali pierścieniowej.</li>
</ul>Zwiększyć gwintowanie za rurociągiem     <ul>
  <li>Wybrać ogranicznik natężenia przepływu na automatycznym urządzeniu płuczącym.</li>
  <li>Podłącz stałe odbiorniki za pierścieniem.</li>
</ul>",
erforderlicherVolumenstrom)),
			    "TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung");
		}

		/// <summary>
		/// Message for missing shut-off valves right before and after a pipe separator. It takes no
		/// input, so every call yields the same summary, detail and key.
		/// </summary>
		public static DitaText TW_RohrTrennerAbsperrungFehlt()
		{
            // The summary is a plain literal that is not run through string.Format, so braces in
            // it would be shown as typed. The detail sentence is passed as a Format argument, and
            // argument text is copied as is, without placeholder parsing.
            return new DitaText("Zawory odcinające nie są dostarczane bezpośrednio przed i za separatorem rur w celu przeprowadzenia prac konserwacyjnych. [TELVIRO]",
                string.Format(
@"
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
</html>",
    "Firma Telviro zaleca zaplanowanie zaworów odcinających na potrzeby prac konserwacyjnych przed i za separatorem rur."),
		    "TW_RohrTrennerAbsperrungFehlt");
		}

		/// <summary>
		/// Same structure as TW_RohrTrennerAbsperrungFehlt, here for a dirt trap that must sit
		/// directly in front of the separating station. Both texts are constant.
		/// </summary>
		public static DitaText TW_SchmutzfaengerVorTrennstation()
		{
            return new DitaText("Bezpośrednio przed stacją rozdzielającą należy zainstalować osadniki zanieczyszczeń. [TELVIRO]",
                string.Format(
@"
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
</html>",
    "Telviro zaleca zaplanowanie osadnika zanieczyszczeń przed stacją rozdzielającą."),
    		    "TW_SchmutzfaengerVorTrennstation");
		}

		/// <summary>
		/// Reports that a statically regulated circulation system has not been simulated yet. In
		/// the summary the system name sits inside escaped double quotes. Example: "Anlage 1"
		/// gives: ...systemu cyrkulacji "Anlage 1". The detail is a fixed request to check the
		/// circuit in the simulation.
		/// </summary>
		public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
		{
            return new DitaText(
                string.Format(
				    "Symulacja nie została jeszcze przeprowadzona dla statycznie regulowanego systemu cyrkulacji \"{0}\".",
				    zirkulationsAnlage),
                string.Format(
@"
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
</html>",
string.Format("Sprawdź obieg w symulacji.", zirkulationsAnlage)),
			    "TW_Simualtionspflicht_statisch"
            );
        }

		/// <summary>
		/// Thermal counterpart of the previous method. The summary puts the system name in single
		/// quotes followed directly by a colon with no space, e.g. "Z2" gives "'Z2':Aby w pełni
		/// zweryfikować...". The detail explains that operating points from the standard may differ
		/// from real ones.
		/// </summary>
		public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
		{
            return new DitaText(
				string.Format(
					"'{0}':Aby w pełni zweryfikować bilansowanie hydrauliczne, należy przeprowadzić obliczenia symulacyjne.",
					zirkulationsAnlage),
                string.Format(
@"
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
</html>",
string.Format("Punkty pracy określone w normie mogą odbiegać od rzeczywistych punktów pracy. Symulacja fizyczna jest zatem niezbędna do zapewnienia równoważenia hydraulicznego. Należy przeprowadzić symulację dla systemu cyrkulacji.", zirkulationsAnlage)),
                "TW_Simualtionspflicht_thermisch"
            );
		}

		/// <summary>
		/// Reports that the required KV value cannot be set on the chosen regulating valve. The
		/// summary lists the target and then the range as "{1} - {2}". Example: ("4,5", "0,5",
		/// "3,2") gives "(docelowa: 4,5)" and "(zakres KV: 0,5 - 3,2)". All three values are
		/// strings, and the method does not compare them; it only places them in the text.
		/// </summary>
		public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
		{
            // The detail sentence is fixed: it asks for the hydraulic balancing to be checked by
            // simulation.
            return new DitaText(string.Format("Wymagana wartość KV (docelowa: {0}) z obliczeń nie może być ustawiona przez wybrany zawór regulacyjny (zakres KV: {1} - {2}).", kvSoll, kvMin, kvMax),
                string.Format(
@"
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
</html>",
string.Format("Równoważenie hydrauliczne systemu należy zweryfikować za pomocą symulacji.", kvSoll, kvMin, kvMax)),
                "TW_StatischesRegulierVentilKonnteNichtEingestelltWerden");
		}

		/// <summary>
		/// Reports that a separating station cannot carry the required peak flow. förderstrom fills
		/// {0} and maxFörderstrom fills {1} inside the parenthesis. Example: ("6 m³/h", "4 m³/h")
		/// gives "...przepływu 6 m³/h nie może być przenoszone (maks. 4 m³/h z dodatkowym
		/// zasilaniem)." The detail advises splitting the consumers over several stations.
		/// </summary>
		public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
		{
            return new DitaText(string.Format("Wymagane szczytowe natężenie przepływu {0} nie może być przenoszone (maks. {1} z dodatkowym zasilaniem).", förderstrom, maxFörderstrom),
                string.Format(
@"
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
</html>",
string.Format("Należy podzielić odbiorców na kilka stacji separacji.", förderstrom, maxFörderstrom)),
                "TW_TrennstationFoerderstromZuGross");
		}

		/// <summary>
		/// Constant message for a missing membrane expansion vessel downstream of the separating
		/// station. The detail explains that temperature changes cause pressure swings, which the
		/// vessel absorbs, also reducing switching cycles.
		/// </summary>
		public static DitaText TW_TrennstationMagFehlt()
		{
            // The summary literal ends in a bracketed source tag, as the other separator and
            // station messages in this file do. It is passed directly, not formatted.
            return new DitaText(
				"Za stacją rozdzielającą nie zaplanowano przeponowego zbiornika wyrównawczego. [TELVIRO]",
                string.Format(
@"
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
</html>",
    "Zmiany temperatury w systemie prowadzą do wahań ciśnienia, które mogą powodować awarie lub przerwy w działaniu. Te wahania ciśnienia są absorbowane i eliminowane za pomocą membranowego zbiornika wyrównawczego, który również zmniejsza liczbę cykli ze względu na bardzo małe wycofania po stronie ciśnienia."),
			    "TW_TrennstationMagFehlt");
        }

		/// <summary>
		/// Reports that a second inlet is needed because the peak flow cannot be carried
		/// continuously. Only the summary uses förderstrom, at {0}. The detail sentence is
		/// constant.
		/// </summary>
		public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
		{
			return new DitaText(
                string.Format(
					"Wymagane szczytowe natężenie przepływu {0} nie może być stale przenoszone. Dlatego wymagany jest drugi wlot.",
					förderstrom),
                string.Format(
@"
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
</html>",
string.Format("Należy zaplanować drugi wlot i jego zasilanie.", förderstrom)),
                "TW_TrennstationZweiterZulaufWirdBenoetigt"
            );
		}

		/// <summary>
		/// Reports a water softener that is not needed. The summary and the detail use the same
		/// sentence and are each formatted with both hardness strings, so both values appear twice
		/// in the result. Example: ("8 °dH", "10 °dH") gives "...twardość wejściowa 8 °dH jest
		/// mniejsza lub równa twardości docelowej 10 °dH." in both places. The method itself does
		/// not check the "less or equal" relation.
		/// </summary>
		public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
		{
            return new DitaText(string.Format("System zmiękczania nie jest wymagany, ponieważ twardość wejściowa {0} jest mniejsza lub równa twardości docelowej {1}.", aktuelleWasserhärte, zielWasserhärte),
                string.Format(
@"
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
</html>",
string.Format("System zmiękczania nie jest wymagany, ponieważ twardość wejściowa {0} jest mniejsza lub równa twardości docelowej {1}.", aktuelleWasserhärte, zielWasserhärte)),
                "TW_UeberfluessigerEnthaerter");
		}

		/// <summary>
		/// Reports an unknown usage-type identifier that is skipped. The summary and the detail are
		/// the same sentence with the identifier in double quotes. An identifier that contains
		/// braces is harmless because Format does not re-parse argument text.
		/// </summary>
		public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
		{
            return new DitaText(
				string.Format(
					"Nieznany typ wykorzystania \"{0}\" jest ignorowany.",
					nutzungsartId),
                string.Format(
@"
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
</html>",
string.Format("Nieznany typ wykorzystania \"{0}\" jest ignorowany.", nutzungsartId)),
                "TW_unbekannteNutzungsart"
            );
		}

		/// <summary>
		/// Same as TW_unbekannteNutzungsart but for a usage unit. The identifier appears in double
		/// quotes in both texts, and the wording uses the feminine form ("ignorowana").
		/// </summary>
		public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
		{
            return new DitaText(
				string.Format(
					"Nieznana jednostka wykorzystania \"{0}\" jest ignorowana.",
					nutzungseinheitId),
                string.Format(
@"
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
</html>",
string.Format("Nieznana jednostka wykorzystania \"{0}\" jest ignorowana.", nutzungseinheitId)),
                "TW_unbekannteNutzungseinheit"
            );
		}

		/// <summary>
		/// Reports a forbidden combination of two automatic regulating valves. The two names are
		/// quoted in the order given, e.g. ("A", "B") gives "Mieszanka \"A\" i \"B\" jest
		/// niedozwolona." The detail asks the user to pick one variant.
		/// </summary>
		public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
		{
            return new DitaText(
				string.Format(
					"Mieszanka \"{0}\" i \"{1}\" jest niedozwolona.",
					regulierventil1, regulierventil2),
                string.Format(
@"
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
</html>",
string.Format("Należy zdecydować się na jeden wariant.", regulierventil1, regulierventil2)),
                "TW_UnerlaubteMischungVonAutoRegulierventilen"
            );
        }

		/// <summary>
		/// Constant message for an invalid bypass in a circulation circuit. The same sentence is
		/// used as both summary and detail.
		/// </summary>
		public static DitaText TW_UngueltigerBypassInZirkulationskreis()
		{
            // Calling string.Format with only a format string still parses it, so a brace added to
            // any of these single-argument detail texts would throw FormatException unless it is
            // doubled.
            return new DitaText("Nieprawidłowy bypass w obiegu cyrkulacyjnym.",
                string.Format(
@"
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
</html>",
string.Format("Nieprawidłowy bypass w obiegu cyrkulacyjnym.")),
                "TW_UngueltigerBypassInZirkulationskreis"
            );
		}

		/// <summary>
		/// Constant message for a component that is not allowed in the flow path to a fire-water
		/// transfer point. The summary cites a standard paragraph. The detail names filters,
		/// pressure reducers and pressure-boosting systems as examples and also covers type F wall
		/// hydrants.
		/// </summary>
		public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
		{
			return new DitaText("Niedopuszczalny składnik w ścieżce przepływu do LWÜ [DIN 1988-600 | Paragraf 4.2]",
                string.Format(
@"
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
</html>",
string.Format("Aby zapewnić niezawodność zasilania w przypadku pożaru, komponenty takie jak filtry, reduktory ciśnienia i system podnoszenia ciśnienia nie są dozwolone na drodze przepływu do LWÜ lub hydrantu ściennego typu F.")),
                "TW_UngueltigesBauteilInHydrFliessweg");
		}

		/// <summary>
		/// Recommends anti-scale water treatment for certain pipe sections. The single argument
		/// follows "w sekcjach" in both texts, and only the summary adds the standard citation.
		/// Whatever text the caller passes, such as a count or a list of section names, appears
		/// exactly as given.
		/// </summary>
		public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
		{
			return new DitaText(
				string.Format(
					"Środki uzdatniania wody zapobiegające tworzeniu się kamienia są zalecane w sekcjach {0}. [DIN 1988-200 par. 12.3.2]",
					AnzahlTeilstreckenInError),
                string.Format(
@"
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
</html>",
string.Format("Środki uzdatniania wody zapobiegające tworzeniu się kamienia są zalecane w sekcjach {0}.", AnzahlTeilstreckenInError)),
                "TW_WasserhärteValidierung"
            );
		}

		/// <summary>
		/// Constant drawing-error message: a section may have only one incoming section. The detail
		/// only asks the user to check the drawing.
		/// </summary>
		public static DitaText TW_ZuvieleEingehendeTeilstrecken()
		{
            return new DitaText("Błąd rysunku: ta sekcja może mieć tylko jedną sekcję przychodzącą.",
                string.Format(
@"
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
</html>",
string.Format("Sprawdź rysunek.")),
                "TW_ZuvieleEingehendeTeilstrecken");
		}

		/// <summary>
		/// Constant message for an injection-pipe element used outside an injection circuit. The
		/// detail asks the user to check the intended use and the installation situation.
		/// </summary>
		public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
		{
			return new DitaText("Element rury wtryskowej może być używany tylko w połączeniu z obwodem wtryskowym.",
                string.Format(
@"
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
</html>",
string.Format("Należy sprawdzić zamierzone zastosowanie i sytuację instalacji.")),
                "UebergangEinspritzleitungAusserhalbVonBypass");
		}

		/// <summary>
		/// Constant message for a detected injection circuit that still uses an injection valve
		/// instead of the injection-pipe element. The same sentence fills both the summary and the
		/// detail.
		/// </summary>
		public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
		{
            return new DitaText("Rozpoznano obwód wtrysku. Należy zastąpić zawór wtryskowy elementem rury wtryskowej.",
                string.Format(
@"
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
</html>",
string.Format("Rozpoznano obwód wtrysku. Należy zastąpić zawór wtryskowy elementem rury wtryskowej.")),
                "UebergangEinspritzleitungFehltInEinspritzschaltung");
		}

		/// <summary>
		/// Constant message for a flow path that spans more than one pressure stage. The summary
		/// and the detail are the same text.
		/// </summary>
		public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
		{
			return new DitaText("Nieprawidłowy stopień ciśnienia: ścieżka przepływu rozciąga się na więcej niż jeden stopień ciśnienia.",
                string.Format(
@"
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
</html>",
string.Format("Nieprawidłowy stopień ciśnienia: ścieżka przepływu rozciąga się na więcej niż jeden stopień ciśnienia.")),
                "UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe");
		}

		/// <summary>
		/// Constant message saying a pressure-regulating unit must not be part of a circulating
		/// line. The summary and the detail are the same text.
		/// </summary>
		public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
		{
            return new DitaText("Nieprawidłowy stopień ciśnienia: jednostka regulacji ciśnienia nie może być częścią rury obiegowej.",
                string.Format(
@"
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
</html>",
string.Format("Nieprawidłowy stopień ciśnienia: jednostka regulacji ciśnienia nie może być częścią rury obiegowej.")),
                "UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein");
		}

		/// <summary>
		/// Tells the user that a supply temperature entered on a mixer is ignored for a diverter
		/// circuit and that the calculation continues with the inlet temperature. Example: ("60
		/// °C", "70 °C") gives "...w mieszaczu (60 °C) ... z temperaturą wejściową 70 °C." in both
		/// the summary and the detail.
		/// </summary>
		public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
		{
            return new DitaText(
                string.Format(
					"Temperatura zasilania wprowadzona w mieszaczu ({0}) jest ignorowana dla obwodu rozdzielacza. Obliczenia są kontynuowane z temperaturą wejściową {1}.",
					mischerTemperatur, vorlaufTemperatur),
                string.Format(
@"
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
</html>",
    string.Format("Temperatura zasilania wprowadzona w mieszaczu ({0}) jest ignorowana dla obwodu rozdzielacza. Obliczenia są kontynuowane z temperaturą wejściową {1}.", mischerTemperatur, vorlaufTemperatur)),
                "UmlenkschaltungVorlauftemperaturWirdIgnoriert");
        }

		/// <summary>
		/// Reports a labelling property that no longer exists and asks for the labelling template
		/// to be updated. propertyName fills the first quoted slot and beschriftungsViewModel the
		/// second. Example: ("Dn", "RohrViewModel") gives "Funkcja etykietowania \"Dn\" z
		/// \"RohrViewModel\"...".
		/// </summary>
		public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
		{
			return new DitaText(
				string.Format(
					"Funkcja etykietowania \"{0}\" z \"{1}\" nie jest już dostępna. Prosimy o aktualizację szablonu etykietowania.",
					propertyName,
					beschriftungsViewModel),
                string.Format(
@"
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
</html>",
string.Format("Funkcja etykietowania \"{0}\" z \"{1}\" nie jest już dostępna. Prosimy o aktualizację szablonu etykietowania.", propertyName, beschriftungsViewModel)),
                "UnbekanntesBeschriftungsProperty"
            );
		}

		/// <summary>
		/// Reports an unknown drawing component. Symbol is appended after "rysunku: " in both
		/// texts, so an empty or null symbol leaves the sentence ending in a colon and a space.
		/// </summary>
		public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
		{
            return new DitaText(string.Format("Nieznany komponent rysunku: {0}", Symbol),
                string.Format(
@"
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
</html>",
string.Format("Nieznany komponent rysunku: {0}", Symbol)),
"UnbekanntesZeichnungsBauteil");
		}

		/// <summary>
		/// Constant message for a downpipe without ventilation. The summary cites a standard
		/// paragraph, and the detail asks for a vent pipe to be added.
		/// </summary>
		public static DitaText UnbeluefteteFallleitung()
		{
            return new DitaText("Rura spustowa nie ma wentylacji [DIN 1986-100 | Paragraf 6.5.1]",
                string.Format(
@"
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
</html>",
string.Format("Dodaj rurę wentylacyjną do rury spustowej.")),
                "UnbeluefteteFallleitung");
		}

		/// <summary>
		/// Constant message for an invalid connection between components. The same sentence is used
		/// as summary and detail, and the key repeats the method name.
		/// </summary>
		public static DitaText UngueltigeBauteilverbindung()
		{
            return new DitaText("Nieprawidłowe połączenie komponentów.",
                string.Format(
@"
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
</html>",
string.Format("Nieprawidłowe połączenie komponentów.")),
                "UngueltigeBauteilverbindung");
		}

		#endregion Public methods
	}
}

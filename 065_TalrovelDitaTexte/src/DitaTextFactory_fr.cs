/*
 * Turns the results of a pipe and heating network calculation into French messages for the user.
 * The messages cover pressure reducers, pressure losses, pumps in circulation circuits, bypasses
 * and heat or cold producer groups. Each static method takes values that are already formatted as
 * strings and places them in a one-line summary and in a longer paragraph. It inserts that
 * paragraph as {0} into one fixed HTML page, then returns the summary, the page and its own method
 * name, written as a string literal, in a new DitaText. The page template goes through
 * string.Format, so the braces of its CSS rule are doubled to come out single, and the paragraph
 * goes in without HTML escaping, so markup in it or in a caller's value is rendered as HTML.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
/// <summary>
/// The summary fills {0}, {1} and {2} with the inlet pressure, the minimum supply pressure and the
/// maximum outlet pressure, in parameter order. The paragraph's format has only {0} and {1}, so
/// maximalerAusgangsdruck appears only in the summary, and string.Format ignores the extra
/// argument. Example: "3 bar", "4 bar" and "2.5 bar" give "...(3 bar) est inférieure à la pression
/// de sortie (4 bar). Pression de sortie maximale possible : 2.5 bar."
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck){           return new DitaText(
               string.Format( "Installation de surpression nécessaire : la pression d'entrée du réducteur de pression ({0}) est inférieure à la pression de sortie ({1}). Pression de sortie maximale possible : {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Une installation de surpression peut être nécessaire à la place d'un réducteur de pression, car la pression d'entrée ({0}) est inférieure à la pression de sortie ({1}).     Veuillez vérifier les caractéristiques techniques ou la nécessité d'un réducteur de pression.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck) ), "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");
        }

/// <summary>
/// Takes no parameters. The summary is a plain literal, and the same sentence is reused as the page
/// paragraph. The sentence is passed as an argument, not as a format, so any brace it contained
/// would be copied as is instead of being parsed as a placeholder.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DruckmindererKonnteNichtDimensioniertWerden(){           return new DitaText(
               "Le Réducteur de pression n'a pas pu être dimensionné.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Le Réducteur de pression n'a pas pu être dimensionné."), "DruckmindererKonnteNichtDimensioniertWerden");
        }

/// <summary>
/// MaxZulDruckverlust fills {0}, the check value for zeta-value resistances, and Druckverlust fills
/// {1}, the figure shown in parentheses after "tronçon". The paragraph format holds no placeholder,
/// so both values are dropped there and the page shows only the fixed request to check the
/// individual resistances. HTML collapses the paragraph's surrounding spaces.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust){           return new DitaText(
               string.Format( "La valeur de contrôle pour les pertes de charge des résistances individuelles avec valeur zêta ({0}) est dépassée dans le tronçon ({1}).", MaxZulDruckverlust, Druckverlust),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "     Veuillez vérifier la dimension des résistances individuelles et les données fixées.   ", MaxZulDruckverlust, Druckverlust) ), "DruckverlustDurchTeilstreckenbauteile");
        }

/// <summary>
/// Bauteil lands between single quotes in both texts, so the page and the summary read the same. A
/// null Bauteil is formatted as an empty string, which gives "...l'élément de construction ''."
/// rather than an exception.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil){           return new DitaText(
               string.Format( "La perte de charge ne peut pas être calculée pour l'élément de construction '{0}'.", Bauteil),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "La perte de charge ne peut pas être calculée pour l'élément de construction '{0}'.", Bauteil) ), "DruckverlustFuerBauteilKannNichtBerechnetWerden");
        }

/// <summary>
/// The first argument is the pressure loss of the selected non-return valve and the second is the
/// allowed maximum. Both appear only in the summary. The paragraph is the fixed advice to choose
/// another product, and the two values passed to its Format call are not used by that format.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust){           return new DitaText(
               string.Format( "La perte de pression {0} pour le Clapet anti-retour sélectionné dépasse la perte de pression maximale de {1}.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Veuillez choisir un autre produit.",     druckverlustRueckFlussVerhinderer, maximalerDruckverlust) ), "DruckZuGrossFuerRueckflussVerhinderer");
        }

/// <summary>
/// splitTeilstreckenAnzahl is inserted inside quotes as {0}; for example "3" gives "Des '3' ont été
/// créés." The summary and the paragraph use the same format string written twice, so changing only
/// one of them makes the page and the short text disagree.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl){           return new DitaText(
               string.Format( "Des '{0}' ont été créés. Des tronçons partiels ont été créés en les divisant après un changement vertical/horizontal.", splitTeilstreckenAnzahl),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Des '{0}' ont été créés. Des tronçons partiels ont été créés en les divisant après un changement vertical/horizontal.", splitTeilstreckenAnzahl) ), "DurchSplitErzeugteTeilstrecken");
        }

/// <summary>
/// Takes no values. The summary states the rule against series-connected dynamic valves. The page
/// paragraph is a different, longer literal: it says that no flow or differential-pressure
/// regulator may sit upstream of a flow-regulating thermostatic valve, because the valves affect
/// each other.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden(){           return new DitaText(
               "Les robinets dynamiques ne doivent pas être montés en série.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Aucun régulateur de débit ou de pression différentielle ne doit être installé en amont d'une vanne thermostatique à régulation de débit. Les robinets s'influencent mutuellement."), "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");
        }

/// <summary>
/// The placeholders are filled in the opposite order of the parameters: mindestNennweite becomes
/// {0}, the required nominal diameter, and duWert becomes {1}, the connection value. Calling with
/// ("4", "DN 20") gives "...diamètre nominal DN 20 requis pour la valeur de raccordement 4." The
/// paragraph has no placeholder and only advises checking the value or selecting suitable pipe
/// series.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite){           return new DitaText(
               string.Format( "Aucun tuyau n'est disponible dont le diamètre nominal est supérieur ou égal au diamètre nominal {0} requis pour la valeur de raccordement {1}.", mindestNennweite, duWert),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Veuillez vérifier la valeur de raccordement indiquée ou sélectionner dans les options les séries de tubes qui contiennent le diamètre nominal requis (ou plus).", duWert, mindestNennweite) ), "EALmitFestemDuNichtKorrektDimensioniert");
        }

/// <summary>
/// The summary and the paragraph are the same literal, so the page adds nothing beyond the short
/// text. Only the key passed as the third argument tells this message apart from the other fixed
/// ones.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden(){           return new DitaText(
               "Une unité de régulation de pression ne peut être alimentée que par un seul niveau de pression.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Une unité de régulation de pression ne peut être alimentée que par un seul niveau de pression."), "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");
        }

/// <summary>
/// A fixed message whose summary and paragraph are identical. The abbreviation PWH is kept as it
/// stands in the French sentence.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten(){           return new DitaText(
               "Un tronçon de PWH ne doit pas contenir de pompe de circulation.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Un tronçon de PWH ne doit pas contenir de pompe de circulation."), "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");
        }

/// <summary>
/// A fixed message. The summary and the page repeat the same sentence: a circulation line must not
/// contain pressure-regulating parts.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten(){           return new DitaText(
               "Une conduite en circulation ne doit pas contenir d'éléments de régulation de la pression.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Une conduite en circulation ne doit pas contenir d'éléments de régulation de la pression."), "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");
        }

/// <summary>
/// A fixed message for a single-chamber manifold connected to two different fluids at once. Both
/// texts are the same literal.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinkammernVerteilerHatKeinEindeutigesMedium(){           return new DitaText(
               "Un collecteur à chambre unique ne peut pas être raccordé simultanément par deux fluides différents.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Un collecteur à chambre unique ne peut pas être raccordé simultanément par deux fluides différents."), "EinkammernVerteilerHatKeinEindeutigesMedium");
        }

/// <summary>
/// The summary states that an injection valve is only usable together with a bypass circuit. The
/// page does not repeat this and only asks to check the intended use or the installation situation,
/// so a reader of the page alone sees the advice without the rule.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinspritzventilAusserhalbVonBypass(){           return new DitaText(
               "Une vanne d'injection ne peut être utilisée qu'en combinaison avec un circuit de dérivation.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Veuillez vérifier l'utilisation prévue ou la situation de montage."), "EinspritzventilAusserhalbVonBypass");
        }

/// <summary>
/// The reverse case of the message above: a bypass circuit was detected without an injection valve.
/// The summary and the page share the same sentence, which already contains the request to add the
/// valve.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinspritzventilFehltInBypass(){           return new DitaText(
               "Un circuit de dérivation a été détecté. Veuillez ajouter une vanne d'injection.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Un circuit de dérivation a été détecté. Veuillez ajouter une vanne d'injection."), "EinspritzventilFehltInBypass");
        }

/// <summary>
/// anschlussNennweite appears only in the summary, as the connection nominal diameter that no
/// available pipe reaches or exceeds. The paragraph format has no placeholder; it asks the user to
/// select pipe series that contain that diameter for the connected drainage objects.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite){           return new DitaText(
               string.Format( "Aucun tube dont le diamètre nominal est supérieur ou égal au diamètre nominal de raccordement {0} n'est disponible.", anschlussNennweite),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Veuillez sélectionner dans les options les séries de tuyaux qui contiennent le diamètre nominal de raccordement (ou plus grand) des objets de drainage raccordés.", anschlussNennweite) ), "EinzelanschlussLeitungNichtKorrektDimensioniert");
        }

/// <summary>
/// Anzahl_Pumpen is the number of pumps found and appears in parentheses in the summary; for
/// example "2" gives "(trouvé : 2)". The method does not compare it with one, and the paragraph
/// ignores it and only asks the user to remove the extra pumps.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen){           return new DitaText(
               string.Format( "Un circuit de circulation ne peut contenir qu'une seule pompe (trouvé : {0}).", Anzahl_Pumpen),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Veuillez supprimer les pompes supplémentaires insérées.", Anzahl_Pumpen) ), "EinZirkulationskreisDarfNurEinePumpeEnthalten");
        }

/// <summary>
/// Same summary shape as the message above, extended by the note that the apartment transfer
/// station already contains a pump. The paragraph is the same, so only the summary and the key
/// differ between the two.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen){           return new DitaText(
               string.Format( "Un circuit de circulation ne peut contenir qu'une seule pompe (trouvé : {0}). Veuillez noter que la station de transfert d'appartement contient déjà une pompe.", Anzahl_Pumpen),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Veuillez supprimer les pompes supplémentaires insérées.", Anzahl_Pumpen) ), "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");
        }

/// <summary>
/// Four values fill the summary in parameter order: the current comfort class, the class reachable
/// by discharge time, the withdrawal flow that class needs, and the current flow. Example: ("2",
/// "3", "0.25 l/s", "0.2 l/s") gives "...au maximum la classe de confort 2. La classe de confort 3
/// est possible avec un débit volumétrique de prélèvement de 0.25 l/s (Actuellement : 0.2 l/s)."
/// The paragraph ignores all four values and carries a ul list, which ends up as markup inside the
/// page's p element.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom){           return new DitaText(
               string.Format( "Le débit volumétrique de prélèvement permet au maximum la classe de confort {0}. La classe de confort {1} est possible avec un débit volumétrique de prélèvement de {2} (Actuellement : {3}).", aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "       Veuillez augmenter le débit de prélèvement par :       <ul>\r\n  <li>Augmentation du débit de calcul</li>\r\n  <li>Augmentation de la pression de prélèvement disponible</li>\r\n</ul>", aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom) ), "EntnahmeKleinerAlsMöglicheKomfortklassen");
        }

/// <summary>
/// optionaleDetails is placed between "modifié" and the final period in both texts. A null or empty
/// value gives "...a été modifié ." with a space left before the period, so any wording or
/// parentheses must come from the caller.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails){           return new DitaText(
               string.Format( "Un nouveau calcul est effectué car le format du résultat enregistré a été modifié {0}.", optionaleDetails),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Un nouveau calcul est effectué car le format du résultat enregistré a été modifié {0}.", optionaleDetails) ), "ErgebnisKonnteNichtGeladenWerden");
        }

/// <summary>
/// Fehlermeldung follows the colon and becomes the whole reason in both texts. No period is added,
/// so the message ends with whatever the caller passes, and an empty value leaves it ending in ":
/// ".
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung){           return new DitaText(
               string.Format( "Premier chemin d'écoulement non dimensionnable : {0}", Fehlermeldung),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "Premier chemin d'écoulement non dimensionnable : {0}", Fehlermeldung) ), "ErsterFliesswegNichtDimensionierbar");
        }

/// <summary>
/// The summary speaks of "générateur", while the page paragraph is a different literal that speaks
/// of "producteur". The paragraph also asks the user to state the output power for every producer
/// in the group.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErzeugergruppeAbgabeleistungenFehlen(){           return new DitaText(
               " La puissance de sortie de chaque générateur doit être indiquée.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "La puissance de sortie de chaque producteur doit être indiquée. Veuillez indiquer la puissance de sortie pour tous les producteurs du groupe."), "ErzeugergruppeAbgabeleistungenFehlen");
        }

/// <summary>
/// The summary gives the rule that the producers must not have different fluids. The paragraph
/// repeats it and adds the request to set the same fluid for the generators.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErzeugergruppeFluideUnterschiedlich(){           return new DitaText(
               "Les producteurs ne doivent pas avoir de fluides différents.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Les producteurs ne doivent pas avoir de fluides différents. Veuillez indiquer le même fluide pour les générateurs."), "ErzeugergruppeFluideUnterschiedlich");
        }

/// <summary>
/// A fixed message about a missing hydraulic separator, buffer tank or heat exchanger between the
/// producer group and the device. Both texts are the same literal.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErzeugergruppeHydraulischeTrennungFehlt(){           return new DitaText(
               "Il manque un aiguillage hydraulique, un réservoir tampon ou un échangeur de chaleur entre le groupe de production et l'appareil.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Il manque un aiguillage hydraulique, un réservoir tampon ou un échangeur de chaleur entre le groupe de production et l'appareil."), "ErzeugergruppeHydraulischeTrennungFehlt");
        }

/// <summary>
/// erzeugerLeistungInkW fills {0} and verbraucherLeistungInkW fills {1} in both texts. The values
/// are placed exactly as given, so any unit must already be part of them; for example "12 kW" and
/// "15 kW" give "...froid/chaleur (12 kW) ne suffit pas à alimenter le plus gros appareil (15 kW)."
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW){           return new DitaText(
               string.Format( "La puissance du générateur de froid/chaleur ({0}) ne suffit pas à alimenter le plus gros appareil ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "La puissance du générateur de froid/chaleur ({0}) ne suffit pas à alimenter le plus gros appareil ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW) ), "ErzeugergruppeQAbgabeZuKlein");
        }

/// <summary>
/// Same parameters and placeholder order as the message above. The sentence refers to the output of
/// the whole producer group rather than a single generator, and the summary and page again match.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW){           return new DitaText(
               string.Format( "La puissance du groupe de producteurs ({0}) ne suffit pas à alimenter le plus gros appareil ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW),
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", string.Format( "La puissance du groupe de producteurs ({0}) ne suffit pas à alimenter le plus gros appareil ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW) ), "ErzeugergruppeSummeQAbgabeZuKlein");
        }

/// <summary>
/// The summary states that supply temperatures within one hydraulic section must be identical. The
/// page extends it with a request to check the supply temperatures at the mixers and the
/// generators.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich(){           return new DitaText(
               "Les températures de départ à l'intérieur d'une section hydraulique doivent être identiques.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Les températures de départ à l'intérieur d'une section hydraulique doivent être identiques. Veuillez vérifier les températures de départ au niveau des mélangeurs et des générateurs."), "ErzeugergruppeVorlauftemperaturenUnterschiedlich");
        }

/// <summary>
/// A fixed message: no hydraulic circuit can be formed because the return does not start on a
/// supply section of the same heat or cold generator. Both texts share this literal.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst(){           return new DitaText(
               "Il n'est pas possible de former un circuit hydraulique, car le retour ne commence pas sur un tronçon de départ du même générateur de chaleur ou de froid.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Il n'est pas possible de former un circuit hydraulique, car le retour ne commence pas sur un tronçon de départ du même générateur de chaleur ou de froid."), "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");
        }

/// <summary>
/// A fixed message for a cold-water circulation section that has no cold-water flow path from the
/// same cooler connected to it. The summary and the page are identical, so only the key identifies
/// this case.
/// </summary>
public static Talrovel.Messages.Contracts.DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst(){           return new DitaText(
               "Il n'y a pas de voie d'écoulement d'eau froide du même Refroidisseur d'eau froide qui soit reliée à cette section de circulation d'eau froide.",
               string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", "Il n'y a pas de voie d'écoulement d'eau froide du même Refroidisseur d'eau froide qui soit reliée à cette section de circulation d'eau froide."), "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }

    }
}

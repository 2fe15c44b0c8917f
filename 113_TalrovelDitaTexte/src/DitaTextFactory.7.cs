namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    /// <summary>
    /// contains functions for generating messages that are not part of the Talrovel.Messages library
    /// Messages are dynamically generated in the calculation, and translated as soon as this texts should be used.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Gets the Druckmindererprüfung Meldung.
        /// </summary>
        /// <param name="berechneter_Eingangsdruck">Der berechnete Eingangsdruck</param>
        /// <param name="berechneter_Mindestversorgungsdruck">Der berechnete Mindestversorgungsdruck</param>
        /// <param name="maximalerAusgangsdruck">Der max. Ausgangsdruck</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Wymagany system podnoszenia ciśnienia: ciśnienie wlotowe reduktora ciśnienia (1368 kPa) jest niższe niż ciśnienie wylotowe (1380 kPa). Maksymalne możliwe ciśnienie wylotowe: 1368 kPa.
        /// ShortText:Zamiast reduktora ciśnienia może być wymagany system podnoszenia ciśnienia, ponieważ ciśnienie wlotowe (1368 kPa) jest niższe niż ciśnienie wylotowe (1380 kPa).
        /// Detailed Description:   Należy sprawdzić dane techniczne i konieczność zastosowania reduktora ciśnienia.
        /// AlternativeKeys:DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck;
        /// </returns>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            var ditaText = new DitaText(
                string.Format("Wymagany system podnoszenia ciśnienia: ciśnienie wlotowe reduktora ciśnienia ({0}) jest niższe niż ciśnienie wylotowe ({1}). Maksymalne możliwe ciśnienie wylotowe: {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck),
                string.Format(@"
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
</html>", string.Format(@"Zamiast reduktora ciśnienia może być wymagany system podnoszenia ciśnienia, ponieważ ciśnienie wlotowe ({0}) jest niższe niż ciśnienie wylotowe ({1}).     Należy sprawdzić dane techniczne i konieczność zastosowania reduktora ciśnienia.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck)),
                "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");

            return ditaText;
        }
        /// <summary>
        /// Gets the Druckmindererprüfung Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Reduktory ciśnienia nie mogły zostać zwymiarowane.
        /// ShortText:Reduktory ciśnienia nie mogły zostać zwymiarowane.
        /// Detailed Description:
        /// AlternativeKeys:DruckmindererKonnteNichtDimensioniertWerden;
        /// </returns>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            var ditaText = new DitaText(
                string.Format("Reduktory ciśnienia nie mogły zostać zwymiarowane."),
                string.Format(@"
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
</html>", string.Format(@"Reduktory ciśnienia nie mogły zostać zwymiarowane.")),
                "DruckmindererKonnteNichtDimensioniertWerden");

            return ditaText;
        }
        /// <summary>
        /// Gets the DruckverlustDurchTeilstreckenbauteile Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     W sekcji (32.5) przekroczono wartość kontrolną dla strat ciśnienia z indywidualnych rezystancji o wartości zeta (36.7).
        /// ShortText:W sekcji (32.5) przekroczono wartość kontrolną dla strat ciśnienia z indywidualnych rezystancji o wartości zeta (36.7).
        /// Detailed Description:   Należy sprawdzić wymiary poszczególnych rezystorów i podane dane. 
        /// AlternativeKeys:DruckverlustDurchTeilstreckenbauteile;
        /// </returns>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            var ditaText = new DitaText(
                string.Format("W sekcji ({0}) przekroczono wartość kontrolną dla strat ciśnienia z indywidualnych rezystancji o wartości zeta ({1}).", MaxZulDruckverlust, Druckverlust),
                string.Format(@"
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
</html>", string.Format(@"     Należy sprawdzić wymiary poszczególnych rezystorów i podane dane.   ", MaxZulDruckverlust, Druckverlust)),
                "DruckverlustDurchTeilstreckenbauteile");

            return ditaText;
        }
        /// <summary>
        /// Gets the DruckverlustFuerBauteilKannNichtBerechnetWerden Meldung.
        /// </summary>
        /// <param name="Bauteil">Der Bauteil</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Straty ciśnienia nie można obliczyć dla komponentu "Sicherheitsventil 4bar".
        /// ShortText:Straty ciśnienia nie można obliczyć dla komponentu "Sicherheitsventil 4bar".
        /// Detailed Description:   Straty ciśnienia nie można obliczyć dla komponentu "Sicherheitsventil 4bar".
        /// AlternativeKeys:DruckverlustFuerBauteilKannNichtBerechnetWerden;
        /// </returns>
        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            var ditaText = new DitaText(
                string.Format("Straty ciśnienia nie można obliczyć dla komponentu \"{0}\".", Bauteil),
                string.Format(@"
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
</html>", string.Format(@"Straty ciśnienia nie można obliczyć dla komponentu ""{0}"".", Bauteil)),
                "DruckverlustFuerBauteilKannNichtBerechnetWerden");

            return ditaText;
        }
        /// <summary>
        /// Gets the DruckzuGrossFuerRueckflussVerhinderer Meldung.
        /// </summary>
        /// <param name="druckverlustRueckFlussVerhinderer">Der druckverlustRueckFlussVerhinderer</param>
        /// <param name="maximalerDruckverlust">Der maximalerDruckverlust</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Strata ciśnienia 6.57 dla wybranego zaworu zwrotnego przekracza maksymalną stratę ciśnienia 4.2.
        /// ShortText:Strata ciśnienia 6.57 dla wybranego zaworu zwrotnego przekracza maksymalną stratę ciśnienia 4.2.
        /// Detailed Description:   Wybierz inny produkt.
        /// AlternativeKeys:DruckZuGrossFuerRueckflussVerhinderer;
        /// </returns>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {
            var ditaText = new DitaText(
                string.Format("Strata ciśnienia {0} dla wybranego zaworu zwrotnego przekracza maksymalną stratę ciśnienia {1}.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust),
                string.Format(@"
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
</html>", string.Format(@"Wybierz inny produkt.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust)),
                "DruckZuGrossFuerRueckflussVerhinderer");

            return ditaText;
        }
        /// <summary>
        /// Gets the DurchSplitErzeugteTeilstrecken Meldung.
        /// </summary>
        /// <param name="splitTeilstreckenAnzahl">Der Anzahl der erzeugten Einzelflächen</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Sekcje "15 zostały utworzone przez podział po przełączeniu z pionu/poziomu.
        /// ShortText:Sekcje "15 zostały utworzone przez podział po przełączeniu z pionu/poziomu.
        /// Detailed Description:   Sekcje "15 zostały utworzone przez podział po przełączeniu z pionu/poziomu.
        /// AlternativeKeys:DurchSplitErzeugteTeilstrecken;
        /// </returns>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {
            var ditaText = new DitaText(
                string.Format("Sekcje \"{0} zostały utworzone przez podział po przełączeniu z pionu/poziomu.", splitTeilstreckenAnzahl),
                string.Format(@"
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
</html>", string.Format(@"Sekcje ""{0} zostały utworzone przez podział po przełączeniu z pionu/poziomu.", splitTeilstreckenAnzahl)),
                "DurchSplitErzeugteTeilstrecken");

            return ditaText;
        }
        /// <summary>
        /// Gets the DynamischeVentileDuerfenNichtInReiheGeschaltetWerden Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Zawory dynamiczne nie mogą być łączone szeregowo.
        /// ShortText:Przed zaworem termostatycznym sterowanym przepływem nie można instalować regulatora przepływu ani ciśnienia różnicowego. Zawory wpływają na siebie nawzajem.
        /// Detailed Description:
        /// AlternativeKeys:DynamischeVentileDuerfenNichtInReiheGeschaltetWerden;
        /// </returns>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {
            var ditaText = new DitaText(
                string.Format("Zawory dynamiczne nie mogą być łączone szeregowo."),
                string.Format(@"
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
</html>", string.Format(@"Przed zaworem termostatycznym sterowanym przepływem nie można instalować regulatora przepływu ani ciśnienia różnicowego. Zawory wpływają na siebie nawzajem.")),
                "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");

            return ditaText;
        }
        /// <summary>
        /// Gets the EALmitFestemDuNichtKorrektDimensioniert Meldung.
        /// </summary>
        /// <param name="duWert">Der duWert</param>
        /// <param name="mindestNennweite">Der mindestNennweite</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Nie jest dostępna rura, której średnica nominalna jest większa lub równa średnicy nominalnej wymaganej dla wartości połączenia 100 260.
        /// ShortText:Nie jest dostępna rura, której średnica nominalna jest większa lub równa średnicy nominalnej wymaganej dla wartości połączenia 100 260.
        /// Detailed Description:   Sprawdź określoną wartość połączenia lub wybierz serię rur w opcjach, które zawierają wymaganą średnicę nominalną (lub większą).
        /// AlternativeKeys:EALmitFestemDuNichtKorrektDimensioniert;
        /// </returns>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {
            var ditaText = new DitaText(
                string.Format("Nie jest dostępna rura, której średnica nominalna jest większa lub równa średnicy nominalnej wymaganej dla wartości połączenia {0} {1}.", duWert, mindestNennweite),
                string.Format(@"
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
</html>", string.Format(@"Sprawdź określoną wartość połączenia lub wybierz serię rur w opcjach, które zawierają wymaganą średnicę nominalną (lub większą).", duWert, mindestNennweite)),
                "EALmitFestemDuNichtKorrektDimensioniert");

            return ditaText;
        }
        /// <summary>
        /// Gets the EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Jednostka regulacji ciśnienia może być zasilana tylko przez jeden stopień ciśnienia.
        /// ShortText:Jednostka regulacji ciśnienia może być zasilana tylko przez jeden stopień ciśnienia.
        /// Detailed Description:
        /// AlternativeKeys:EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden;
        /// </returns>
        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {
            var ditaText = new DitaText(
                string.Format("Jednostka regulacji ciśnienia może być zasilana tylko przez jeden stopień ciśnienia."),
                string.Format(@"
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
</html>", string.Format(@"Jednostka regulacji ciśnienia może być zasilana tylko przez jeden stopień ciśnienia.")),
                "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Sekcja PWH nie może zawierać pompy obiegowej.
        /// ShortText:Sekcja PWH nie może zawierać pompy obiegowej.
        /// Detailed Description:
        /// AlternativeKeys:EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten;
        /// </returns>
        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {
            var ditaText = new DitaText(
                string.Format("Sekcja PWH nie może zawierać pompy obiegowej."),
                string.Format(@"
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
</html>", string.Format(@"Sekcja PWH nie może zawierać pompy obiegowej.")),
                "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");

            return ditaText;
        }
        /// <summary>
        /// Gets the EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Przewód cyrkulacyjny nie może zawierać żadnych elementów regulujących ciśnienie.
        /// ShortText:Przewód cyrkulacyjny nie może zawierać żadnych elementów regulujących ciśnienie.
        /// Detailed Description:
        /// AlternativeKeys:EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten;
        /// </returns>
        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {
            var ditaText = new DitaText(
                string.Format("Przewód cyrkulacyjny nie może zawierać żadnych elementów regulujących ciśnienie."),
                string.Format(@"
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
</html>", string.Format(@"Przewód cyrkulacyjny nie może zawierać żadnych elementów regulujących ciśnienie.")),
                "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinkammernVerteilerHatKeinEindeutigesMedium Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Rozdzielacz jednokomorowy nie może być podłączony do dwóch różnych mediów w tym samym czasie.
        /// ShortText:Rozdzielacz jednokomorowy nie może być podłączony do dwóch różnych mediów w tym samym czasie.
        /// Detailed Description:
        /// AlternativeKeys:EinkammernVerteilerHatKeinEindeutigesMedium;
        /// </returns>
        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {
            var ditaText = new DitaText(
                string.Format("Rozdzielacz jednokomorowy nie może być podłączony do dwóch różnych mediów w tym samym czasie."),
                string.Format(@"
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
</html>", string.Format(@"Rozdzielacz jednokomorowy nie może być podłączony do dwóch różnych mediów w tym samym czasie.")),
                "EinkammernVerteilerHatKeinEindeutigesMedium");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinspritzventilAusserhalbVonBypass Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Zawór wtryskowy może być używany tylko w połączeniu z obwodem obejściowym.
        /// ShortText:Zawór wtryskowy może być używany tylko w połączeniu z obwodem obejściowym.
        /// Detailed Description:   Należy sprawdzić zamierzone zastosowanie i sytuację instalacji.
        /// AlternativeKeys:EinspritzventilAusserhalbVonBypass;
        /// </returns>
        public static DitaText EinspritzventilAusserhalbVonBypass()
        {
            var ditaText = new DitaText(
                string.Format("Zawór wtryskowy może być używany tylko w połączeniu z obwodem obejściowym."),
                string.Format(@"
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
</html>", string.Format(@"Należy sprawdzić zamierzone zastosowanie i sytuację instalacji.")),
                "EinspritzventilAusserhalbVonBypass");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinspritzventilFehltInBypass Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Obwód obejściowy został rozpoznany. Dodaj zawór wtryskowy.
        /// ShortText:Obwód obejściowy został rozpoznany. Dodaj zawór wtryskowy.
        /// Detailed Description:
        /// AlternativeKeys:EinspritzventilFehltInBypass;
        /// </returns>
        public static DitaText EinspritzventilFehltInBypass()
        {
            var ditaText = new DitaText(
                string.Format("Obwód obejściowy został rozpoznany. Dodaj zawór wtryskowy."),
                string.Format(@"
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
</html>", string.Format(@"Obwód obejściowy został rozpoznany. Dodaj zawór wtryskowy.")),
                "EinspritzventilFehltInBypass");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinzelanschlussLeitungNichtKorrektDimensioniert Meldung.
        /// </summary>
        /// <param name="anschlussNennweite">Der anschlussNennweite</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Nie jest dostępna rura, której średnica nominalna jest większa lub równa średnicy nominalnej przyłącza 110.
        /// ShortText:Nie jest dostępna rura, której średnica nominalna jest większa lub równa średnicy nominalnej przyłącza 110.
        /// Detailed Description:   Należy wybrać serię rur w opcjach, które zawierają nominalną średnicę połączenia (lub większą) podłączonych obiektów odwadniających.
        /// AlternativeKeys:EinzelanschlussLeitungNichtKorrektDimensioniert;
        /// </returns>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {
            var ditaText = new DitaText(
                string.Format("Nie jest dostępna rura, której średnica nominalna jest większa lub równa średnicy nominalnej przyłącza {0}.", anschlussNennweite),
                string.Format(@"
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
</html>", string.Format(@"Należy wybrać serię rur w opcjach, które zawierają nominalną średnicę połączenia (lub większą) podłączonych obiektów odwadniających.", anschlussNennweite)),
                "EinzelanschlussLeitungNichtKorrektDimensioniert");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinZirkulationskreisDarfNurEinePumpeEnthalten Meldung.
        /// </summary>
        /// <param name="Anzahl_Pumpen">Der Anzahl_Pumpen</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Obieg cyrkulacyjny może zawierać tylko jedną pompę (znaleziono: 12).
        /// ShortText:Obieg cyrkulacyjny może zawierać tylko jedną pompę (znaleziono: 12).
        /// Detailed Description:   Usuń dodatkowo dodane pompy.
        /// AlternativeKeys:EinZirkulationskreisDarfNurEinePumpeEnthalten;
        /// </returns>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            var ditaText = new DitaText(
                string.Format("Obieg cyrkulacyjny może zawierać tylko jedną pompę (znaleziono: {0}).", Anzahl_Pumpen),
                string.Format(@"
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
</html>", string.Format(@"Usuń dodatkowo dodane pompy.", Anzahl_Pumpen)),
                "EinZirkulationskreisDarfNurEinePumpeEnthalten");

            return ditaText;
        }
        /// <summary>
        /// Gets the EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe Meldung.
        /// </summary>
        /// <param name="Anzahl_Pumpen">Der Anzahl_Pumpen</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Obieg cyrkulacyjny może zawierać tylko jedną pompę (znaleziono: 12). Należy pamiętać, że płaska stacja transferowa zawiera już pompę.
        /// ShortText:Obieg cyrkulacyjny może zawierać tylko jedną pompę (znaleziono: 12). Należy pamiętać, że płaska stacja transferowa zawiera już pompę.
        /// Detailed Description:   Należy usunąć dodatkowo dodane pompy.
        /// AlternativeKeys:EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe;
        /// </returns>
        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            var ditaText = new DitaText(
                string.Format("Obieg cyrkulacyjny może zawierać tylko jedną pompę (znaleziono: {0}). Należy pamiętać, że płaska stacja transferowa zawiera już pompę.", Anzahl_Pumpen),
                string.Format(@"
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
</html>", string.Format(@"Należy usunąć dodatkowo dodane pompy.", Anzahl_Pumpen)),
                "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");

            return ditaText;
        }
        /// <summary>
        /// Gets the EntnahmeKleinerAlsMöglicheKomfortklassen Meldung.
        /// </summary>
        /// <param name="aktuellekomfortklasse">Der aktuelle Komfortklasse</param>
        /// <param name="ausstosszeitkomfortklasse">Der Ausstoßzeitkomfortklasse</param>
        /// <param name="ausstosszeitkomfortklassenvolumenstrom">Der Ausstoßzeitkomfortklassenvolumenstrom</param>
        /// <param name="aktuellervolumenstrom">Der Aktuellervolumenstrom</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Maksymalny przepływ objętościowy umożliwia uzyskanie klasy komfortu  9.  Klasa komfortu 10  jest możliwa przy objętościowym strumieniu odciągu  20  (obecnie:  21).
        /// ShortText:Maksymalny przepływ objętościowy umożliwia uzyskanie klasy komfortu  9.  Klasa komfortu 10  jest możliwa przy objętościowym strumieniu odciągu  20  (obecnie:  21).
        /// Detailed Description:   Zwiększ natężenie przepływu wyciągu o:       <ul>
        ///   <li>Zwiększenie obliczeniowego natężenia przepływu</li>
        ///   <li>Zwiększenie dostępnego ciśnienia poboru</li>
        /// </ul>
        /// AlternativeKeys:EntnahmeKleinerAlsMöglicheKomfortklassen;
        /// </returns>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
        {
            var ditaText = new DitaText(
                string.Format("Maksymalny przepływ objętościowy umożliwia uzyskanie klasy komfortu {0}. Klasa komfortu {1} jest możliwa przy objętościowym strumieniu odciągu {2} (obecnie: {3}).", aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom),
                string.Format(@"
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
</html>", string.Format(@"       Zwiększ natężenie przepływu wyciągu o:       <ul>
  <li>Zwiększenie obliczeniowego natężenia przepływu</li>
  <li>Zwiększenie dostępnego ciśnienia poboru</li>
</ul>", aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom)),
                "EntnahmeKleinerAlsMöglicheKomfortklassen");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErgebnisKonnteNichtGeladenWerden Meldung.
        /// </summary>
        /// <param name="optionaleDetails">Optionale Details</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Obliczenia są przeliczane ponownie, ponieważ format zapisanego wyniku uległ zmianie. 
        /// ShortText:Obliczenia są przeliczane ponownie, ponieważ format zapisanego wyniku uległ zmianie. 
        /// Detailed Description:   Obliczenia są przeliczane ponownie, ponieważ format zapisanego wyniku uległ zmianie. 
        /// AlternativeKeys:ErgebnisKonnteNichtGeladenWerden;
        /// </returns>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            var ditaText = new DitaText(
                string.Format("Obliczenia są przeliczane ponownie, ponieważ format zapisanego wyniku uległ zmianie.{0}", optionaleDetails),
                string.Format(@"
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
</html>", string.Format(@"Obliczenia są przeliczane ponownie, ponieważ format zapisanego wyniku uległ zmianie.{0}", optionaleDetails)),
                "ErgebnisKonnteNichtGeladenWerden");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErsterFliesswegNichtDimensionierbar Meldung.
        /// </summary>
        /// <param name="Fehlermeldung">Der Fehlermeldung.</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Pierwsza ścieżka przepływu nie może być zwymiarowana: Der höchste errechnete Druckverlust ist so hoch, dass die Pumpe nicht die Durchflussmenge erreicht 966.684318553796 Pa.
        /// ShortText:Pierwsza ścieżka przepływu nie może być zwymiarowana: Der höchste errechnete Druckverlust ist so hoch, dass die Pumpe nicht die Durchflussmenge erreicht 966.684318553796 Pa.
        /// Detailed Description:   Pierwsza ścieżka przepływu nie może być zwymiarowana: Der höchste errechnete Druckverlust ist so hoch, dass die Pumpe nicht die Durchflussmenge erreicht 966.684318553796 Pa.
        /// AlternativeKeys:ErsterFliesswegNichtDimensionierbar;
        /// </returns>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            var ditaText = new DitaText(
                string.Format("Pierwsza ścieżka przepływu nie może być zwymiarowana: {0}", Fehlermeldung),
                string.Format(@"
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
</html>", string.Format(@"Pierwsza ścieżka przepływu nie może być zwymiarowana: {0}", Fehlermeldung)),
                "ErsterFliesswegNichtDimensionierbar");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErzeugergruppeAbgabeleistungenFehlen Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Należy określić moc wyjściową każdego generatora.
        /// ShortText:Należy określić moc wyjściową każdego generatora.
        /// Detailed Description:   Należy określić dane wyjściowe każdego producenta. Należy wprowadzić dane wyjściowe dla wszystkich producentów w grupie.
        /// AlternativeKeys:ErzeugergruppeAbgabeleistungenFehlen;
        /// </returns>
        public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
        {
            var ditaText = new DitaText(
                string.Format(" Należy określić moc wyjściową każdego generatora."),
                string.Format(@"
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
</html>", string.Format(@"Należy określić dane wyjściowe każdego producenta. Należy wprowadzić dane wyjściowe dla wszystkich producentów w grupie.")),
                "ErzeugergruppeAbgabeleistungenFehlen");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErzeugergruppeFluideUnterschiedlich Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Producenci nie mogą mieć różnych płynów.
        /// ShortText:Producenci nie mogą mieć różnych płynów.
        /// Detailed Description:   Generatory nie mogą mieć różnych płynów. Należy określić ten sam płyn dla generatorów.
        /// AlternativeKeys:ErzeugergruppeFluideUnterschiedlich;
        /// </returns>
        public static DitaText ErzeugergruppeFluideUnterschiedlich()
        {
            var ditaText = new DitaText(
                string.Format("Producenci nie mogą mieć różnych płynów."),
                string.Format(@"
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
</html>", string.Format(@"Generatory nie mogą mieć różnych płynów. Należy określić ten sam płyn dla generatorów.")),
                "ErzeugergruppeFluideUnterschiedlich");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErzeugergruppeHydraulischeTrennungFehlt Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Pomiędzy grupą producentów a odbiorcami nie ma separatora hydraulicznego, zbiornika buforowego ani wymiennika ciepła.
        /// ShortText:Pomiędzy grupą producentów a odbiorcami nie ma separatora hydraulicznego, zbiornika buforowego ani wymiennika ciepła.
        /// Detailed Description:
        /// AlternativeKeys:ErzeugergruppeHydraulischeTrennungFehlt;
        /// </returns>
        public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
        {
            var ditaText = new DitaText(
                string.Format("Pomiędzy grupą producentów a odbiorcami nie ma separatora hydraulicznego, zbiornika buforowego ani wymiennika ciepła."),
                string.Format(@"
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
</html>", string.Format(@"Pomiędzy grupą producentów a odbiorcami nie ma separatora hydraulicznego, zbiornika buforowego ani wymiennika ciepła.")),
                "ErzeugergruppeHydraulischeTrennungFehlt");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErzeugergruppeQAbgabeZuKlein Meldung.
        /// </summary>
        /// <param name="erzeugerLeistungInkW">Der ErzeugerLeistungInkW</param>
        /// <param name="verbraucherLeistungInkW">Der VerbraucherLeistungInkW</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Wydajność generatora chłodzenia/ogrzewania (345) nie jest wystarczająca do zasilania największego odbiornika (12452).
        /// ShortText:Wydajność generatora chłodzenia/ogrzewania (345) nie jest wystarczająca do zasilania największego odbiornika (12452).
        /// Detailed Description:   Wydajność generatora chłodzenia/ogrzewania (345) nie jest wystarczająca do zasilania największego odbiornika (12452).
        /// AlternativeKeys:ErzeugergruppeQAbgabeZuKlein;
        /// </returns>
        public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            var ditaText = new DitaText(
                string.Format("Wydajność generatora chłodzenia/ogrzewania ({0}) nie jest wystarczająca do zasilania największego odbiornika ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW),
                string.Format(@"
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
</html>", string.Format(@"Wydajność generatora chłodzenia/ogrzewania ({0}) nie jest wystarczająca do zasilania największego odbiornika ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW)),
                "ErzeugergruppeQAbgabeZuKlein");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErzeugergruppeSummeQAbgabeZuKlein Meldung.
        /// </summary>
        /// <param name="erzeugerLeistungInkW">Der ErzeugerLeistungInkW</param>
        /// <param name="verbraucherLeistungInkW">Der VerbraucherLeistungInkW</param>
        /// <returns>
        /// [Ditatext]
        /// Text:     Wydajność grupy producentów (231) nie jest wystarczająca do zaopatrzenia największego odbiorcy (12452).
        /// ShortText:Wydajność grupy producentów (231) nie jest wystarczająca do zaopatrzenia największego odbiorcy (12452).
        /// Detailed Description:   Wydajność grupy producentów (231) nie jest wystarczająca do zaopatrzenia największego odbiorcy (12452).
        /// AlternativeKeys:ErzeugergruppeSummeQAbgabeZuKlein;
        /// </returns>
        public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            var ditaText = new DitaText(
                string.Format("Wydajność grupy producentów ({0}) nie jest wystarczająca do zaopatrzenia największego odbiorcy ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW),
                string.Format(@"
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
</html>", string.Format(@"Wydajność grupy producentów ({0}) nie jest wystarczająca do zaopatrzenia największego odbiorcy ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW)),
                "ErzeugergruppeSummeQAbgabeZuKlein");

            return ditaText;
        }
        /// <summary>
        /// Gets the ErzeugergruppeVorlauftemperaturenUnterschiedlich Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Temperatury przepływu w sekcji hydraulicznej muszą być identyczne.
        /// ShortText:Temperatury przepływu w sekcji hydraulicznej muszą być identyczne.
        /// Detailed Description:   Temperatury przepływu w sekcji hydraulicznej muszą być identyczne. Należy sprawdzić temperatury przepływu w mieszalnikach i generatorach.
        /// AlternativeKeys:ErzeugergruppeVorlauftemperaturenUnterschiedlich;
        /// </returns>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
            var ditaText = new DitaText(
                string.Format("Temperatury przepływu w sekcji hydraulicznej muszą być identyczne."),
                string.Format(@"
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
</html>", string.Format(@"Temperatury przepływu w sekcji hydraulicznej muszą być identyczne. Należy sprawdzić temperatury przepływu w mieszalnikach i generatorach.")),
                "ErzeugergruppeVorlauftemperaturenUnterschiedlich");

            return ditaText;
        }
        /// <summary>
        /// Gets the EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Nie można utworzyć obwodu hydraulicznego, ponieważ przepływ powrotny nie rozpoczyna się w sekcji przepływu tego samego generatora ciepła lub chłodu.
        /// ShortText:Nie można utworzyć obwodu hydraulicznego, ponieważ przepływ powrotny nie rozpoczyna się w sekcji przepływu tego samego generatora ciepła lub chłodu.
        /// Detailed Description:
        /// AlternativeKeys:EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst;
        /// </returns>
        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            var ditaText = new DitaText(
                string.Format("Nie można utworzyć obwodu hydraulicznego, ponieważ przepływ powrotny nie rozpoczyna się w sekcji przepływu tego samego generatora ciepła lub chłodu."),
                string.Format(@"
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
</html>", string.Format(@"Nie można utworzyć obwodu hydraulicznego, ponieważ przepływ powrotny nie rozpoczyna się w sekcji przepływu tego samego generatora ciepła lub chłodu.")),
                "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");

            return ditaText;
        }
        /// <summary>
        /// Gets the EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst Meldung.
        /// </summary>
        /// <returns>
        /// [Ditatext]
        /// Text:     Nie ma ścieżki przepływu wody lodowej tej samej chłodnicy wody lodowej podłączonej do tej sekcji cyrkulacji wody lodowej.
        /// ShortText:Nie ma ścieżki przepływu wody lodowej tej samej chłodnicy wody lodowej podłączonej do tej sekcji cyrkulacji wody lodowej.
        /// Detailed Description:
        /// AlternativeKeys:EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst;
        /// </returns>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            var ditaText = new DitaText(
                string.Format("Nie ma ścieżki przepływu wody lodowej tej samej chłodnicy wody lodowej podłączonej do tej sekcji cyrkulacji wody lodowej."),
                string.Format(@"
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
</html>", string.Format(@"Nie ma ścieżki przepływu wody lodowej tej samej chłodnicy wody lodowej podłączonej do tej sekcji cyrkulacji wody lodowej.")),
                "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");

            return ditaText;
        }
    }
}

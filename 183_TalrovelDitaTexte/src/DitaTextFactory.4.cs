using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// AW_UeberschreitungAufstauhoehe_70mm
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe) => new DitaText
                ($"Het terugstuwniveau {aufstauhöhe} overschrijdt {maxhöhe}. [DIN 1986-100 | Paragraaf. 14.2.5]",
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
        <p class=""p"">{$"De terugstroomhoogte is groter dan 70 mm, controleer de invoer van het af te voeren oppervlak en de statica van het dak."}</p>
    </div>
  </body>
</html>",
                "AW_UeberschreitungAufstauhoehe_70mm");
        /// <summary>
        /// AW_UeberschreitungAufstauhöheDruckentwässerung_55mm
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe) =>
            new DitaText($"Het terugstuwniveau {aufstauhöhe} overschrijdt de normatieve specificatie van {maxhöhe}. [DIN 1986-100 | Paragraaf. 14.2.5]",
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
        <p class=""p"">{$"Controleer de invoer van het gebied dat moet worden afgevoerd."}</p>
    </div>
  </body>
</html>",
            "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm");

        /// <summary>
        /// AW_UeberschreitungAufstauhöhe_35mmKleinerDN125
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe) =>
            new DitaText($"Het terugstuwniveau {aufstauhöhe} overschrijdt de normatieve specificatie van {maxhöhe}. [DIN 1986-100 | Paragraaf. 14.2.5]",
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
        <p class=""p"">{$"Controleer de invoer van het gebied dat moet worden afgevoerd."}</p>
    </div>
  </body>
</html>",
            "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125");
        /// <summary>
        /// AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe) =>
            new DitaText($"Het terugstuwniveau {aufstauhöhe} overschrijdt de normatieve specificatie van {maxhöhe}. [DIN 1986-100 | Paragraaf. 14.2.5]",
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
        <p class=""p"">{$"Controleer de invoer van het gebied dat moet worden afgevoerd."}</p>
    </div>
  </body>
</html>",
            "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125");

        /// <summary>
        /// AW_UmgehungsleitungGroesserDN100
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension) => new DitaText
                ($"DN 100 wordt overschreden voor de bypass-leiding (DN {dimension}). [DIN 1986-100 | Paragraaf. 14.1.6.3]",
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
        <p class=""p"">{$"De bypass-leiding moet dezelfde nominale diameter hebben als de standleiding, maar mag niet groter zijn dan DN 100."}</p>
    </div>
  </body>
</html>",
                "AW_UmgehungsleitungGroesserDN100");

        /// <summary>
        /// AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach() => new DitaText
                ($"Een ongeventileerde verzamelleiding vereist een DN70-ventilatieleiding boven het dak.",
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
        <p class=""p"">{$"Een ongeventileerde verzamelleiding vereist een DN70-ventilatieleiding boven het dak."}</p>
    </div>
  </body>
</html>",
                "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach");
        /// <summary>
        /// AW_UnerlaubteLueftungImDurchgang
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp) => new DitaText
                ($"Bij het samenvoegen van '{lueftungsTeilstreckenTyp}' met afvalwater moet de ventilatie worden aangesloten via de aftakking.",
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
        <p class=""p"">{$"Bij het samenvoegen van '{lueftungsTeilstreckenTyp}' met afvalwater moet de ventilatie worden aangesloten via de aftakking."}</p>
    </div>
  </body>
</html>", 
                "AW_UnerlaubteLueftungImDurchgang");
        /// <summary>
        /// AW_UnerlaubteSchleife
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife() => new DitaText
                ("Kortsluiting/lus gedetecteerd.",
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
        <p class=""p"">{$"Controleer het leidingtracé."}</p>
    </div>
  </body>
</html>",
                "AW_UnerlaubteSchleife");

        /// <summary>
        /// AW_UngueltigeDachflaechenReferenz
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung) => new DitaText(
            $"Het gebied '{flächenBezeichnung}' dat in het proces wordt gespecificeerd, is niet gedefinieerd.",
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
        <p class=""p"">{$"Zorg ervoor dat een dak of open gebied is gedefinieerd met deze naam."}</p>
    </div>
  </body>
</html>",
            "AW_UngueltigeDachflaechenReferenz");
            /// <summary>
            /// AW_UngueltigerFliesswegDoppelteTeilstrecke
            /// </summary>
            public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke() => new DitaText
                ("Ongeldig stromingstraject: dubbele sectie gevonden.",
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
        <p class=""p"">{$"Controleer het gevonden stromingstraject. De opgegeven sectie staat twee keer in het stromingstraject. Er is waarschijnlijk een ongeoorloofde koppeling van secties."}</p>
    </div>
  </body>
</html>",
                "AW_UngueltigerFliesswegDoppelteTeilstrecke");

        /// <summary>
        /// AW_UngültigerTeilstreckentyp
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium) => new DitaText
                ($"Het bepaalde sectietype '{teilstreckenTyp}' is niet beschikbaar voor het medium '{medium}'.",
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
        <p class=""p"">{$"Het sectietype kon niet worden bepaald aan de hand van de tekening. Controleer de betreffende secties."}</p>
    </div>
  </body>
</html>",
                "AW_UngültigerTeilstreckentyp");
        /// <summary>
        /// AW_UnterschiedlicheRegenereignisse
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse() => new DitaText
                ("Er kan slechts één regengebeurtenis aan een sectie worden toegewezen.",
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
        <p class=""p"">{$"Scheid het netwerk met drukontlastingspunten of extra verbindingscomponenten."}</p>
    </div>
  </body>
</html>",
                "AW_UnterschiedlicheRegenereignisse");
        /// <summary>
        /// AW_UnzulaessigerTeilstreckenTypNachFall
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp) => new DitaText
                ($"Ontoelaatbaar sectietype '{teilstreckenTyp}': bij drukriolering mag een standleiding alleen gevolgd worden door een volgende standleiding of een vertraging.",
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
        <p class=""p"">{$"Controleer of het sectietype is toegestaan op het relevante punt in het netwerk."}</p>
    </div>
  </body>
</html>",
                "AW_UnzulaessigerTeilstreckenTypNachFall");
        /// <summary>
        /// AW_VAC_FließwegOhneFußstück
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück() => new DitaText
                ("Er is geen basissectie in het stromingstraject. [ACO]",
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
        <p class=""p"">{$"Er is geen basissectie in het stromingstraject."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_FließwegOhneFußstück");
        /// <summary>
        /// AW_VAC_FließwegOhnePumpe
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe() => new DitaText
                ("Er bevindt zich geen vacuümpomp in het stromingstraject.",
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
        <p class=""p"">{$"Er bevindt zich geen vacuümpomp in het stromingstraject."}</p>
    </div>
  </body>
</html>", 
                "AW_VAC_FließwegOhnePumpe");
        /// <summary>
        /// AW_VAC_FließwegOhneSammelTank
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank() => new DitaText
                ("Er is geen condensopvangtank in het stromingstraject.",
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
        <p class=""p"">{$"Er is geen condensopvangtank in het stromingstraject."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_FließwegOhneSammelTank");

        /// <summary>
        /// AW_VAC_LaengenSammelanschluss
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss) => new DitaText
                ($"De lengte van de collectieve aansluitleiding moet tussen {minLängeSammelanschluss} en {maxLängeSammelanschluss} liggen. [ACO]",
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
        <p class=""p"">{$"Controleer de plaatsing van de verzameltank of stijgleiding."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_LaengenSammelanschluss");
        /// <summary>
        /// AW_VAC_MaxLaengeEinzelanschluss
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss) => new DitaText
                ($"De lengte van de langste individuele aansluitleiding die op een verzameltank is aangesloten, mag niet groter zijn dan {maxLängeEinzelanschluss}. [ACO]",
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
        <p class=""p"">{$"De lengte van de langste afzonderlijke verbindingsleiding die op een verzameltank is aangesloten, mag niet groter zijn dan {maxLängeEinzelanschluss}. Controleer de plaatsing van de verzameltank."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_MaxLaengeEinzelanschluss");
        /// <summary>
        /// AW_VAC_MaxSummeSchlauchLaengen
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string maxSchlauchLänge, string istLänge, string steigleitungsHöhe) => new DitaText
                ($"De vacuümpomp '{pumpenName}' mag niet langer zijn dan een maximale slanglengte van {maxSchlauchLänge} (werkelijk: {istLänge}) voor een stijgbuis van {steigleitungsHöhe} op een verzameltank. [ACO]",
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
        <p class=""p"">{$"De maximale slanglengte aangesloten op een verzameltank is overschreden. Controleer de lengte en de plaatsing van de tank."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_MaxSummeSchlauchLaengen");
        /// <summary>
        /// AW_VAC_MehrAls1EingangsTeilstrecke
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp) => new DitaText
                ($"Een vacuümdeelsectie van het type '{teilstreckenTyp}' kan slechts 1 inkomende deelsectie hebben.",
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
        <p class=""p"">{$"Een vacuümdeelsectie van het type '{teilstreckenTyp}' kan slechts 1 inkomende deelsectie hebben."}</p>
    </div>
  </body>
</html>", 
                "AW_VAC_MehrAls1EingangsTeilstrecke");
        /// <summary>
        /// AW_VAC_MindestvolumenRohrnetz
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz) => new DitaText
                ($"Het minimale volume van het leidingnetwerk van {mindestVolumenRohrnetz} is niet bereikt. (Werkelijk: {istVolumenRohrnetz}). [ACO]",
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
        <p class=""p"">{$"Controleer de structuur van het netwerk en plan indien nodig een vacuümtank."}</p>
    </div>
  </body>
</html>", 
                "AW_VAC_MindestvolumenRohrnetz");
        /// <summary>
        /// AW_VAC_UnerlaubterTeilstreckenTyp
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp) => new DitaText
                ($"Een vacuümdeel van het type '{vorherigerTyp}' mag niet worden gevolgd door een deel van het type '{aktuellerTyp}'.",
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
        <p class=""p"">{$"Een vacuümdeel van het type '{vorherigerTyp}' mag niet worden gevolgd door een deel van het type '{aktuellerTyp}'."}</p>
    </div>
  </body>
</html>", 
                "AW_VAC_UnerlaubterTeilstreckenTyp");
        /// <summary>
        /// AW_VAC_UnerwarteterTeilstreckenTyp
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp) => new DitaText
                ($"Onverwacht sectietype '{gefundenerTeilstreckenTyp}'. Verwacht: '{erwarteterTeilstreckenTyp}'.",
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
        <p class=""p"">{$"Onverwacht sectietype '{gefundenerTeilstreckenTyp}'. Verwacht: '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_UnerwarteterTeilstreckenTyp");
        /// <summary>
        /// AW_VAC_VakuumVentilNichtErstesBauteil
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil() => new DitaText
                ("De vacuümklep moet worden gepland als eerste component van de verzamelleiding.",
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
        <p class=""p"">{$"De vacuümklep moet worden gepland als eerste component van de verzamelleiding."}</p>
    </div>
  </body>
</html>", 
                "AW_VAC_VakuumVentilNichtErstesBauteil");
        /// <summary>
        /// AW_VAC_VakuumVentilNichtHoechsterPunkt
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt() => new DitaText
                ("Er mogen zich geen componenten hoger dan de vacuümklep in het stromingstraject bevinden.",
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
        <p class=""p"">{$"Er mogen geen componenten hoger dan de vacuümklep in het stromingstraject zitten."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_VakuumVentilNichtHoechsterPunkt");
        /// <summary>
        /// AW_VAC_WinkelInSteigleitung
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung() => new DitaText
                ("Binnen een vacuüm stijgleiding mogen geen doorbuigingen worden gepland. [ACO]", 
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
        <p class=""p"">{$"Binnen een vacuüm stijgleiding mogen geen doorbuigingen worden gepland. Controleer de doorbuigingen en het traject van de stijgleiding."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_WinkelInSteigleitung");

        /// <summary>
        /// AW_VakuumAbsperrVentilNurVertikal
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal() => new DitaText
                ("Een vacuümafsluiter mag alleen worden gepland in verticaal lopende verzamelleidingen. [ACO]",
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
        <p class=""p"">{$"De afsluiters moeten in het verticale deel van het leidingwerk worden geïnstalleerd om mogelijke storingen of afzettingen op het vergrendelmechanisme te voorkomen."}</p>
    </div>
  </body>
</html>",
                "AW_VakuumAbsperrVentilNurVertikal");
        /// <summary>
        /// AW_VakuumEinzelanschlussleitungLängenProSammler
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler() => new DitaText
                ("De verhouding tussen de langste en kortste individuele aansluitleiding mag niet groter zijn dan 1:2. [ACO]",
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
        <p class=""p"">{$"Om hydraulisch evenwicht te garanderen, mag de verhouding tussen de kortste en de langste individuele verbindingsleiding niet groter zijn dan 1:2. Pas de lengte van de individuele verbindingsbuizen aan."}</p>
    </div>
  </body>
</html>", 
                "AW_VakuumEinzelanschlussleitungLängenProSammler");
        /// <summary>
        /// AW_VakuumPumpeMaximaleAnzahlSammeltanks
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks) => new DitaText
                ($"Het maximum aantal verzameltanks van {maxAnzahlSammeltanks} is overschreden (werkelijk: {istAnzahlSammeltanks}). [ACO]",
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
        <p class=""p"">{$"Het maximum aantal verzameltanks van {maxAnzahlSammeltanks} is overschreden (werkelijk: {istAnzahlSammeltanks})."}</p>
    </div>
  </body>
</html>",
                "AW_VakuumPumpeMaximaleAnzahlSammeltanks");
    }
}

using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Factory for creating DitaText instances.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Creates the dit thread for the subprocess: Bypass line is not connected to the return line
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            var text = "Il tubo di bypass non è collegato a un tubo di ritorno dello stesso circuito idraulico.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(BypassleitungMitFalschemRuecklaufVerbunden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The insulation layer thickness exceeds 10 times the diameter of the pipe
        /// </summary>
        /// <param name="Daemmschichtdicke">Example: "30mm" </param>
        /// <param name="Aussendurchmesser">Example: "30.00 mm"</param>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            var text = $"Lo spessore dello strato isolante di {Daemmschichtdicke} supera di 10 volte il diametro esterno del tubo di {Aussendurchmesser}.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DaemmschichtdickeUebersteigt10FachenRohrdurchmesser));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The component does not have this connection.
        /// </summary>
        /// <param name="Bauteil"> Bauteil</param>
        /// <param name="Anschlussname">Anschluss</param>
       public static DitaText DasBauteilHatDiesenAnschlussNicht (string Bauteil , string Anschlussname )
        {
            var text = $"Il componente {Bauteil} non ha alcun {Anschlussname} connessione.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DasBauteilHatDiesenAnschlussNicht));

        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The component cannot be connected to the nodes.
        /// </summary>
        /// <param name="Bauteil"> Bauteil </param>
        /// <param name="Anzahl_Anschlüsse"> Anzahl anschlüsse</param>
        /// <param name="Anzahl_Knoten"> Anzahl Knoten</param>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            var text = $"Il componente '{Bauteil}' con {Anzahl_Anschlüsse} non può essere collegato ai nodi {Anzahl_Knoten}.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DasBauteilKannNichtAnDenKnotenAngeschlossenWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The component cannot be connected to the node with several connections simultaneously.
        /// </summary>
        /// <param name="Bauteil">Bauteil</param>
        /// <param name="Knoten">Knoten</param>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            var text = $"Il componente {Bauteil} non può essere collegato al nodo {Knoten} con più connessioni contemporaneamente.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The pressure gradient cannot be calculated because the flow path has a length of 0 meters.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            var text = "Il gradiente di pressione non può essere calcolato: il percorso del flusso ha una lunghezza di 0 metri.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The output pressure of the pressure regulating unit could not be calculated
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            var text = "Non è stato possibile calcolare la pressione di uscita dell'unità di regolazione della pressione. Controllare la rete collegata o eliminare il componente.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The input pressure of the pressure regulating unit could not be calculated
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            var text = "Non è stato possibile calcolare la pressione di ingresso dell'unità di regolazione della pressione. Controllare il percorso del flusso in ingresso o eliminare il componente.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The flow path cannot be assigned to a pressure stage.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            var text = "Il percorso di flusso non può essere assegnato a uno stadio di pressione.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerFliesswegKannKeinerDruckstufeZugeordnetWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The node does not exist in the network.
        /// </summary>
        /// <param name="Knoten">Knoten</param>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            var text = $"Il nodo '{Knoten}' non esiste nella rete.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerKnotenExistiertNichtImNetzwerk));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The minimum supply pressure of the flow path of {0} is not sufficient. At least {1} (plus pipe pressure loss).
        /// </summary>
        /// <param name="Mindestversorgungsdruck">Mindestversorgungsdruck</param>
        /// <param name="benoetigter_Versorgungsdruck">benötigter Versorgungsdruck</param>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            var text = $@"La pressione minima di alimentazione del percorso di flusso di {Mindestversorgungsdruck} non è sufficiente. Almeno {benoetigter_Versorgungsdruck} (più la perdita di pressione delle tubazioni).";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerMindestversorgungsDruckDesFliesswegsReichtNichtAus));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The zeta value for the DN{0} angle is not specified in the VDI data record. The calculation continues with a zeta value of 0.
        /// </summary>
        /// <param name="Nennweite">Nennweite</param>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben( string Nennweite)
        {
            var text = $@"Il valore zeta per l'angolo in DN {Nennweite} non è specificato nel set di dati VDI. Il calcolo viene continuato con un valore zeta pari a 0.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The circulation circuit could not be synchronized.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            var text = "Il circuito di circolazione non può essere sincronizzato.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DerZirkulationskreisKonnteNichtAbgeglichenWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The data for the pipe sequence has been not found.
        /// </summary>
        /// <param name="Rohrfolge">Rohrfolge</param>
        /// <param name="Ursache">Ursache</param>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            var text = $"I dati della sequenza di tubi '{Rohrfolge}' della sezione non sono stati trovati. Controllare le opzioni. (Causa: {Ursache})";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DieDatenDerRohrfolgeWurdenNichtGefunden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The pipe sequence of the section does not contain any pipes.
        /// </summary>
        /// <param name="Rohrfolge">Rohrfolge</param>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            var text = $@"La sequenza di tubi ""{Rohrfolge}"" della sezione non contiene alcun tubo.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: The available pressure difference of the flow path has the invalid value 0 hPa. Note that the associated calculation rule must not be deactivated.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            var text = "La differenza di pressione disponibile del percorso di flusso ha il valore non valido di 0 hPa. Si noti che la regola di calcolo associata non deve essere disattivata.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa));
        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Differenz Magvordruck zu Endruck zu klein.
        /// </summary>
        /// <param name="vorDruck"> Vordruck</param>
        /// <param name="differenzAnsprechEndDruck">differenz Ansprech Endruck</param>
        /// <param name="endDruck">Endruck</param>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            var text = $@"La pressione a monte ({vorDruck}) calcolata per il vaso di espansione a membrana deve essere almeno {differenzAnsprechEndDruck} inferiore alla pressione finale ({endDruck}).";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controllare      <ul>
  <li>il prodotto della valvola di sicurezza associata e la sua pressione di taratura</li>
  <li>la progettazione della rete per ridurre la pressione statica</li>
  <li>la pressione di evaporazione del vaso di espansione a membrana, che risulta dal valore impostato nel generatore di calore per il limitatore di temperatura di sicurezza (STL)</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DifferenzMagVordruckZuEndDruckZuKlein));
        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Dimensionierung des Druckminderer mit ausgewähltem Produkt nicht möglich.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
           
            var text = "Non è possibile dimensionare il riduttore di pressione con la sequenza di prodotti selezionata.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich));

        }

        /// <summary>
        /// Creates the dit thread for the subprocess: Dimensioning abort...
        /// </summary>
        /// <param name="teilstreckenCounter">Teilstreken Counter</param>
        /// <param name="teilstreckenDetails">Teilstreckendetails</param>
        /// <param name="fliessweg">Fliessweg</param>
        /// <param name="details">Detail</param>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {

            var text = $"Annullamento del calcolo quando si tenta di calcolare il {teilstreckenCounter}. Sezione {teilstreckenDetails} del percorso di flusso {fliessweg} da dimensionare.{details}";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       Controllare:       <ul>
  <li>le sezioni per i diametri nominali specificati</li>
  <li>la pressione minima di alimentazione pmin(V)</li>
  <li>la lunghezza del percorso del flusso (se necessario, adattare le lunghezze delle sezioni alla realtà)</li>
  <li>la geometria della rete di tubazioni (è preferibile un'alimentazione centrale nella struttura della rete di tubazioni)</li>
  <li>il requisito della pressione minima di mandata in corrispondenza dei raccordi di prelievo idraulicamente sfavorevoli</li>
  <li>le impostazioni delle perdite di pressione massime per gli apparecchi nelle opzioni di progettazione</li>
  <li>l'eventuale necessità di un sistema di aumento della pressione (DEA).</li>
</ul>       Se non si riesce a risolvere il problema da soli, contattare l'assistenza.     "}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DimensionierungsAbbruch));

        }

        /// <summary>
        /// Creates the dit thread for the subprocess: Dimensioning abort while state of exception ...
        /// </summary>
        /// <param name="teilstreckenCounter">Teilstreken Counter</param>
        /// <param name="teilstreckenDetails">Teilstreckendetails</param>
        /// <param name="fliessweg">Fliessweg</param>
        /// <param name="details">Details</param>
        public static DitaText DimensionierungsAbbruchMitException (string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            var text = $"Annullamento del calcolo quando si tenta di calcolare la sezione {teilstreckenCounter}. sezione {teilstreckenDetails} del percorso di flusso {fliessweg}.{details}";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DimensionierungsAbbruchMitException));
        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Doppel Wandscheibe falsch angeschlossen
        /// </summary>
        /// <param name="Bauteil">Bauteil</param>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            var text = $"Le informazioni di collegamento memorizzate del componente '{Bauteil}' non sono destinate a un collegamento tramite disco a doppia parete / separatore termico.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Si prega di rimuovere i dischi a doppia parete/separatori termici e di effettuare il collegamento con un raccordo a T.</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DoppelWandscheibeFalschAngeschlossen));
        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Doppel Wandscheiben falsch angeschlossen
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen ()
        {
            var text = "Le informazioni di connessione memorizzate per i componenti non sono destinate a una connessione che utilizza dischi a doppia parete/separatori termici.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Si prega di rimuovere i dischi a doppia parete/separatori termici e di effettuare il collegamento con un raccordo a T.</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DoppelWandscheibenFalschAngeschlossen));
        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Druckerhöhungsanlagen Eingangsdruck ist größer als der Ausgangsdruck.
        /// </summary>
        /// <param name="berechneter_Eingangsdruck">berechneter Eingangsdruck</param>
        /// <param name="berechneter_Mindestversorgungsdruck">berechneter Mindestversorgungsdruck</param>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            var text = $"La pressione di ingresso del sistema di pressurizzazione ({berechneter_Eingangsdruck}) è maggiore della pressione di uscita ({berechneter_Mindestversorgungsdruck}).";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">Verificare i dati tecnici e la necessità del sistema di pressurizzazione.</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck));
        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Druckgefälle kann nicht berechnet werden, da der Fließweg die Länge von 0 Meter hat.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            var text = "Il gradiente di pressione non può essere calcolato perché il percorso del flusso ha una lunghezza di 0 metri.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DruckgefaelleKannNichtBerechnetWerden));

        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Druckminderer Eingangsdruck ist kleiner als der Ausgangsdruck.
        /// </summary>
        /// <param name="berechneter_Eingangsdruck">berechneter Eingangsdruck</param>
        /// <param name="berechneter_Mindestversorgungsdruck">berechneter Mindestversorgungsdruck</param>
        /// <param name="maximalerAusgangsdruck">maximalen Ausgangsdruck</param>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            var text = $"È necessario un sistema di pressurizzazione: la pressione di ingresso del riduttore di pressione ({berechneter_Eingangsdruck}) è inferiore alla pressione di uscita ({berechneter_Mindestversorgungsdruck}). Pressione di uscita massima possibile: {maximalerAusgangsdruck}.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Al posto del riduttore di pressione potrebbe essere necessario un sistema di pressurizzazione, poiché la pressione di ingresso ({berechneter_Eingangsdruck}) è inferiore alla pressione di uscita ({berechneter_Mindestversorgungsdruck}).     Verificare i dati tecnici e la necessità del riduttore di pressione."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck));

        }

        /// <summary>
        /// Erstellt den dit Thread zum Teilprozess: Druckminderer konnte nicht dimensioniert werden.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            var text = "Non è stato possibile dimensionare i riduttori di pressione.";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DruckmindererKonnteNichtDimensioniertWerden));
        }

        /// <summary>
        /// Creates the dit thread for the subprocess: Pressure loss by sub-section components   (aka Druckverlust durch Teilstreckenbauteile)
        /// </summary>
        /// <param name="MaxZulDruckverlust"> MaxZulDruckverlust</param>
        /// <param name="Druckverlust"> Druckverlust</param>
        public static DitaText DruckverlustDurchTeilstreckenbauteile (string MaxZulDruckverlust, string Druckverlust)
        {
            var text = $"Il valore di controllo per le perdite di pressione delle singole resistenze con valore zeta ({MaxZulDruckverlust}) è stato superato nella sezione ({Druckverlust}).";
            var DitaText = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"     Controllare le dimensioni delle singole resistenze e i dati specificati.   "}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, DitaText, nameof(DruckverlustDurchTeilstreckenbauteile));
        }


    }
}

namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    /// <summary>
    /// Kapselt die Fachtexthinterlegung.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Das Rohr mit der höchsten Nennweite reicht nicht aus, um den Zufluss zu bewältigen.
        /// </summary>
        /// <param name="rohrNennweite">RohrNennweite</param>
        /// <param name="abflussQtot">Ablussmenge</param>
        /// <param name="rohrAbflussQmax">AbflussQmax</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
        {
            return new DitaText(
                $"Il tubo più grande disponibile in DN {rohrNennweite} non è abbastanza grande per far fronte allo scarico di {abflussQtot}. Con questa tubazione e il gradiente impostato è possibile raggiungere un massimo di {rohrAbflussQmax}.",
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
        <p class=""p"">{$"Verificare se la sequenza di tubi della sezione contiene tubi sufficientemente grandi. Il problema può essere causato anche da diametri nominali fissi."}</p>
    </div>
  </body>
</html>",
                "AW_DimensionierungKeinRohrGrossGenug");
        }
        /// <summary>
        /// Es dürfen 1 Nebenlüftung, die im Gebäudeinneren anliegt, oder 1 Nebenlüftung, die im Gebäudeäußeren anliegt, oder 1 direkte Nebenlüftung vorhanden sein.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
        {
            return new DitaText(
                $"È possibile utilizzare esattamente solo 1 ventilazione principale o esattamente 1 pluviale.",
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
        <p class=""p"">{$"Controllare le sezioni interessate."}</p>
    </div>
  </body>
</html>",
                "AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");
        }
        /// <summary>
        /// Eine Nebenlüftung muss in eine Hauptlüftung oder einen Druckentwässerungs-Fließweg münden.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
        {
            return new DitaText(
                $"Un sistema di ventilazione secondaria diretta deve terminare in un sistema di ventilazione principale.",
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
        <p class=""p"">{$"Controllare le sezioni interessate."}</p>
    </div>
  </body>
</html>",
                "AW_DirekteNebenLueftungOhneHauptLueftung");
        }
        /// <summary>
        /// Die Ermittlung der Nennweite wurde abgebrochen. Als Ergebnis ist die bis dahin beste gefundene Nennweitenverteilung übernommen.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
        {
            return new DitaText(
                $"L'ottimizzazione della larghezza nominale è stata annullata. La migliore distribuzione della larghezza nominale fino a quel momento è stata adottata come risultato.",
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
        <p class=""p"">{$"L'ottimizzazione della larghezza nominale è stata annullata. La migliore distribuzione della larghezza nominale fino a quel momento è stata adottata come risultato."}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungDimensionierungAbgebrochen");
        }

        /// <summary>
        /// Der Fließweg weist keine Fallleitung auf, dies ist bei einem druckentwässerungs-Fließweg nicht erlaubt.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
        {
            return new DitaText(
                $"Sistema di drenaggio pressurizzato incompleto. Manca un pluviale nel percorso del flusso.",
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
        <p class=""p"">{$"Sistema di drenaggio pressurizzato incompleto. Manca un pluviale nel percorso del flusso."}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungFallleitungFehlt");
        }
        /// <summary>
        /// Der verfügbare Druck von &lt;<paramref name="verfügbarerDruck"/>>, der durch das Konstruktionsgefälle im Fließweg entsteht, 
        /// ist zu hoch gegenüber dem Druckverlust beim Soll-Volumenstrom. Der verfügbare Druck kann höchstens &lt;<paramref name="maxDruckÜberschreitung"/>> über dem Rohrleitungsdruckverlust liegen.
        /// </summary>
        /// <param name="verfügbarerDruck">Der verfügbare Druck.</param>
        /// <param name="fließDruck">Der flieswegdruck.</param>
        /// <param name="maxDruckÜberschreitung">Der maximale druck. überschreitung</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
        {
            return new DitaText(
                $"Troppa pressione disponibile: la pressione geodetica di {verfügbarerDruck} nel percorso di flusso è {fließDruck} maggiore della perdita di pressione al volume di flusso target. Massimo interno: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$"       Non è stata trovata una distribuzione del diametro nominale tale che la pressione disponibile nel percorso di flusso sia sufficientemente ridotta dalla perdita di pressione risultante alla portata impostata.       Verificare la serie di tubi impostata e le opzioni di calcolo.     "}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungMaxAbweichungInternUeberschritten");
        }
        /// <summary>
        /// Der verfügbare Druck von &lt;<paramref name="verfügbarerDruck"/>> der durch das Konstruktionsgefälle im Fließweg entsteht,
        /// ist zu hoch gegenüber dem Druckverlust beim Soll-Volumenstrom. Der verfügbare Druck kann höchstens &lt;<paramref name="maxDruckÜberschreitung"/>> über dem Fließwegdruckverlust liegen.
        /// </summary>
        /// <param name="verfügbarerDruck">Der verfügbare Druck.</param>
        /// <param name="fließDruck">Der flieswegdruck.</param>
        /// <param name="maxDruckÜberschreitung">Der maximale druck. überschreitung</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
        {
            return new DitaText(
                $"Troppa pressione disponibile: la pressione geodetica di {verfügbarerDruck} nel percorso di flusso è {fließDruck} maggiore della perdita di pressione al flusso volumetrico target. Massimo: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$"       Non è stata trovata alcuna distribuzione delle dimensioni nominali, in modo che la pressione disponibile nel percorso di flusso sia sufficientemente ridotta dalla perdita di pressione risultante alla portata impostata.       La pressione disponibile può essere al massimo {maxDruckÜberschreitung} hPa superiore alla perdita di pressione del percorso di flusso.       Verificare la serie di tubi impostata e le opzioni di calcolo.     "}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungMaxAbweichungUeberschritten");
        }

        /// <summary>
        /// Der maximale Unterdruck von &lt;<paramref name="maxunterdruck"/>> wurde überschritten. Der vorhandene innere Druck liegt bei &lt;<paramref name="vorhandenerDruck"/>>.
        /// </summary>
        /// <param name="maxunterdruck">Der maxunterdruck.</param>
        /// <param name="vorhandenerDruck">Der vorhandene druck.</param>
        /// <param name="maximalZulässigeFallleitungshöhe">Der maximal zulässige fallleitungshöhe.</param>
        /// <param name="aktuelleHöhe">Der aktuelle höhe.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
        {
            return new DitaText(
                $"La pressione negativa massima consentita di {maxunterdruck} è stata superata. La pressione interna attuale è: {vorhandenerDruck}.",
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
        <p class=""p"">{$" \t\tÈ stata superata la pressione negativa massima consentita di {maxunterdruck}. La pressione interna attuale è: {vorhandenerDruck}. La lunghezza del pluviale fino al punto di espansione non deve superare {maximalZulässigeFallleitungshöhe}. La lunghezza attuale del pluviale è {aktuelleHöhe}."}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungMaxUnterdruckUeberschritten");
        }

        /// <summary>
        /// Der Druckverlust im Fließweg überschreitet den verfügbaren Druck von &lt;<paramref name="verfügbarerDruck"/>> um &lt;<paramref name="fehlenderDruck"/>>, 
        /// sodass es keine Nennweiten-Verteilung gibt, bei der der Druckverlust im Fließweg ausreichend klein ist.
        /// </summary>
        /// <param name="verfügbarerDruck">Der verfügbare Druck.</param>
        /// <param name="fehlenderDruck">Der fehlende Druck.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
        {
            return new DitaText(
                $"Pressione disponibile insufficiente: la perdita di pressione nel percorso di flusso supera la pressione disponibile di {verfügbarerDruck} di {fehlenderDruck}.",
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
        <p class=""p"">{$"       Non è stata trovata alcuna distribuzione di dimensioni nominali per la quale la perdita di pressione nel percorso di flusso sia sufficientemente bassa.       Controllare la serie di tubi impostata e le opzioni di calcolo.     "}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungMinAbweichungUnterschritten");
        }

        /// <summary>
        /// Kein Nennweiten-Rohr kann garantiert die erforderliche Mindestfließgeschwindigkeit von &lt;<paramref name="mindestFliessGeschw"/>> für den Soll-Volumenstrom
        /// &lt;<paramref name="sollVolumenstrom"/>> gewährleisten.
        /// </summary>
        /// <param name="mindestFliessGeschw">Die mindestfließgeschwindigkeit.</param>
        /// <param name="sollVolumenstrom">Der soll volumenstrom.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
        {
            return new DitaText(
                $"La velocità minima del flusso {mindestFliessGeschw} non è soddisfatta da nessuna delle tubazioni disponibili per il flusso volumetrico target {sollVolumenstrom}.",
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
        <p class=""p"">{$"Controllare le velocità di flusso impostate nelle opzioni e selezionare le serie di tubi più adatte, se necessario."}</p>
    </div>
  </body>
</html>",
                "AW_DruckEntwaesserungMinFliessgUnterschritten");
        }

        /// <summary>
        /// Der Fließweg hat keinen Dachablauf als ersten Teilstrang. 
        /// Entwässerungsflächen, die nicht direkt an einen Dachablauf angeschlossen werden können, sind über Sammler anzuschließen (Sammler kann unterhalb der Decke verlegt sein).
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
        {
            return new DitaText(
                $"Un percorso di drenaggio in pressione deve sempre iniziare con uno scarico sul tetto.",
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
        <p class=""p"">{$"Consultare la sezione associata."}</p>
    </div>
  </body>
</html>",
                "AW_DruckentwaesserungsFliesswegOhneDachablauf");
        }

        /// <summary>
        /// Druckleitung ohne Hebeanlage
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckleitungOhneHebeanlage()
        {
            return new DitaText(
                "Condotta forzata senza unità di sollevamento",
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
        <p class=""p"">{$"Una condotta forzata deve iniziare con un'unità di sollevamento delle acque reflue."}</p>
    </div>
  </body>
</html>",
                "AW_DruckleitungOhneHebeanlage");
        }
        /// <summary>
        /// Druckrohrleitung ohne eingehende Teilstrecke.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
        {
            return new DitaText(
                "Tubazioni pressurizzate non valide: non esiste una sottosezione per l'acqua di scarico in entrata.",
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
        <p class=""p"">{$"Tubazioni pressurizzate non valide: non esiste una sottosezione per l'acqua di scarico in entrata."}</p>
    </div>
  </body>
</html>",
                "AW_DruckrohrLeitungOhneEingehendeTS");
        }

        /// <summary>
        /// Der Fließweg ist nicht korrekt aufgebaut, der letzte Teilstrang eines Druckentwässerungs-Fließweges muss eine Fallleitung sein.
        /// </summary>
        /// <param name="teilstreckenTyp">Der teilstrecken typ.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
        {
            return new DitaText(
                $"Tipo di sezione non valida '{teilstreckenTyp}' invece di pluviale.",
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
        <p class=""p"">{$@"Un percorso di drenaggio in pressione deve terminare con un pluviale."}</p>
    </div>
  </body>
</html>",
                "AW_DR_EndetNichtMitFallleitung");
        }

        /// <summary>
        /// FALLNetz.Hinweis.Nennweite.Vergroesserung. Aufgrund der Regelpraxis des ZVR/NDWS wird davon abgeraten, 
        /// in einer Fallleitung die Nennweite zu vergrößern, da hierdurch u.a. die Unterdruckauslegung laut ATV-DVWK-A-132 nicht ausreichend berücksichtigt wird 
        /// bzw. es je nach Konstellation zu unzulässig hohem Unterdruck kommen kann.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DR_FallNennweitenVergroesserung()
        {
            return new DitaText(
                "Aumento del diametro nominale dei pluviali [DIN 1986-100 | Paragrafo 14.3.2]",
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
        <p class=""p"">{$"L'aumento del diametro nel corso del pluviale deve essere evitato, poiché di solito provoca un'interruzione del flusso pressurizzato."}</p>
    </div>
  </body>
</html>",
                "AW_DR_FallNennweitenVergroesserung");
        }

        /// <summary>
        /// FALLNetz.Hinweis.Düker.NichtWaagerecht. 
        /// Düker sollen zur Vermeidung von Kondensatrücklauf waagerecht eingebaut werden.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_DuekerNichtWaagerecht()
        {
            return new DitaText(
                "Le sacche di trasporto possono essere progettate solo in orizzontale.",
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
        <p class=""p"">{$"Per evitare che la condensa torni indietro, le tasche di trasporto devono essere installate orizzontalmente."}</p>
    </div>
  </body>
</html>",
                "AW_DuekerNichtWaagerecht");
        }

        /// <summary>
        /// Es darf in einem Fließweg immer nur 1 Hebeanlage vorhanden sein.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_eineHebeanlageimFließweg()
        {
            return new DitaText(
                "Non è consentito progettare più stazioni di sollevamento in un unico percorso di flusso.",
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
        <p class=""p"">{$"Verificare il progetto della rete di tubazioni."}</p>
    </div>
  </body>
</html>",
                "AW_eineHebeanlageimFließweg");
        }

        /// <summary>
        /// Die Eingangshöhe des Bauteils ist nicht größer oder gleich der Ausgangshöhe.
        /// </summary>
        /// <param name="eingangshöhe">Die eingangshöhe.</param>
        /// <param name="ausgangshöhe">Die ausgangshöhe.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
        {
            return new DitaText(
                $"L'altezza di ingresso \"{eingangshöhe}\" deve essere maggiore o uguale all'altezza di uscita \"{ausgangshöhe}\".",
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
        <p class=""p"">{$"Controllare i valori dell'altezza di ingresso e di uscita."}</p>
    </div>
  </body>
</html>",
                "AW_EingangsHöheGrößerGleichAusgangsHöhe");
        }

        /// <summary>
        /// Die Entwässerungsfläche "{entwässerungsflächenName}" wird nicht entwässert. Bitte überprüfen Sie dies, oder schließen sie sie aus.
        /// </summary>
        /// <param name="entwässerungsflächenName">Der entwässerungsflächen name.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
        {
            return new DitaText(
                $"L'area di drenaggio \"{entwässerungsflächenName}\" non è drenata.",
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
        <p class=""p"">{$"Tutte le aree di drenaggio devono essere drenate."}</p>
    </div>
  </body>
</html>",
                "AW_Entwaesserungsflaechen_Abflusswirksam");
        }

        /// <summary>
        /// Es konnte kein passender Fettabscheider für die Nennweite NS &lt;<paramref name="ns"/>> l/s ermittelt werden.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
        {
            return new DitaText(
                $"Non è stato possibile determinare un separatore di grassi adeguato per la dimensione nominale NS {ns} l/s.",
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
        <p class=""p"">{$"Non è stato possibile determinare un separatore di grassi adeguato per la dimensione nominale NS {ns} l/s."}</p>
    </div>
  </body>
</html>",
                "AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden");
        }






        /// <summary>
        /// Das Produkt hat nicht die Eigenschaftswerte für Fäkalinhaltsstoffe.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FaekalienHebeanlage()
        {
            return new DitaText(
                "Il prodotto selezionato non è adatto all'acqua di scarico contenente sostanze fecali.",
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
        <p class=""p"">{$"Selezionare un altro prodotto con le proprietà appropriate."}</p>
    </div>
  </body>
</html>",
                "AW_FaekalienHebeanlage");
        }

        /// <summary>
        /// Die Eingabe der Deckelhöhe ist für &lt;<paramref name="anzahlBauteile"/>> Bauteile notwendig für die Höhenvalidierung. Die Validierung der Decklehöhe ist deaktiviert, da der Wert fehlt.
        /// </summary>
        /// <param name="anzahlBauteile">Die anzahl bauteile.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
        {
            return new DitaText(
                $"L'inserimento dell'\"altezza di copertura\" è necessario per i componenti {anzahlBauteile} per la convalida dell'altezza.",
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
        <p class=""p"">{$"Aggiungere l'\"altezza di copertura\" nelle proprietà del componente."}</p>
    </div>
  </body>
</html>",
                "AW_FehlendeDeckelhoehe");
        }

        /// <summary>
        /// Am Anfang des Fallstrangs nach dem Entlüftungsverzug fehlt eine BackFlip. [Geberit]
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FehlenderBackFlip()
        {
            return new DitaText(
                "Non c'è BackFlip all'inizio della calata dopo il ritardo della calata. [Geberit]",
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
        <p class=""p"">{$"Per garantire una maggiore capacità di drenaggio, è necessario il componente \"BackFlip\" all'inizio del pluviale."}</p>
    </div>
  </body>
</html>",
                "AW_FehlenderBackFlip");
        }

        /// <summary>
        /// Am Ende des Fallstrangs fehlt ein BottomTurn. [Geberit]
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FehlenderBottomTurn()
        {
            return new DitaText(
                "Non c'è nessun BottomTurn alla fine del pluviale. [Geberit]",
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
        <p class=""p"">{$"Per garantire una maggiore capacità di drenaggio, è necessario il componente BottomTurn all'estremità del pluviale."}</p>
    </div>
  </body>
</html>",
                "AW_FehlenderBottomTurn");
        }

        /// <summary>
        /// Die Berechnung der Kote erfordert die Eingabe der Rohrsohle.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FehlendeRohrSohle()
        {
            return new DitaText(
                "Per il calcolo dell'elevazione è necessario inserire il valore \"Invertito del tubo\".",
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
        <p class=""p"">{$"Se è richiesto il calcolo dell'altezza, aggiungere la \"base del tubo\" nelle proprietà del componente."}</p>
    </div>
  </body>
</html>",
                "AW_FehlendeRohrSohle");
        }

        /// <summary>
        /// Im Fließweg fehlt ein Unterdruckventil. [ACO]
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FehlendesVakuumVentil()
        {
            return new DitaText(
                "Non c'è nessuna valvola del vuoto nel percorso di flusso. [ACO]",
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
        <p class=""p"">{$"Non c'è una valvola per il vuoto nel percorso di flusso."}</p>
    </div>
  </body>
</html>",
                "AW_FehlendesVakuumVentil");
        }

        /// <summary>
        /// FALLNetz.Hinweis.TransportTasche.Maximalabstand. Im Fallstrang sind Transporttaschen spätestens alle &lt;<paramref name="maxDuekerAbstand"/>> [ACO] vorzusehen.
        /// </summary>
        /// <param name="maxDuekerAbstand">Der max dueker abstand.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
        {
            return new DitaText(
                $"I sacchi di trasporto devono essere forniti almeno ogni {maxDuekerAbstand} nei collettori. [ACO]",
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
        <p class=""p"">{$"Per evitare il ritorno della condensa, è necessario prevedere delle sacche di trasporto ogni {maxDuekerAbstand}m."}</p>
    </div>
  </body>
</html>",
                "AW_FehlendeTransportTasche");
        }

        /// <summary>
        /// Für die Auslegung des Fettabscheiders ist es erforderlich, die Nennweite NS anzugeben.
        /// </summary>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
        {
            return new DitaText(
                "La dimensione nominale NS è necessaria per progettare il separatore di grassi.",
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
        <p class=""p"">{$"Inserire la dimensione nominale NS nelle proprietà del componente."}</p>
    </div>
  </body>
</html>",
                "AW_FettabscheiderNenngroesseNsFehlt");
        }


        /// <summary>
        /// Die Freifläche "{freifläche}" mit Abflusswirksamer Leistung hat kein Ablauf.
        /// </summary>
        /// <param name="freifläche">Die freifläche.</param>
        /// <returns>Den fachtext.</returns>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
        {
            return new DitaText(
                $"Lo spazio aperto \"{freifläche}\" con capacità di drenaggio non ha uno scarico.",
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
        <p class=""p"">{$"Aggiungere un drenaggio allo spazio aperto '{freifläche}'."}</p>
    </div>
  </body>
</html>",
                "AW_FreiflächenMitAbflusswirksamerLeistungValidierung");
        }
    }
}

using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// T_StueckRingleitungsLaengeIstUeberschritten_PWC
        /// Eine unterbrechungsfreie Durchströmung des Ring für PWC kann vom System nicht gewährleistet werden.
        /// Die maximale Ringleitungslänge beträgt
        /// AKTUELLE_LAENGE / MAXIALE_LAENGE [TELVIRO].        
        /// Überprüfen Sie bitte:
        /// Streckenführung der Leitungen
        /// Reale Längen der Leitungen       
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            return new DitaText(
                $"Un écoulement hygiénique de la conduite circulaire ne peut pas être garanti pour {aktuelle_laenge} de longueur de conduite (longueur maximale {maximale_laenge}). [TELVIRO]",
                CreateDitaContent(BuildList("Veuillez vérifier : ", new[]
                {
                    "le tracé des conduites",
                    "les longueurs réelles des conduites"
                })),
                nameof(TStueckRingleitungsLaengeIstUeberschrittenPwc));
        }

        /// <summary>
        /// TW_DruckMinderer_AusserhalbRegelbereich
        /// Der Druckverluste im Druckminderer (__1__) beträgt dass bei einem Vordruck von __2__ der Hinterdruck von __3__ unterschritten wird.
        /// Max. möglicher Hinterdruck beträgt __4__.
        /// Bitte überprüfen Sie Produktspezifikation bzw. die Notwendigkeit eines Druckminderers
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(
        string berechneterDruckVerlustVonBauteil,
        string berechneter_Eingangsdruck,
        string berechneter_Ausgangssdruck,
        string maximalerAusgangsdruck)
        {
            return new DitaText(
                $"La perte de pression dans le Réducteur de pression ({berechneterDruckVerlustVonBauteil}) est telle qu'à une pression d'entrée de {berechneter_Eingangsdruck}, la pression de sortie est inférieure à {berechneter_Ausgangssdruck}. Pression de sortie maximale possible : {maximalerAusgangsdruck}.",
                CreateDitaContent("Veuillez vérifier les caractéristiques techniques ou la nécessité d'un réducteur de pression."),
            nameof(TW_DruckMindererAusserhalbRegelbereich));
        }

        /// <summary>
        /// Bei einem Vordruck von __1__ wird im Druckminderer der errechnete Druckverlust von __2__ unterschritten.
        /// Demnach kann auf einen Druckminderer verzichtet werden.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            return new DitaText(
                $"La différence de pression de {druckDifferenz} au-dessus du réducteur de pression est inférieure à {minimalDruckDifferenz}.",
                CreateDitaContent($" Il est donc possible de renoncer à un dispositif de réduction de la pression."),
            nameof(TW_DruckMindererDifferenzZuKlein));
        }

        /// <summary>
        /// Zur optimalen Funktion eines Druckminderers muss dieser auf maximal Nennweite der Teilstrecke ausgelegt werden.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            return new DitaText(
                "Le diamètre nominal du réducteur de pression est supérieur au diamètre nominal du tronçon.",
                CreateDitaContent("Pour un fonctionnement optimal d'un réducteur de pression, celui-ci doit être planifié au maximum au diamètre nominal du tronçon."),
            nameof(TW_DruckMindererGroesserAlsTeilstrecke));
        }

        /// <summary>
        /// TW_LORRIVAN_Hygienespuelung_Regelung 
        /// Der gewählte Regelungstyp wird nicht unterstützt [TELVIRO].
        /// bitte überprüfen Sie die getroffene Einstellungen
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            return new DitaText(
                "Le mode de régulation choisi n'est pas pris en charge. [TELVIRO]",
                CreateDitaContent("Veuillez vérifier les réglages effectués."),
            nameof(TW_LORRIVAN_Hygienespuelung_Regelung));
        }

        /// <summary>
        /// Die geforderten Mindest-Ruhedruck von __1__ wird im Anschluss __2__ von __3__ um __4__ unterschritten. [__5__]
        /// Bitte überprüfen 
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck, string medium, string bauteil, string produktHerstellerName)
        {
            return new DitaText(
                $"La pression de repos minimale requise de {minimumRuheDruck} est inférieure de {fehlenderDruck} dans le raccordement {medium} de {bauteil}. [{produktHerstellerName}]",
                CreateDitaContent($"Veuillez vérifier     " + BuildList("", new[]
                {
                    "la pression d'alimentation minimale du niveau de pression",
                    "l'altitude géodésique de l'appareil",
                    "le tracé de la conduite ou la structure du réseau"
                })),
            nameof(TW_MindestRuhedruckUnterschritten));
        }

        /// <summary>
        /// Der gewählte Regelungstyp wird nicht unterstützt.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            return new DitaText(
                "Le mode de régulation sélectionné n'est pas pris en charge.",
                CreateDitaContent("Veuillez vérifier les réglages effectués."),
            nameof(TW_RegelungWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// Ein Rückflussverhinderer vor der Hygienespülung ist nicht zugelässig"
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            return new DitaText(
                "Un Clapet anti-retour en amont d'un Rinçage hygiénique n'est pas autorisé.",
                CreateDitaContent("Un Clapet anti-retour avant un rinçage hygiénique n'est pas autorisé."),
            nameof(TW_RückflussverhindererVorHygienespülung));
        }

        /// <summary>
        /// TW_VerbruehSchutzFehlt
        /// Der geforderte Verbrühschutz ist an den Entnahmestellen __1__ ist nicht ausreichend [DIN EN 806-2 | Abschnitt 9.3 ].
        /// Zur Gewährleistung des geforderten Verbrühschutzes ist die Nachrüstung eines Thermostatmischers erforderlich.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            return new DitaText(
                $"La protection anti-brûlures exigée n'est pas respectée aux points de prélèvement ({mischverbraucherTyp}). [DIN EN 806-2 | Paragraphe 9.3]",
                CreateDitaContent($"Pour garantir la protection anti-brûlures exigée, il faut utiliser un mélangeur thermostatique.", mischverbraucherTyp),
            nameof(TW_VerbruehSchutzFehlt));
        }

        /// <summary>
        /// TW_VerbruehSchutzFehlt_Success
        /// Der geforderte Verbrühschutz an den Entnahmestellen ist gewährleistet [DIN EN 806-2 | Abschnitt 9.3].
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            return new DitaText(
                "La protection contre les brûlures exigée aux points de prélèvement est respectée. [DIN EN 806-2 | Paragraphe 9.3]",
                CreateDitaContent("La protection anti-brûlures exigée aux points de prélèvement est respectée."),
            nameof(TW_VerbruehSchutzFehlt_Success));
        }

        /// <summary>
        /// Die notwenidge Wasserbehandlung zur Verhinderung einer Kalkausscheidung wurde berücksichtig [DIN 1988-200 Abschnitt 12.3.2].
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            return new DitaText(
                "Les mesures de traitement de l'eau pour éviter la formation de tartre ont été prises en compte. [DIN 1988-200 paragraphe 12.3.2]",
                CreateDitaContent("Les mesures de traitement de l'eau pour éviter la formation de tartre ont été prises en compte."),
            nameof(TW_WasserhärteValidierung_Success));
        }

        /// <summary>
        /// Es wurde ein ungültiger Ring gefunden.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden()
        {
            return new DitaText(
                "Une conduite circulaire non valide a été trouvée.",
                CreateDitaContent("Une conduite circulaire non valide a été trouvée."),
            nameof(UengueltigeRingleitungGefunden));
        }

        /// <summary>
        /// Es wurde kein Verbraucherabgang gefunden, der zwischen dem Abgang und dem Zugang eines Rings ist.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            return new DitaText(
                "Court-circuit de boucle : aucune conduite de consommation sortante n'a été trouvée entre le départ et l'arrivée d'une boucle.",
                CreateDitaContent($"Veuillez vérifier le tracé des conduites."),
            nameof(UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt));
        }

        public static DitaText UngueltigePwcZirkulationHinterRing()
        {
            return new DitaText(
                "Les conduites de circulation sans propre refroidisseur d'eau froide ne sont pas autorisées derrière un anneau.",
                CreateDitaContent(
                    "Les conduites de circulation sans propre refroidisseur d'eau froide ne sont pas autorisées derrière un anneau."),
            nameof(UngueltigePwcZirkulationHinterRing));
        }

        public static DitaText UngueltigePwhZirkulationHinterRing()
        {
            return new DitaText(
                "Les conduits de circulation sans chauffe-eau individuel ne sont pas autorisés derrière un anneau.",
                CreateDitaContent(
                    "Les conduits de circulation sans chauffe-eau individuel ne sont pas autorisés derrière un anneau."),
            nameof(UngueltigePwhZirkulationHinterRing));
        }

        /// <summary>
        /// UngueltigeRingleitungErkannt
        /// Eine Ringleitung ist jetzt nur mehr an einem Strömungsteiler (Speicher oder Ringleitungstee) zulässig.
        /// Überprüfen Sie bitte :
        /// Streckenführung der Ringleitung dass kein Kurzschluss besteht und fügen Sie ggf. eine weitere Kurve ein.
        /// Ob kein Ringleitungs-T in Ringleitungen ohne Strömungsteiler vorliegt.
        /// Dass im Fall eines Kurzschlusses in Zirkulationsleitungen mit AB-Spülung kein Ablaufhahn A vor der Überlagerung der Spülfließwege vorhanden ist.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt()
        {
            return new DitaText(
                "Conduite en boucle non valide ou court-circuit détecté.",
                CreateDitaContent($"" +
                    $"     Les conduites en boucle ne sont prises en charge qu'au départ des diviseurs de débit ou des tés de conduite en boucle." +
                    $"     Veuillez vérifier : " + BuildList("", new[]
                {
                    "le tracé de la ligne ne présente pas de court-circuit et insérez le cas échéant des coudes.",
                    "s'il y a un T de ligne circulaire dans les lignes circulaires sans diviseur de débit",
                    "en cas de court-circuit dans la technique de rinçage AB, qu'un Robinet A est installé avant la superposition des voies d'écoulement de rinçage"
                })),
            nameof(UngueltigeRingleitungErkannt));
        }

        /// <summary>
        /// VerbraucherHatKomfortKlasseNull
        /// Eine Einstufung in eine Komfortklasse nach VDI6003 kann nicht erfüllt werden. Mindest Anforderung für (__1__): ( __2__ | __3__ ) - Ist: (__4__ | __5__)
        /// Bitte erhöhen Sie den Entnahmevolumenstrom durch:
        /// Erhöhung des Berechnungsvolumenstrom
        /// Erhöhung des zur verfügung stehenden Entnahmedruck
        /// Oder Reduziere das nicht zirkulierende Volumen durch:
        /// Reduzieren von Nennweiten
        /// Kürzen von Teilstecken oder näheres anschließen an die Zirkulation
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
        {
            return new DitaText(
                $"Il n'est pas possible d'atteindre une classe de confort selon VDI6003. Exigence minimale pour {bauteilname} : ({sollentnahme} | {sollausstosszeit}) - Actuel : ({istentnahme} | {istausstosszeit}) [VDI 6003]",
                CreateDitaContent(
                    $"       Veuillez augmenter le débit de prélèvement par :       " + BuildList("", new[]
                    {
                        "Augmentation du débit de calcul",
                        "Augmentation de la pression de prélèvement disponible"
                    }) + $"       Ou réduisez le volume non circulant par :       " + BuildList("", new[]
                    {
                        "Réduction des diamètres nominaux",
                        "Raccourcissement des tronçons ou Raccordement plus proche à la circulation"
                    })),
            nameof(VerbraucherHatKomfortKlasseNull));
        }

        /// <summary>
        /// ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden
        /// Zirkulationsvolumenstromverteilung kann nicht berechnet werden. __1__. Durchgangsteilstrecke ( __2__ )
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            return new DitaText(
                $"La distribution du débit volumique de circulation ne peut pas être calculée : {Fehlermeldung} Tronçon de passage : {Durchgangsteilstrecke}.",
                CreateDitaContent(
                    $"La distribution du débit volumique de circulation ne peut pas être calculée : {Fehlermeldung} Tronçon de passage : {Durchgangsteilstrecke}."),
            nameof(ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden));
        }

        /// <summary>
        /// ZuGeringerFliesswegDruckEntnahmeFliessweg_Success
        /// An allen Entnahmestellen ist die geforderte Mindestfließdruck Entnahmestelle__0__  eingehalten. [DIN 1988-300 | Abschnitt 5.2.1 ].
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success()
        {
            return new DitaText(
                "La pression d'écoulement minimale requise est respectée sur tous les robinets de prélèvement. [DIN 1988-300 | Paragraphe 5.2.1]",
                CreateDitaContent(
                    $"La pression d'écoulement minimale requise est respectée sur tous les robinets de prélèvement."),
            nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg_Success));
        }

        /// <summary>
        /// „Die zulässige maximale Fließdruckdifferenz von __0__ zwischen PWC / PWH wurde überschritten. (__1__)“ [DIN EN 806-2 | Abschnitt 9.3]
        ///
        /// "Um die korrekte Funktion des Mischverbrauchers zu gewährleisteten wird empfohlen die zulässige [Verbrühungsschutz-Nachweis|max. Fließdruckdifferenz] an den Entnahmestellen der beiden Entnahmefließwege zu beachten.
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
        {
            return new DitaText(
                $"La différence maximale des pressions d'écoulement PWC / PWH de {maxdppwcpwh} a été dépassée. ({druckdifferenz}) [DIN EN 806-2 | Paragraphe 9.3]",
                CreateDitaContent($"Afin de garantir un fonctionnement correct de la vanne mélangeuse, il est recommandé de respecter la différence maximale dans les pressions d'écoulement des voies d'écoulement de prélèvement.",
                    maxdppwcpwh, druckdifferenz),
            nameof(ZuGrosseMischverbraucherDruckdifferenz));
        }

        /// <summary>
        /// Um die Effizienz des Strömungsteiler zu erhöhen wird empfohlen im Ring maximal Nennweitenen DN20 zu dimensionieren. 
        ///Verteilen Sie die Verbraucher auf mehrere kurze Ringe
        /// Ändern Sie die Streckenführung der Leitungen um die Teilstreckene zu verkürzen.
        /// Verändern den einzelwiderstände in der Rohrleitung.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite)
        {
            return new DitaText(
                $"Diamètre nominal de la conduite circulaire {nennweite}.",
                CreateDitaContent(
                    $"Pour augmenter l'efficacité du répartiteur de flux, il est recommandé de dimensionner des diamètres nominaux de DN20 maximum dans l'anneau. " + BuildList("", new[]
                    {
                        "Répartissez les appareils sur plusieurs anneaux courts.",
                        "Modifiez le tracé des conduites pour raccourcir les tronçons.",
                        "Réduisez les résistances individuelles dans la tuyauterie."
                    }), nennweite),
            nameof(ZuGrosseRingNennweite));
        }

        /// <summary>
        /// ZuGrosserRingVolumenstrom: Der Gesamtvolumenstrom des Rings ist größer als __1__.     
        /// Die Erzeugung einer hygienischen Durchströmung des Ringes kann dann nicht mehr gewährleistet werden, wenn dieser zu hohe Gesamtsummen hat ( ΣVR_max __1__)“.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
        {
            return new DitaText(
                $"Le débit total de la conduite circulaire est supérieur à {maxVolumenstrom}.",
                CreateDitaContent($"" +
                                  $"Un écoulement hygiénique de la conduite circulaire ne peut pas être garanti si les débits totaux sont trop élevés (ΣVR_max {maxVolumenstrom})."
                    , maxVolumenstrom),
            nameof(ZuGrosserRingVolumenstrom));
        }
    
        private static string CreateDitaContent(string inhalt, params object[] args)
        {
            return string.Format(DitaText.DescriptionFormat, string.Format(inhalt, args));
        }

        private static string BuildList(string ueberschrift, string[] punkte)
        {
            return ueberschrift + "<ul>\r\n" + string.Concat(System.Linq.Enumerable.Select(punkte, p => "  <li>" + p + "</li>\r\n")) + "</ul>";
        }
    }
}

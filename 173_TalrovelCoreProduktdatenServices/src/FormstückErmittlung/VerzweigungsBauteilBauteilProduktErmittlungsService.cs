using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Collections;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

// ReSharper disable CheckNamespace
namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// Service zur Ermittlung von Verzweigungsstücken für Rohre
    /// </summary>
    public class VerzweigungsBauteilBauteilProduktErmittlungsService : IVerzweigungsBauteilProduktErmittlungsService, IDisposable
    {
        /// <summary>
        /// Technische Daten Repository
        /// </summary>
        private readonly ITechnischeDatenRepository _technischeDatenRepository;

        private readonly IAnschlussKompatibilitätsService _anschlussKompatibilitätsService;

        /// <summary>
        /// Static, so cached results are shared by every instance of the service, including
        /// instances built with different repositories or compatibility services.
        /// </summary>
        private static readonly Cache<string, IVerzweigungsProdukt> VerzweigungsProdukteCache = new Cache<string, IVerzweigungsProdukt>();

        /// <summary>
        /// Opened once when the type is initialised and never disposed. Dispose on the instance
        /// does not close it.
        /// </summary>
        private static readonly IDisposable CachingBlock = VerzweigungsProdukteCache.CreateCachingBlock();

        /// <summary>
        /// Gewicht um zu sagen das etwas gar nicht passt
        /// </summary>
        public const long GrundwertWennVerzweigungsStückUngültig = 1000000000L;

        /// <summary>
        /// Grundwert der die höchsten Kosten anzeigt
        /// </summary>
        public const long GrundwertWennRohrGrößerAlsTstückBzwKreuzstück = 1000000000L;

        /// <summary>
        /// Grundwert um anzuzeigen das ein Rohr größer als die Dose ist
        /// </summary>
        public const long GrundwertWennRohrGrößerAlsDose = 10000000L;

        /// <summary>
        /// Grundwert wenn die gewünschte Verbindungsart nicht passt
        /// </summary>
        public const long GrundwertWennVerbindungsArtNichtPasst = 10000000L;

        /// <summary>
        /// Grundwert wenn die Verbindungsarten nicht passen
        /// </summary>
        public const long GrundwertWennVerbindungsArtenNichtPassen = 10000000L;

        /// <summary>
        /// Grundwert wenn die Anschlussform nicht passt, zeigt eine mögliche Adapterlänge an
        /// </summary>
        public const long GrundwertWennAnschlussFormNichtPasst = 1000000L;

        /// <summary>
        /// Grundwert wenn der InnenRadius des Abzweigstücks als wichtiger als ein gut passender Abzweigstück angesehen wird
        /// </summary>
        public const long GrundwertWennInnenradiusWichtigerAlsMatchenderAbzweig = 100000000L;

        /// <summary>
        /// Faktor um große Abzweigungen höher zu bewerten als kleinere
        /// </summary>
        public const long FaktorFürRohrGröße = 1000L;

        /// <summary>
        /// Grundwert wenn der InnenRadius des Abzweigstücks als unwichtiger als ein gut passender Abzweigstück angesehen wird
        /// </summary>
        public const long GrundwertWennInnenradiusUnwichtigerAlsMatchenderAbzweig = 1L;

        /// <summary>
        /// Wird wegen extra erlaubeNippNipp/MuffMuff flags gegeben. Ist etwas schlechter als ohne flag ein passendes Stück finden zu können.
        /// </summary>
        public const long GrundwertWennNurCompatibelWegenFlagErlaubeNippNippOderErlaubeMuffMuff = 1L;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public VerzweigungsBauteilBauteilProduktErmittlungsService()
        {
        }

        /// <summary>
        /// Service zur Ermittlung von Formstücken
        /// </summary>
        /// <param name="technischeDatenRepository">Technische Daten Repository</param>
        /// <param name="anschlussKompatibilitätsService">Der Service zur Kompatibilitätsprüfung von <see cref="IGeometrieAnschlussDaten"/></param>
        public VerzweigungsBauteilBauteilProduktErmittlungsService(ITechnischeDatenRepository technischeDatenRepository, IAnschlussKompatibilitätsService anschlussKompatibilitätsService)
            : this()
        {
            _technischeDatenRepository = technischeDatenRepository;
            _anschlussKompatibilitätsService = anschlussKompatibilitätsService;
        }

        /// <summary>
        /// Gibt ein passendes <see cref="IVerzweigungsProdukt"/> zurück.
        /// Methode cached individuell für jeden Input-Wert
        /// </summary>
        public TVerzweigungsProdukt GetProdukt<TVerzweigungsProdukt>(VerzweigungsBauteilTyp verzweigungsBauteilTyp, 
                                                                     IGeometrieAnschlussDaten rohr1, 
                                                                     IGeometrieAnschlussDaten rohr2,
                                                                     IGeometrieAnschlussDaten rohrAbzweig1, 
                                                                     IGeometrieAnschlussDaten rohrAbzweig2, 
                                                                     IEnumerable<DatanormLink> availableFormstücke, 
                                                                     Winkel? abzweigsWinkel = null, 
                                                                     bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig = null,
                                                                     bool? durchgangMussGenauMatchen = null, 
                                                                     double? minimalerAbzweigDurchmesserInMillimeter = null)
            where TVerzweigungsProdukt : IVerzweigungsProdukt
        {
            // Materialised once so the key and the deferred factory see the same sequence, even if
            // the source enumerable is lazy or can only be read once.
            var availableFormstückeArray = availableFormstücke.ToArray();

            var key = CreateVerzweigungKey(verzweigungsBauteilTyp, 
                                           rohr1, 
                                           rohr2, 
                                           rohrAbzweig1, 
                                           rohrAbzweig2, 
                                           availableFormstückeArray, 
                                           abzweigsWinkel, 
                                           mitInnenRadiusWichtigerAlsMatchenderAbzweig, 
                                           durchgangMussGenauMatchen, 
                                           minimalerAbzweigDurchmesserInMillimeter);

            // The cast is unchecked. A caller that asks for a cross result type with a T-piece
            // key, or the reverse, gets an InvalidCastException. The cache also keeps the failure
            // product that carries the Exception, so a miss is not retried for the same key.
            return (TVerzweigungsProdukt)VerzweigungsProdukteCache.GetValue(key, () => 
                                                                                                 BestimmeVerzweigungsProdukt(verzweigungsBauteilTyp, 
                                                                                                                             rohr1, 
                                                                                                                             rohr2, 
                                                                                                                             rohrAbzweig1, 
                                                                                                                             rohrAbzweig2, 
                                                                                                                             availableFormstückeArray, 
                                                                                                                             abzweigsWinkel, 
                                                                                                                             mitInnenRadiusWichtigerAlsMatchenderAbzweig, 
                                                                                                                             durchgangMussGenauMatchen, 
                                                                                                                             minimalerAbzweigDurchmesserInMillimeter));
        }

        /// <summary>
        /// Erzeugt einen Schlüssel für den Verzweigungsformstück-Cache
        /// </summary>
        private string CreateVerzweigungKey(VerzweigungsBauteilTyp verzweigungsBauteilTyp, IGeometrieAnschlussDaten rohr1, IGeometrieAnschlussDaten rohr2, IGeometrieAnschlussDaten rohrAbzweig1, IGeometrieAnschlussDaten rohrAbzweig2, IEnumerable<DatanormLink> availableFormstücke, Winkel? abzweigsWinkel, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig, bool? durchgangMussGenauMatchen, double? minimalerAbzweigDurchmesserInMillimeter)
        {
            // Key parts are joined with commas, and the second branch adds its part only when
            // present, so a T-piece request and a cross request differ in field count. The whole
            // catalogue list is part of the key, so the same pipes against a different catalogue
            // get their own entry. Angle and minimum branch diameter are rounded to one decimal,
            // so requests that differ below 0.05 share a cached result.
            return string.Format("{0},{1},{2},{3},", verzweigungsBauteilTyp, CreateKey(rohr1), CreateKey(rohr2), CreateKey(rohrAbzweig1)) + (rohrAbzweig2 != null ? CreateKey(rohrAbzweig2) + "," : "") +
                                                    string.Format("{0:F1},{1},{2},{3},{4:F1}", abzweigsWinkel?.InGrad, mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen, string.Join(",", availableFormstücke), minimalerAbzweigDurchmesserInMillimeter);
        }

        /// <summary>
        /// Erzeugt einen Schlüssel für den cache
        /// </summary>
        private string CreateKey(IGeometrieAnschlussDaten daten)
        {
            // Minimum and maximum diameters are rounded to two decimals here. Inputs that differ
            // only below that share a cache entry even though the scoring compares against a 0.1
            // mm tolerance.
            return string.Format("{0};{1};{2};{3};", daten.DnString, daten.AnschlussFormKennung, daten.AnschlussFunktion, daten.VerbindungsArt) +
                   string.Format("{0};{1:F2};", daten.VerbindungsDurchmesserAngabe, daten.MinimalerVerbindungsdurchmesserInMillimeter) +
                   string.Format("{0:F2};{1}", daten.MaximalerVerbindungsdurchmesserInMillimeter, daten.IsArmaturenAnschluss);
        }

        /// <summary>
        /// Bestimmt das am besten passende Verzweigungsprodukt mit 3 und 4 Anschlüssen
        /// </summary>
        private IVerzweigungsProdukt BestimmeVerzweigungsProdukt(VerzweigungsBauteilTyp verzweigungsBauteilTyp, IGeometrieAnschlussDaten rohr1, IGeometrieAnschlussDaten rohr2, IGeometrieAnschlussDaten rohrAbzweig1, IGeometrieAnschlussDaten rohrAbzweig2, IEnumerable<DatanormLink> availableFormstücke, Winkel? abzweigsWinkel, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig, bool? durchgangMussGenauMatchen, double? minimalerAbzweigDurchmesserInMillimeter)
        {
            var formstücke = _technischeDatenRepository.GetProdukte<IVerzweigungsStück>(availableFormstücke).ToArray();
            
            return GetAmBestenPassendesVerzweigungsstück(verzweigungsBauteilTyp, formstücke, rohr1, rohr2, rohrAbzweig1, rohrAbzweig2, abzweigsWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen, minimalerAbzweigDurchmesserInMillimeter);
        }
        
        /// <summary>
        /// Bestimmt anhand der gegebenen Parameter das am besten Passende V-Stück
        /// </summary>
        /// <param name="verzweigungsBauteilTyp">Typ des Verzweigungsbauteils. Entweder T oder Kreuzstück</param>
        /// <param name="verfügbareVerzweigungsstücke">Die verfügbaren Verzweigungsstücke die geprüft werden sollen</param>
        /// <param name="rohr1">Geometriebeschreibung des ersten Rohres</param>
        /// <param name="rohr2">Geometriebeschreibung des zweiten Rohres</param>
        /// <param name="rohrAbzweig1">Geometriebeschreibung des Abzweigrohres</param>
        /// <param name="rohrAbzweig2">Geometriebeschreibung des zweiten Abzweigrohres</param>
        /// <param name="abzweigsWinkel">Sollwert Abzweigwinkel </param>
        /// <param name="mitInnenRadiusWichtigerAlsMatchenderAbzweig">Gibt an, ob ein Abzweig mit Innenradius einem passenden Abzweig vorzuziehen ist</param>
        /// <param name="durchgangMussGenauMatchen">Gibt an, dass der Durchmesser am Durchgang nahezu 1:1 passen muss</param>
        /// <param name="minimalerAbzweigDurchmesserInMillimeter">minimalerAbzweigDurchmesser</param>
        /// <returns>Daten des <see cref="IVerzweigungsProdukt"/>, bei dem alle Eigenschaften gesetzt sind.
        /// Wird kein passendes Stück gefunden, ist an dem zurückgegebenen Produkt die <see cref="VerzweigungsProdukt.Exception"/> gesetzt</returns>
        public VerzweigungsProdukt GetAmBestenPassendesVerzweigungsstück(VerzweigungsBauteilTyp verzweigungsBauteilTyp, IVerzweigungsStück[] verfügbareVerzweigungsstücke, IGeometrieAnschlussDaten rohr1, IGeometrieAnschlussDaten rohr2, IGeometrieAnschlussDaten rohrAbzweig1, IGeometrieAnschlussDaten rohrAbzweig2 = null, Winkel? abzweigsWinkel = null, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig = null, bool? durchgangMussGenauMatchen = false, double? minimalerAbzweigDurchmesserInMillimeter = null)
        {
            VerzweigungsProdukt am_besten_passendstes_v_stk = null;
            long am_besten_passendstes_abweichungsgrad = 0;

            // Candidates are scored in catalogue order. When two have the same nonzero score, the
            // earlier one wins because the comparison below is strict.
            foreach (var formstückdaten in verfügbareVerzweigungsstücke.Where(formstückdaten => IsValid(verzweigungsBauteilTyp, formstückdaten, minimalerAbzweigDurchmesserInMillimeter)).ToArray())
            {
                long abweichungsGrad;
                var aktuellesFormstückErmittlungsErgebnis = ErzeugeFormstückErmittlungsErgebnisMitAbweichungsgrad(verzweigungsBauteilTyp, formstückdaten, rohr1, rohr2, rohrAbzweig1, rohrAbzweig2, abzweigsWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, durchgangMussGenauMatchen, out abweichungsGrad);

                // A score of zero cannot be beaten, so the search stops at the first perfect fit.
                if (abweichungsGrad == 0)
                {
                    return aktuellesFormstückErmittlungsErgebnis;
                }

                if (am_besten_passendstes_v_stk == null || abweichungsGrad < am_besten_passendstes_abweichungsgrad)
                {
                    am_besten_passendstes_v_stk = aktuellesFormstückErmittlungsErgebnis;
                    am_besten_passendstes_abweichungsgrad = abweichungsGrad;
                }
            }

            // Any score at or above the invalid base value counts as no fit. For example, one pipe
            // too large for a T-piece adds 1,000,000,000, so that candidate is rejected even when
            // it is the only one.
            if (am_besten_passendstes_v_stk != null && am_besten_passendstes_abweichungsgrad < GrundwertWennVerzweigungsStückUngültig)
            {
                return am_besten_passendstes_v_stk;
            }

            var resultVerzweigungsProdukt = CreateVerzweigungsProdukt(verzweigungsBauteilTyp);
            resultVerzweigungsProdukt.Exception = new InvalidProductDataException(DitaTextFactory.KeinPassendesFormstueckGefunden().Text);

            return resultVerzweigungsProdukt;
        }

        /// <summary>
        /// Gibt an, ob ein <see cref="IVerzweigungsProdukt"/> gültig ist
        /// </summary>
        /// <param name="verzweigungsBauteilTyp">
        /// Typ des Verzweigungsbauteils
        /// </param>
        /// <param name="formstückdaten">
        /// Das zu prüfende Formstück
        /// </param>
        /// <param name="minimalerAbzweigDurchmesserInMillimeter">
        /// Der minimale Abzweigsdurchmesser
        /// </param>
        /// <returns>
        /// <c>true</c> wenn das Stück den Anschlussanforderungen entspricht
        /// </returns>
        public virtual bool IsValid(VerzweigungsBauteilTyp verzweigungsBauteilTyp, IVerzweigungsStück formstückdaten, double? minimalerAbzweigDurchmesserInMillimeter)
        {
            // A request for a plain T-piece also accepts reduced T-pieces. Every other type must
            // match exactly.
            var isValid = verzweigungsBauteilTyp == formstückdaten.VerzweigungsBauteilTyp || (verzweigungsBauteilTyp == VerzweigungsBauteilTyp.Tstück && formstückdaten.VerzweigungsBauteilTyp == VerzweigungsBauteilTyp.TStückReduziert);

            // Rejects pieces whose branch minimum diameter is below the requested minimum. A null
            // minimum disables this check.
            if (isValid && minimalerAbzweigDurchmesserInMillimeter.HasValue && formstückdaten.VerzweigungAnschlussAbzweig.MinimalerVerbindungsdurchmesserInMillimeter < minimalerAbzweigDurchmesserInMillimeter.Value)
            {
                return false;
            }

            return isValid;
        }

        /// <summary>
        /// erstellt ein <see cref="VerzweigungsProdukt"/> und berechnet den Abweichungsgrad der einzelnen <see cref="IGeometrieAnschlussDaten"/>
        /// </summary>
        /// <param name="verzweigungsBauteilTyp">
        /// Typ des Verzweigungsbauteils
        /// </param>
        /// <param name="zuGewichtendesVerzweigungsStück">
        /// Werte des V-Stck
        /// </param>
        /// <param name="rohr1">
        /// Geometrie + Funktion des Rohres 
        /// </param>
        /// <param name="rohr2">
        /// Geometrie + Funktion des Rohres 2
        /// </param>
        /// <param name="rohrAbzweig1">
        /// Geometrie + Funktion des Abzweigrohres 
        /// </param>
        /// <param name="rohrAbzweig2">
        /// Geometrie + Funktion des Pseudoabzweigrohres 2
        /// </param>
        /// <param name="abzweigsWinkel">
        /// Winkel
        /// </param>
        /// <param name="mitInnenRadiusWichtigerAlsMatchenderAbzweig">
        /// Bool; gibt an ob ein Abzweig mit Radius einem passenden Abzweig ohne vorzuziehen ist.
        /// </param>
        /// <param name="durchgangMussGenauMatchen">
        /// Gibt an, dass der Durchmesser am Durchgang nahezu 1:1 passen muss.
        /// </param>
        /// <param name="abweichungsGrad">
        /// out param für abweichungsGrad, gibt an wie ungeeignet gewählte IGeometrieAnschlussDaten sind
        /// </param>
        /// <returns>
        /// Das angepasste Verzweigungsstück, in ein allgemeines <see cref="VerzweigungsProdukt"/> gewrappt
        /// </returns>
        private VerzweigungsProdukt ErzeugeFormstückErmittlungsErgebnisMitAbweichungsgrad(VerzweigungsBauteilTyp verzweigungsBauteilTyp, IVerzweigungsStück zuGewichtendesVerzweigungsStück, IGeometrieAnschlussDaten rohr1, IGeometrieAnschlussDaten rohr2, IGeometrieAnschlussDaten rohrAbzweig1, IGeometrieAnschlussDaten rohrAbzweig2, Winkel? abzweigsWinkel, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig, bool? durchgangMussGenauMatchen, out long abweichungsGrad)
        {
            // Both flags come from durchgangMussGenauMatchen, so requiring an exact through-run
            // also allows nipple/nipple and socket/socket pairings, and leaving it null disables
            // both.
            var erlaubeNippNipp = durchgangMussGenauMatchen ?? false;
            var erlaubeMuffMuff = durchgangMussGenauMatchen ?? false;
            var abzweigAbweichungsgrad = BerechneAbzweigAbweichungsgrad(rohrAbzweig1, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussAbzweig, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff, abzweigsWinkel, zuGewichtendesVerzweigungsStück.AbzweigWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, zuGewichtendesVerzweigungsStück.HatAbzweigInnenradius);
            var rohrAbzweigeBeideVertauscht = false;

            if (verzweigungsBauteilTyp == VerzweigungsBauteilTyp.Kreuzstück)
            {
                // The cast assumes every candidate that passed IsValid for Kreuzstück implements
                // IKreuzFormStück.
                var vKreuzStck = (IKreuzFormStück)zuGewichtendesVerzweigungsStück;
                var abzweigAbweichungsgradAbzweigeVertauscht = BerechneAbzweigAbweichungsgrad(rohrAbzweig2, vKreuzStck.VerzweigungAnschlussAbzweig2, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff, abzweigsWinkel, vKreuzStck.AbzweigWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, vKreuzStck.HatAbzweigInnenradius);

                abzweigAbweichungsgrad += abzweigAbweichungsgradAbzweigeVertauscht;

                var rohrAbzweigAbweichungsgradUeberKreuz = BerechneAbzweigAbweichungsgrad(rohrAbzweig1, vKreuzStck.VerzweigungAnschlussAbzweig2, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff, abzweigsWinkel, vKreuzStck.AbzweigWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, vKreuzStck.HatAbzweigInnenradius);
                var rohrAbzweigAbweichungsgradUeberKreuzVertauscht = BerechneAbzweigAbweichungsgrad(rohrAbzweig2, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussAbzweig, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff, abzweigsWinkel, zuGewichtendesVerzweigungsStück.AbzweigWinkel, mitInnenRadiusWichtigerAlsMatchenderAbzweig, zuGewichtendesVerzweigungsStück.HatAbzweigInnenradius);

                // Compares the straight branch assignment (1→1, 2→2) against the crossed one (1→2,
                // 2→1). The crossed one is kept only if it is strictly cheaper.
                if (rohrAbzweigAbweichungsgradUeberKreuz + rohrAbzweigAbweichungsgradUeberKreuzVertauscht < abzweigAbweichungsgrad)
                {
                    abzweigAbweichungsgrad = rohrAbzweigAbweichungsgradUeberKreuz + rohrAbzweigAbweichungsgradUeberKreuzVertauscht;
                    rohrAbzweigeBeideVertauscht = true;
                }
            }

            var rohrAbzweigAbweichungsgrad1 = BerechneAbweichungsgrad(rohr1, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdVon, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff);
            var rohrAbzweigAbweichungsgrad2 = BerechneAbweichungsgrad(rohr2, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdNach, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff);
            var rohrAbzweigAbweichungsgradVertauscht1 = BerechneAbweichungsgrad(rohr2, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdVon, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff);
            var rohrAbzweigAbweichungsgradVertauscht2 = BerechneAbweichungsgrad(rohr1, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdNach, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff);
            // Judged on the product's own three connections, independent of the pipes. The second
            // branch of a cross is not included.
            var verbindungsArtAbweichung = BerechneAbweichungsgrad(zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdVon.VerbindungsArt, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdNach.VerbindungsArt, zuGewichtendesVerzweigungsStück.VerzweigungAnschlussAbzweig.VerbindungsArt);
            var rohrDurchgangVertauscht = false;

            // The through-run is swapped only when that is strictly better, so ties keep rohr1 on
            // TdVon.
            if (rohrAbzweigAbweichungsgradVertauscht1 + rohrAbzweigAbweichungsgradVertauscht2 < rohrAbzweigAbweichungsgrad1 + rohrAbzweigAbweichungsgrad2)
            {
                rohrDurchgangVertauscht = true;
                abweichungsGrad = rohrAbzweigAbweichungsgradVertauscht1 + rohrAbzweigAbweichungsgradVertauscht2 + abzweigAbweichungsgrad + verbindungsArtAbweichung;

                if (durchgangMussGenauMatchen == true)
                {
                    // The arguments are swapped to match the swapped scores: rohr1's score in this
                    // case is the one computed against TdNach.
                    if (!PasstGrößterDurchgangsAnschluss(rohr1, rohr2, rohrAbzweigAbweichungsgradVertauscht2, rohrAbzweigAbweichungsgradVertauscht1))
                    {
                        abweichungsGrad += GrundwertWennRohrGrößerAlsTstückBzwKreuzstück;
                    }
                }
            }
            else
            {
                abweichungsGrad = rohrAbzweigAbweichungsgrad1 + rohrAbzweigAbweichungsgrad2 + abzweigAbweichungsgrad + verbindungsArtAbweichung;

                if (durchgangMussGenauMatchen == true)
                {
                    if (!PasstGrößterDurchgangsAnschluss(rohr1, rohr2, rohrAbzweigAbweichungsgrad1, rohrAbzweigAbweichungsgrad2))
                    {
                        abweichungsGrad += GrundwertWennRohrGrößerAlsTstückBzwKreuzstück;
                    }
                }
            }

            return CreateAndSetVerzweigungsProdukt(verzweigungsBauteilTyp, zuGewichtendesVerzweigungsStück, rohrDurchgangVertauscht, rohrAbzweigeBeideVertauscht);
        }

        /// <summary>
        /// Berechnet den Abzweigabweichungsgrad für ein VerzweigungsstückSegment
        /// </summary>
        /// <param name="rohrAbzweig">
        /// Abzweigsrohr
        /// </param>
        /// <param name="verzweigungsSegment">
        /// Segment welches bewertet wird
        /// </param>
        /// <param name="verzweigungsBauteilTyp">
        /// Bauteiltyp der Verzweigung
        /// </param>
        /// <param name="erlaubeNippNipp">
        /// Erlaubt Verbindung von Nipp/Nipp-Seiten
        /// </param>
        /// <param name="erlaubeMuffMuff">
        /// Erlaubt Verbindung von Muff/Muff-Seiten
        /// </param>
        /// <param name="sollAbzweigWinkel">
        /// Optionaler Sollwinkel, in dem der Abzweig zum Durchgang angebracht sein soll.
        /// </param>
        /// <param name="produktAbzweigWinkel">
        /// Winkel bei dem Abzweigrohr sitzt.
        /// </param>
        /// <param name="mitInnenRadiusWichtigerAlsMatchenderAbzweig">
        /// Gibt an ob ein Produkt mit Innenradius wichtiger ist als ein gut passender Abzweig.
        /// Wir unterscheiden hier zwischen nicht-existent und false sodass berücksichtigt werden kann, ob etwas eher unwichtig ist.
        /// </param>
        /// <param name="produktHatAbzweigInnenradius">
        /// Gibt an ob das Produkt einen Abzweiginnenradius hat.
        /// </param>
        /// <returns>
        /// Der Abweichungsgrad des Abzweigsrohrs.
        /// </returns>
        private long BerechneAbzweigAbweichungsgrad(IGeometrieAnschlussDaten rohrAbzweig, IGeometrieAnschlussDaten verzweigungsSegment, VerzweigungsBauteilTyp verzweigungsBauteilTyp, bool erlaubeNippNipp, bool erlaubeMuffMuff, Winkel? sollAbzweigWinkel, Winkel produktAbzweigWinkel, bool? mitInnenRadiusWichtigerAlsMatchenderAbzweig, bool produktHatAbzweigInnenradius)
        {
            var abzweigAbweichungsgrad = BerechneAbweichungsgrad(rohrAbzweig, verzweigungsSegment, verzweigungsBauteilTyp, erlaubeNippNipp, erlaubeMuffMuff);

            // Winkel und Innenradius nur bewerten, sofern das Stück nicht ohnehin unbrauchbar ist
            if (abzweigAbweichungsgrad < GrundwertWennRohrGrößerAlsTstückBzwKreuzstück)
            {
                if (sollAbzweigWinkel != null)
                {
                    if (!produktAbzweigWinkel.IstUngefährGleich(sollAbzweigWinkel.Value))
                    {
                        // A wrong branch angle is weighted like an oversize pipe, so the piece
                        // drops out entirely.
                        abzweigAbweichungsgrad += GrundwertWennRohrGrößerAlsTstückBzwKreuzstück;
                    }
                }

                // Three states are used. True makes a missing inner radius cost 100,000,000. False
                // makes it cost 1, which only breaks ties. Null ignores the radius.
                if (mitInnenRadiusWichtigerAlsMatchenderAbzweig != null)
                {
                    if (mitInnenRadiusWichtigerAlsMatchenderAbzweig == true && !produktHatAbzweigInnenradius)
                    {
                        abzweigAbweichungsgrad += GrundwertWennInnenradiusWichtigerAlsMatchenderAbzweig;
                    }

                    else
                    {
                        if (mitInnenRadiusWichtigerAlsMatchenderAbzweig == false && !produktHatAbzweigInnenradius)
                        {
                            abzweigAbweichungsgrad += GrundwertWennInnenradiusUnwichtigerAlsMatchenderAbzweig;
                        }
                    }
                }
            }

            return abzweigAbweichungsgrad;
        }

        /// <summary>
        /// Erzeugt ein <see cref="VerzweigungsProdukt"/> und weist es Verzweigungsanschlüssen anhand der Booleans zu.
        /// </summary>
        /// <param name="verzweigungsBauteilTyp">
        /// Typ des Verzweigungsbauteils
        /// </param>
        /// <param name="zuGewichtendesVerzweigungsStück">
        /// Stück an welches die V-Anschlüsse gesetzt wird
        /// </param>
        /// <param name="vertauscheRohr1Rohr2">
        /// bool ob TdVon und TdNach vertauscht werden sollen
        /// </param>
        /// <param name="vertauscheAbzweige">
        /// bool ob  Abzweig 1 und 2 vertauscht sind.
        /// </param>
        /// <returns>
        /// Gibt die passenden zugeordneten Anschlüsse mit dem Produkt verpackt zurück
        /// </returns>
        private static VerzweigungsProdukt CreateAndSetVerzweigungsProdukt(VerzweigungsBauteilTyp verzweigungsBauteilTyp, IVerzweigungsStück zuGewichtendesVerzweigungsStück, bool vertauscheRohr1Rohr2, bool vertauscheAbzweige)
        {
            VerzweigungsProdukt toReturn = CreateVerzweigungsProdukt(verzweigungsBauteilTyp);

            toReturn.Produkt = zuGewichtendesVerzweigungsStück;
            // With the swap, the product's TdNach faces rohr1, so the connections match the way
            // the pipes were scored.
            toReturn.VerzweigungsAnschluss1 = vertauscheRohr1Rohr2 ? zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdNach : zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdVon;
            toReturn.VerzweigungsAnschluss2 = vertauscheRohr1Rohr2 ? zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdVon : zuGewichtendesVerzweigungsStück.VerzweigungAnschlussTdNach;

            if (verzweigungsBauteilTyp == VerzweigungsBauteilTyp.Kreuzstück)
            {
                var vKreuzStck = (IKreuzFormStück)zuGewichtendesVerzweigungsStück;
                var KreuzStückProdukt = (VerzweigungMit4AnschlüssenProdukt)toReturn;

                KreuzStückProdukt.VerzweigungsAnschlussAbzweig = vertauscheAbzweige ? vKreuzStck.VerzweigungAnschlussAbzweig2 : vKreuzStck.VerzweigungAnschlussAbzweig;
                KreuzStückProdukt.VerzweigungsAnschlussAbzweig2 = vertauscheAbzweige ? vKreuzStck.VerzweigungAnschlussAbzweig : vKreuzStck.VerzweigungAnschlussAbzweig2;
            }
            else
            {
                toReturn.VerzweigungsAnschlussAbzweig = zuGewichtendesVerzweigungsStück.VerzweigungAnschlussAbzweig;
            }

            return toReturn;
        }

        /// <summary>
        /// Erstellt ein Verzweigungsprodukt in Abhängigkeit vom Bauteiltyp
        /// </summary>
        /// <param name="verzweigungsBauteilTyp">
        /// Typ des Verzweigungsbauteils
        /// </param>
        /// <returns>
        /// Das Verzweigungsprodukt
        /// </returns>
        private static VerzweigungsProdukt CreateVerzweigungsProdukt(VerzweigungsBauteilTyp verzweigungsBauteilTyp)
        {
            if (verzweigungsBauteilTyp == VerzweigungsBauteilTyp.Kreuzstück)
            {
                return new VerzweigungMit4AnschlüssenProdukt();
            }
            return new VerzweigungMit3AnschlüssenProdukt();
        }

        /// <summary>
        /// Gibt zurück ob der größte Anschluss der Rohre passt.
        /// </summary>
        /// <param name="rohr1">
        /// Rohr 1
        /// </param>
        /// <param name="rohr2">
        /// Rohr 2
        /// </param>
        /// <param name="abweichungRohr1">
        /// Abweichung Rohr 1
        /// </param>
        /// <param name="abweichungRohr2">
        /// Abweichung Rohr 2
        /// </param>
        /// <returns>
        /// <c>true</c> wenn der Anschluss des größeren Rohres kaum abweicht, bei gleichen Rohren wenn beide kaum abweichen.
        /// </returns>
        private bool PasstGrößterDurchgangsAnschluss(IGeometrieAnschlussDaten rohr1, IGeometrieAnschlussDaten rohr2, double abweichungRohr1, double abweichungRohr2)
        {
            // Only the larger pipe has to score below 1.1. When both are equal, both must. A score
            // below 1.1 means a diameter difference of 0.1 mm or less and no other penalty,
            // because any penalty adds at least 1.
            if (rohr1.MinimalerVerbindungsdurchmesserInMillimeter > rohr2.MinimalerVerbindungsdurchmesserInMillimeter)
            {
                return Math.Abs(abweichungRohr1) < 1.1;
            }

            return rohr1.MinimalerVerbindungsdurchmesserInMillimeter < rohr2.MinimalerVerbindungsdurchmesserInMillimeter ? Math.Abs(abweichungRohr2) < 1.1 : Math.Abs(abweichungRohr1) < 1.1 && Math.Abs(abweichungRohr2) < 1.1;
        }

        /// <summary>
        /// Berechnet den Abweichungsgrad der Verbindungsarten der drei Anschlüsse
        /// </summary>
        private long BerechneAbweichungsgrad(string verbindungsArt1, string verbindungsArt2, string verbindungsArt3)
        {
            if (verbindungsArt1 == verbindungsArt2 && verbindungsArt2 == verbindungsArt3)
            {
                return 0;
            }

            // If any two connection types are equal, the result is the single penalty. Only when
            // all three differ is it the larger penalty (3 × 10,000,000).
            return verbindungsArt1 == verbindungsArt2 || verbindungsArt2 == verbindungsArt3 || verbindungsArt1 == verbindungsArt3 ? GrundwertWennVerbindungsArtNichtPasst : 3 * GrundwertWennVerbindungsArtenNichtPassen;
        }

        /// <summary>
        /// Berechnet den <b>Abweichungsgrad</b> für zwei Rohre.
        /// </summary>
        /// <param name="rohr">
        /// Informationen über Betrachtete Rohr
        /// </param>
        /// <param name="verzweigungsSegment">
        /// Der Anschluss, der geprüft werden soll
        /// </param>
        /// <param name="verzweigungsBauteilTyp">
        /// Welcher Typ Anschluss es ist.
        /// </param>
        /// <param name="erlaubeNippNipp">
        /// gibt an, ob Doppelnippel-formstücke auch gewählt werden dürfen auch wenn es Muffen gibt
        /// </param>
        ///<param name="erlaubeMuffMuff">
        /// gibt an, ob Doppelmuffenformstücke auch gewählt werden dürfen auch wenn es Nippel gibt
        /// </param>
        /// <returns>
        /// Der Abweichungsgrad
        /// </returns>
        public long BerechneAbweichungsgrad(IGeometrieAnschlussDaten rohr, IGeometrieAnschlussDaten verzweigungsSegment, VerzweigungsBauteilTyp verzweigungsBauteilTyp, bool erlaubeNippNipp = false, bool erlaubeMuffMuff = false)
        {
            long abweichungsGrad = 0;

            // Only connections given by nominal diameter (DN, as the compatibility check takes them) are scored. Any
            // other format throws, and for a candidate this aborts the whole lookup.
            if (rohr.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN || verzweigungsSegment.VerbindungsDurchmesserAngabe != VerbindungsDurchmesserAngabe.DN)
            {
                throw new NotImplementedException();
            }

            // Durchmesser auf Rohr prüfen
            if (rohr.MinimalerVerbindungsdurchmesserInMillimeter > verzweigungsSegment.MinimalerVerbindungsdurchmesserInMillimeter)
            {
                // T-Stücke/ T-Stück reduziert/ Kreuzstücke sollten nur bei passenden Durchmessern gewählt werden
                abweichungsGrad += IstTstückOderKreuzstückBauteilTyp(verzweigungsBauteilTyp) ? GrundwertWennVerzweigungsStückUngültig : GrundwertWennRohrGrößerAlsDose;
            }

            // Abweichung der Durchmesser prüfen
            var abweichungDurchmesser = Convert.ToDouble(Math.Abs(rohr.MinimalerVerbindungsdurchmesserInMillimeter - verzweigungsSegment.MinimalerVerbindungsdurchmesserInMillimeter));

            if (abweichungDurchmesser > 0.1)
            {
                // For differences above 0.1 mm the penalty scales with the pipe size. For example,
                // a 20.0 mm pipe on a 25.0 mm socket adds 20,000 plus ceil(5.0) = 5, so larger
                // pipes dominate the ranking.
                abweichungsGrad += (long)Math.Ceiling(FaktorFürRohrGröße * rohr.MinimalerVerbindungsdurchmesserInMillimeter);
            }

            // The raw difference is always added, rounded up. Even 0.05 mm adds 1, which ranks an
            // exact match ahead of a near one.
            abweichungsGrad += (long)Math.Ceiling(abweichungDurchmesser);

            // The maximum diameter is compared only when both sides provide one.
            if (rohr.MaximalerVerbindungsdurchmesserInMillimeter != null)
            {
                if (verzweigungsSegment.MaximalerVerbindungsdurchmesserInMillimeter != null)
                {
                    if (IstTstückOderKreuzstückBauteilTyp(verzweigungsBauteilTyp))
                    {
                        // T-Stücke/ T-Stück reduziert/ Kreuzstücke sollten nur bei passenden Durchmessern gewählt werden
                        if (rohr.MaximalerVerbindungsdurchmesserInMillimeter.Value > verzweigungsSegment.MaximalerVerbindungsdurchmesserInMillimeter.Value)
                        {
                            abweichungsGrad += IstTstückOderKreuzstückBauteilTyp(verzweigungsBauteilTyp) ? GrundwertWennVerzweigungsStückUngültig : GrundwertWennRohrGrößerAlsDose;
                        }
                    }

                    // Abweichung der Durchmesser prüfen
                    var abweichungDurchmesserMax = Convert.ToDouble(Math.Abs(rohr.MaximalerVerbindungsdurchmesserInMillimeter.Value - verzweigungsSegment.MaximalerVerbindungsdurchmesserInMillimeter.Value));

                    if (abweichungDurchmesserMax > 0.1)
                    {
                        abweichungsGrad += (long)Math.Ceiling(FaktorFürRohrGröße * rohr.MaximalerVerbindungsdurchmesserInMillimeter.Value);
                    }

                    abweichungsGrad += (long)Math.Ceiling((Math.Abs(verzweigungsSegment.MaximalerVerbindungsdurchmesserInMillimeter.Value - rohr.MaximalerVerbindungsdurchmesserInMillimeter.Value)));
                }
            }

            // Anschlussarten prüfen
            if (!_anschlussKompatibilitätsService.SindAnschlussFormenKompatibel(rohr.AnschlussFormKennung, verzweigungsSegment.AnschlussFormKennung, erlaubeNippNipp, erlaubeMuffMuff))
            {
                abweichungsGrad += GrundwertWennAnschlussFormNichtPasst;
            }

            // verbindungsart prüfen
            var kompatibleVerbindungsArten = _anschlussKompatibilitätsService.GetKompatibleVerbindungsArten(rohr);

            if (rohr.VerbindungsArt != verzweigungsSegment.VerbindungsArt && !kompatibleVerbindungsArten.Contains(verzweigungsSegment.VerbindungsArt))
            {
                abweichungsGrad += GrundwertWennVerbindungsArtNichtPasst;
            }

            // A tiny extra cost, so that a pairing accepted only because of the nipple/socket
            // flags ranks just behind one that is compatible without them.
            if ((erlaubeNippNipp || erlaubeMuffMuff) && !_anschlussKompatibilitätsService.SindAnschlussFormenKompatibel(rohr.AnschlussFormKennung, verzweigungsSegment.AnschlussFormKennung, false, false))
            {
                abweichungsGrad += GrundwertWennNurCompatibelWegenFlagErlaubeNippNippOderErlaubeMuffMuff;
            }

            return abweichungsGrad;
        }

        /// <summary>
        /// Gibt an, ob der gegebene Bauteiltyp einer vom Typ T-Stück ist.
        /// </summary>
        /// <param name="typ">
        /// Der Typ des Bauteils
        /// </param>
        /// <returns>
        /// <c>true</c> wenn das Bauteil ein T-Stück ist.
        /// </returns>
        private bool IstTstückBauteilTyp(VerzweigungsBauteilTyp typ)
        {
            return typ == VerzweigungsBauteilTyp.TStückReduziert || typ == VerzweigungsBauteilTyp.Tstück;
        }

        /// <summary>
        /// Gibt an, ob der gegebene Bauteiltyp einer vom Typ Kreuzstück ist.
        /// </summary>
        /// <param name="typ">
        /// Der Typ des Bauteils
        /// </param>
        /// <returns>
        /// <c>true</c> wenn das Bauteil ein Kreuzstück ist.
        /// </returns>
        private bool IstKreuzstückBauteilTyp(VerzweigungsBauteilTyp typ)
        {
            return typ == VerzweigungsBauteilTyp.Kreuzstück;
        }

        /// <summary>
        /// Gibt an, ob der gegebene Bauteiltyp entweder ein Kreuzstück ist oder ein T-Stück.
        /// </summary>
        /// <param name="typ">
        /// Der Typ des Bauteils
        /// </param>
        /// <returns>
        /// <c>true</c> wenn das Bauteil entweder ein T-Stück ist oder ein Kreuzstück.
        /// </returns>
        private bool IstTstückOderKreuzstückBauteilTyp(VerzweigungsBauteilTyp typ)
        {
            return IstTstückBauteilTyp(typ) || IstKreuzstückBauteilTyp(typ);
        }

        /// <inheritdoc/>
        public void Dispose()
        {
        }
    }
}

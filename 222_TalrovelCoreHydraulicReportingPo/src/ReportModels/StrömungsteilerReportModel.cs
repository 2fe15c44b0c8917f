/*
 * Builds the flow divider section of the potable water report from a design result. It finds every
 * divider along the result's flow paths, analyses each one, and turns the successful results into
 * overview table rows and one detail model per divider. The constructor first stores repositories,
 * options, derivat and progress callback in fields, because the helper methods read them. It then
 * computes the analysis results once, and both the table and the detail models are built from that
 * one list in the same order. Progress is reported once per flow path during analysis and once per
 * detail model afterwards.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Common.Installation;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Reporting.Common.Extensions;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Core.Material.Extensions;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class StrömungsteilerReportModel
    {
        private readonly INormVolumenstromRepository _normVolumenstromRepository;
        private readonly TrinkwasserOptionen _trinkwasserOptionen;
        private readonly ITechnischeDatenRepository _technischeDatenRepository;
        private readonly Derivat _derivat;
        /// <summary>
        /// Called with the current progress event and a 1-based step counter.
        /// </summary>
        private readonly Action<ProgressEvent, int> _progressUpdater;

        public string ÜberschriftÜbersichtsseite { get; set; }

        /// <summary>
        /// Despite the IEnumerable type, this holds a fully built list; every detail model is
        /// constructed in the report model's constructor.
        /// </summary>
        public IEnumerable<StrömungsteilerDetailReportModel> StrömungsteilerDetailReportModels { get; }

        public List<StrömungsteilerÜbersichtZeilenReportModel>  StrömungsteilerÜbersichtsTabelle { get; }

        public StrömungsteilerReportModel(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, INormVolumenstromRepository normVolumenstromRepository, TrinkwasserOptionen trinkwasserOptionen, ITechnischeDatenRepository technischeDatenRepository, Derivat derivat, Action<ProgressEvent, int> progressUpdater)
        {
            _normVolumenstromRepository = normVolumenstromRepository;
            _trinkwasserOptionen = trinkwasserOptionen;
            _technischeDatenRepository = technischeDatenRepository;
            _derivat = derivat;
            _progressUpdater = progressUpdater;

            // Materialised once so the table and the detail models share the same results and the
            // analysis does not run again.
            var pwcStrömungsteilerAnalyseResults = GetPwcStrömungsteilerAnalyseResults(trinkwasserAuslegungsErgebnis).ToList();

            StrömungsteilerÜbersichtsTabelle = CreateStrömungsteilerÜbersichtsTabelle(pwcStrömungsteilerAnalyseResults, materialRepository);
            StrömungsteilerDetailReportModels = CreateStrömungsteilerDetailReportModels(manufacturerRepository, materialRepository, pwcStrömungsteilerAnalyseResults);
        }

        /// <summary>
        /// Each divider is analysed at most once, even when several flow paths pass through it. A
        /// divider whose analysis returned null or threw is not recorded. It is tried again on
        /// every later path that contains it. Results keep the order of first successful analysis.
        /// </summary>
        private IEnumerable<PwcStrömungsteilerAnalyseResult> GetPwcStrömungsteilerAnalyseResults(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis)
        {
            // The progress range is the number of flow paths, so Fließwege is enumerated once for
            // the count and again in the loop.
            var progressInit = new ProgressEvent(Resources.ProgressTitel_ReportInit_Strömungsteiler, 0, trinkwasserAuslegungsErgebnis.Fließwege.Count());

            var pwcStrömungsteilerAnalyseResults = new List<PwcStrömungsteilerAnalyseResult>();

            var analysedStrömungsteiler = new HashSet<Strömungsteiler>();

            int i = 0;
            foreach (var fließweg in trinkwasserAuslegungsErgebnis.Fließwege)
            {
                i++;
                // The counter is incremented first, so the callback sees 1 for the first path and
                // the path count for the last.
                _progressUpdater(progressInit, i);

                // Distinct drops repeats of a divider within one path before the set check.
                foreach (var strömungsteiler in fließweg.Bauteile.OfType<Strömungsteiler>().Distinct().ToArray())
                {
                    if (!analysedStrömungsteiler.Contains(strömungsteiler))
                    {
                        PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult = null;
                        try
                        {
                            pwcStrömungsteilerAnalyseResult = PwcStrömungsteilerAnalyse.TryExecute(_normVolumenstromRepository, trinkwasserAuslegungsErgebnis, _trinkwasserOptionen, strömungsteiler, null);
                        }
                        catch (Exception)
                        {
                            //ignore exception to get report results while not every fliesweg is calculated successfully
                        }

                        // A divider without a result gets neither an overview row nor a detail
                        // page.
                        if (pwcStrömungsteilerAnalyseResult != null)
                        {
                            analysedStrömungsteiler.Add(strömungsteiler);
                            pwcStrömungsteilerAnalyseResults.Add(pwcStrömungsteilerAnalyseResult);
                        }
                    }
                }
            }

            return pwcStrömungsteilerAnalyseResults;
        }

        /// <summary>
        /// One row per analysis result, in list order. With C# interpolation, a RingDimension of 20
        /// gives "DN 20", while a null dimension gives "DN ".
        /// </summary>
        private List<StrömungsteilerÜbersichtZeilenReportModel> CreateStrömungsteilerÜbersichtsTabelle(List<PwcStrömungsteilerAnalyseResult> pwcStrömungsteilerAnalyseResults, IMaterialRepository materialRepository)
        {
            var strömungsteilerReportModels = new List<StrömungsteilerÜbersichtZeilenReportModel>();

            foreach (var pwcStrömungsteilerAnalyseResult in pwcStrömungsteilerAnalyseResults)
            {
                var rohrwerkstoff = materialRepository.GetRohrProduktBeschreibung(pwcStrömungsteilerAnalyseResult.RingRohrProduktLink, pwcStrömungsteilerAnalyseResult.RingWerkstoff);

                var strömungsteilerReportModel = new StrömungsteilerÜbersichtZeilenReportModel
                {
                    TeilstreckenNummer = pwcStrömungsteilerAnalyseResult.Durchgangsteilstrecke.Name,
                    NennweiteRing = $"DN {pwcStrömungsteilerAnalyseResult.RingDimension}" ,
                    NennweiteStrömungsteiler = $"DN {pwcStrömungsteilerAnalyseResult.StrömungsteilerDimension}",
                    WerkstoffRing = rohrwerkstoff,
                    LängeRing = pwcStrömungsteilerAnalyseResult.RingLänge,
                    SummeZetaWerteRing = pwcStrömungsteilerAnalyseResult.SummeZetaRing,
                    MinimalerTubulenterVolumenstrom = pwcStrömungsteilerAnalyseResult.TurbulenzPunkt,
                    AnzahlWcs = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.AnzahlNachgeschalteteWcs,
                    AnzahlWcSpülungen = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.AnzahlSpülungenFürVollständigenWasserwechsel,
                    Spülvolumenstrom = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.Volumenstrom,
                    DashboardButtonStatus = pwcStrömungsteilerAnalyseResult.GetDashboardButtonStatus()
                };

                strömungsteilerReportModels.Add(strömungsteilerReportModel);
            }

            return strömungsteilerReportModels;
        }

        private IEnumerable<StrömungsteilerDetailReportModel> CreateStrömungsteilerDetailReportModels(IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, List<PwcStrömungsteilerAnalyseResult> pwcStrömungsteilerAnalyseResults)
        {
            // This second progress phase runs from 1 up to the number of successful analysis
            // results.
            var progressInit = new ProgressEvent(Resources.ProgressTitel_ReportInit_Strömungsteiler_Modelle, 0, pwcStrömungsteilerAnalyseResults.Count());

            var strömungsteilerReportModels = new List<StrömungsteilerDetailReportModel>();

            int i = 0;
            foreach (var pwcStrömungsteilerAnalyseResult in pwcStrömungsteilerAnalyseResults)
            {
                i++;
                _progressUpdater(progressInit, i);

                // Each detail model performs its repository lookups in its constructor; only its
                // chart image is left for later.
                var strömungsteilerReportModel = new StrömungsteilerDetailReportModel(manufacturerRepository, materialRepository, pwcStrömungsteilerAnalyseResult, _normVolumenstromRepository, _technischeDatenRepository, _derivat);
                strömungsteilerReportModels.Add(strömungsteilerReportModel);
            }

            return strömungsteilerReportModels;
        }
    }
}

/*
 * Base for report models that share a TrinkwasserOptionen instance, a report-options provider and
 * a bitmap table keyed by strings, all passed in by derived types. It exposes four static labels
 * from Resources and a helper that classifies a flow path by the main component of its mapped
 * consumer.
 */
using System.Collections.Generic;
using System.Drawing;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public abstract class DruckstufeUndTrennstationReportModel
    {
        protected TrinkwasserOptionen TrinkwasserOptionen;
        public ITrinkwasserReportOptionenProvider OptionenProvider { get; }
        /// <summary>
        /// Starts empty so entries can be added without a null check, though the public setter can
        /// still replace it.
        /// </summary>
        public IDictionary<string, Bitmap> NutzungsartImages { get; set; } = new Dictionary<string, Bitmap>();

        protected DruckstufeUndTrennstationReportModel(TrinkwasserOptionen trinkwasserOptionen, ITrinkwasserReportOptionenProvider optionenProvider)
        {
            TrinkwasserOptionen = trinkwasserOptionen;
            OptionenProvider = optionenProvider;
        }

        /// <summary>
        /// Expression-bodied, so each read goes back to Resources rather than caching the text, as
        /// with the three labels below.
        /// </summary>
        internal static string GrößterVerbraucherNutzungsart => Resources.VerbraucherNutzungsart_Größter_Verbraucher;

        internal static string DauerdurchflussDeaNutzungsart => Resources.VerbraucherNutzungsart_Dauerdurchfluss_DEA;

        internal static string DauerdurchflussEntnahmeNutzungsart => Resources.VerbraucherNutzungsart_Dauerdurchfluss_Entnahme;

        internal static string SpitzendurchflussNutzungsart => Resources.VerbraucherNutzungsart_Spitzendurchfluss;

        protected bool HatDruckMindererOderDeaOhneDauerverbrauch(IPwcPwhEntnahmeFließweg fließweg, IDictionary<IPwcPwhEntnahmeFließweg, IEinzelVerbraucher> fließwegVerbraucher)
        {
            // A null fließweg short-circuits to false; a non-null one must be a key of
            // fließwegVerbraucher, because the indexer throws on a missing key instead of yielding
            // false.
            if (fließweg != null &&
                VerbraucherReportModelUtilities.IstDruckMindererOderNormalerDeaVerbraucher(
                    fließwegVerbraucher[fließweg].HauptBauteil))
            {
                return true;
            }

            return false;
        }
    }
}

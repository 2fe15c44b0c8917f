/*
 * Builds the description texts of progress events during dimensioning. A static field holds the
 * current pressure stage and pass text for the whole process. MerkeDruckstufeUndDurchgangsZähler
 * sets that text, and both publishing methods prefix it to their details until the next call
 * replaces it.
 */
using System;
using System.Linq;
using System.Text;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    internal static class ProgressIndicatorExtensions
    {
        /// <summary>
        /// This field is shared by every caller, and it is null until the first call to
        /// MerkeDruckstufeUndDurchgangsZähler.
        /// </summary>
        private static string _aktuelleDruckstufeUndDurchgang;

        public static void MerkeDruckstufeUndDurchgangsZähler(this ProgressManager talrovelEventAggregator, IDruckstufe druckstufe, int durchgangsZähler)
        {
            // Stage text is used only when the stage number is above one or the stage has
            // successors. For example, stage 1 with no successors on pass 3 yields only the pass
            // text, and on pass 1 it yields an empty text.
            if (druckstufe != null && (druckstufe.Nummer > 1 || druckstufe.Nachfolger.Any()))
            {
                string druckstufeText = druckstufe.ToString();
                if (durchgangsZähler > 1)
                {
                    _aktuelleDruckstufeUndDurchgang = string.Format(
                        Resources.ProgressIndicatorExtensions_MerkeDruckstufeUndDurchgangsZähler_DS_0_Durchgang_1,
                        druckstufeText,
                        durchgangsZähler);
                }
                else
                {
                    _aktuelleDruckstufeUndDurchgang = string.Format(Resources.ProgressIndicatorExtensions_MerkeDruckstufeUndDurchgangsZähler_Druckstufe_0, druckstufeText);
                }
            }
            else
            {
                if (durchgangsZähler > 1)
                {
                    _aktuelleDruckstufeUndDurchgang = string.Format(
                        Resources.ProgressIndicatorExtensions_MerkeDruckstufeUndDurchgangsZähler_Durchgang_0,
                        durchgangsZähler);
                }
                else
                {
                    _aktuelleDruckstufeUndDurchgang = String.Empty;
                }
            }
        }

        /// <summary>
        /// A null or empty header keeps the event's previous header, while the description is
        /// always rebuilt.
        /// </summary>
        public static void UpdateDimensionierungsDescription(this ProgressManager progressManager, ProgressEvent progressEvent, string header, string details = null)
        {
            if (!string.IsNullOrEmpty(header))
            {
                progressEvent.Header = header;
            }

            progressEvent.Description = BerechneProgressBeschreibung(header, details);
            progressManager.PublishProgress(progressEvent);
        }

        public static void InitializeProgressEventDimensionierung(
            this ProgressManager progressManager,
            ProgressEvent progressEvent,
            string header = null,
            string details = null,
            int progressMaximum = 0)
        {
            if (!string.IsNullOrEmpty(header))
            {
                progressEvent.Header = header;
            }

            // A progress maximum of zero is written when none is given, so any earlier maximum on
            // the event is replaced.
            progressEvent.Description = BerechneProgressBeschreibung(header, details);
            progressEvent.ProgressMaximum = progressMaximum;
            progressManager.PublishProgress(progressEvent);
        }

        /// <summary>
        /// Joins the remembered stage and pass text and the details with ": ", skipping empty
        /// parts. For example, a stage text "A" and details "B" give "A: B", and details alone give
        /// "B".
        /// </summary>
        private static string BerechneProgressBeschreibung(string header, string details)
        {
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(_aktuelleDruckstufeUndDurchgang))
            {
                if (sb.Length > 0)
                {
                    sb.Append(": ");
                }

                sb.Append(_aktuelleDruckstufeUndDurchgang);
            }

            if (!string.IsNullOrEmpty(details))
            {
                if (sb.Length > 0)
                {
                    sb.Append(": ");
                }

                sb.Append(details);
            }

            return sb.ToString();
        }
    }
}

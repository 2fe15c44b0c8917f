/*
 * Builds and publishes progress texts for the sizing run, prefixing each description with the
 * current wastewater system when several are sized. MerkeAbwassersystemNummer stores that prefix
 * in a static field shared by every ProgressManager. It must therefore be called before the update
 * calls for a system, and the prefix stays until the next call.
 */
using System.Text;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class ProgressIndicatorExtensions
    {
        private static string _aktuellesAbwassersystem;

        public static void MerkeAbwassersystemNummer(this ProgressManager progressManager, int abwassersystemNummer, int gesamtAnzahlSysteme)
        {
            // With a single system the prefix is empty, so descriptions carry only the details.
            _aktuellesAbwassersystem = gesamtAnzahlSysteme > 1 ? string.Format(Resources.ProgressIndicatorExtensions_MerkeAbwassersystemNummer_Abwassersystem_0, abwassersystemNummer) : string.Empty;
        }

        public static void UpdateDimensionierungsDescription(this ProgressManager progressManager, ProgressEvent progressEvent, string header, string details = null)
        {
            // An empty header keeps the event's existing header instead of blanking it.
            if (!string.IsNullOrEmpty(header))
            {
                progressEvent.Header = header;
            }
            progressEvent.Description = BerechneProgressBeschreibung(header, details);
            progressManager.PublishProgress(progressEvent);
        }

        public static void InitializeProgressEventDimensionierung(this ProgressManager progressManager, ProgressEvent progressEvent, string header = null, string details = null, int progressMaximum = 0)
        {
            if (!string.IsNullOrEmpty(header))
            {
                progressEvent.Header = header;
            }
            progressEvent.Description = BerechneProgressBeschreibung(header, details);
            progressEvent.ProgressMaximum = progressMaximum;
            progressManager.PublishProgress(progressEvent);
        }

        /// <summary>
        /// Joins the system prefix and the details with ": ", skipping whichever is empty. For
        /// example, prefix P and details D give "P: D", details alone give "D", and neither gives
        /// an empty string.
        /// </summary>
        private static string BerechneProgressBeschreibung(string header, string details)
        {
            var stringBuilder = new StringBuilder();

            if (!string.IsNullOrEmpty(_aktuellesAbwassersystem))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(": ");
                }
                stringBuilder.Append(_aktuellesAbwassersystem);
            }


            if (!string.IsNullOrEmpty(details))
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(": ");
                }
                stringBuilder.Append(details);
            }

            return stringBuilder.ToString();
        }
    }
}

/*
 * Builds the heating-design messages by passing each message id and, where the text has
 * placeholders, a dictionary of named values to DitaTextLookup.GetDitaText. That lookup finds the
 * same-named method in the current language's text assembly and maps the values onto its
 * parameters by name. If the language has no such method, the id itself becomes the text.
 */
using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    /// <summary>
    /// Messages of 167's heating design rules (one-pipe circuits and flow-through buffer tanks),
    /// looked up by their message id like the other heating texts.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The key "bauteil" must match the language method's parameter name exactly, because
        /// lookup is case-sensitive; a mismatch passes null rather than failing.
        /// </summary>
        public static DitaText HZ_EinrohrventileOhneBypassWert(string bauteil) => DitaTextLookup.GetDitaText("HZ_EinrohrventileOhneBypassWert", new Dictionary<string, object>() { { "bauteil", bauteil } });

        /// <summary>
        /// No dictionary is passed, so any parameter the language method declares receives null.
        /// </summary>
        public static DitaText HZ_EinrohrVolumenstromReglerFehlt() => DitaTextLookup.GetDitaText("HZ_EinrohrVolumenstromReglerFehlt");

        public static DitaText HZ_EinrohrAbsperrVentilFehlt() => DitaTextLookup.GetDitaText("HZ_EinrohrAbsperrVentilFehlt");

        public static DitaText HZ_EinrohrEinAusgangVertauscht() => DitaTextLookup.GetDitaText("HZ_EinrohrEinAusgangVertauscht");

        public static DitaText HZ_EinrohrAnzahlVorlaufTeilstrecken() => DitaTextLookup.GetDitaText("HZ_EinrohrAnzahlVorlaufTeilstrecken");

        public static DitaText HZ_EinrohrAnzahlRuecklaufTeilstrecken() => DitaTextLookup.GetDitaText("HZ_EinrohrAnzahlRuecklaufTeilstrecken");

        public static DitaText HZ_PufferspeicherOhneMassenstrom() => DitaTextLookup.GetDitaText("HZ_PufferspeicherOhneMassenstrom");

        /// <summary>
        /// The keys keep the umlaut so they match the parameter names exactly; the temperatures
        /// arrive already formatted as strings.
        /// </summary>
        public static DitaText HZ_EinrohrKreisRuecklauftemperaturZuHoch(string rücklaufTemperatur, string vorlaufTemperatur) => DitaTextLookup.GetDitaText("HZ_EinrohrKreisRuecklauftemperaturZuHoch", new Dictionary<string, object>() { { "rücklaufTemperatur", rücklaufTemperatur }, { "vorlaufTemperatur", vorlaufTemperatur } });

        /// <summary>
        /// The values are matched by key, not by position, so the language method may declare them
        /// in another order.
        /// </summary>
        public static DitaText HZ_EinrohrBypassWertOutOfRange(string massenstromanteilHeizkörper, string minByPassValue, string maxByPassValue) => DitaTextLookup.GetDitaText("HZ_EinrohrBypassWertOutOfRange", new Dictionary<string, object>() { { "massenstromanteilHeizkörper", massenstromanteilHeizkörper }, { "minByPassValue", minByPassValue }, { "maxByPassValue", maxByPassValue } });
    }
}

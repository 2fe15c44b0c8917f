using System.Collections.Generic;
using Talrovel.Messages.Contracts;

namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The recalculation of the ring mains after the drinking-water sizing was cancelled (079's ring main
        /// completion service).
        /// </summary>
        public static DitaText TW_AbbruchRingleitungsNachberechnung() => DitaTextLookup.GetDitaText("TW_AbbruchRingleitungsNachberechnung", new Dictionary<string, object>());

        /// <summary>
        /// No product of the product series fits the safe (079's safe design).
        /// </summary>
        public static DitaText TW_KeinPassendesTresorProdukt() => DitaTextLookup.GetDitaText("TW_KeinPassendesTresorProdukt", new Dictionary<string, object>());

        /// <summary>
        /// A flat transfer station is in the network, but no flushing path ends at a flushing valve C (079's LWÜ
        /// check).
        /// </summary>
        public static DitaText TW_KeinSpuelventilCFliesswegLWUE() => DitaTextLookup.GetDitaText("TW_KeinSpuelventilCFliesswegLWUE", new Dictionary<string, object>());

        /// <summary>
        /// The supply pipe to a fire-water transfer station is longer than its nominal width in centimetres (079's
        /// LWÜ supply check). No language version holds this text: it ships here.
        /// </summary>
        public static DitaText TW_LWUEZuleitungZuLang(string länge, string maxLänge, string nennweite) => DitaText.Create_Deprecated(
            $"Die Zuleitung zur Löschwasserübergabestation ist {länge} lang, bei DN {nennweite} sind höchstens {maxLänge} zulässig.", nameof(TW_LWUEZuleitungZuLang));

        /// <summary>
        /// The supply pipe to a fire-water transfer station holds more water than allowed (079's LWÜ supply check).
        /// </summary>
        public static DitaText TW_LWUEZuleitungZuGross(string inhalt, string maxInhalt) => DitaText.Create_Deprecated(
            $"Die Zuleitung zur Löschwasserübergabestation enthält {inhalt}, zulässig sind höchstens {maxInhalt}.", nameof(TW_LWUEZuleitungZuGross));

        /// <summary>
        /// A circulation circuit with more flow dividers than a thermal regulating valve can balance (079's circuit
        /// check; the text as 232's DitaText of another version words it).
        /// </summary>
        public static DitaText ZuvieleStroemungsteilerVorThermischemVentil() => DitaText.Create_Deprecated(
            "Der Zirkulationskreis sollte mit einem statischen Zirkulationsregulierventil (MultiFix) einreguliert werden.", nameof(ZuvieleStroemungsteilerVorThermischemVentil));
    }
}

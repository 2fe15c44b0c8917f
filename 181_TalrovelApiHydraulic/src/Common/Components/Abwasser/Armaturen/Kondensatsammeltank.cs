/*
 * Carries the sizing figures of a Kondensatsammeltank as an immutable component: two int counts
 * and four metre lengths, kept next to the catalogue and CAD identity that Allgemein.Component
 * holds. Each constructor first runs a base constructor and then copies the six figures into
 * getter-only properties, so nothing changes after construction. The ValueDescription on each
 * property pairs it with a label and, for the metre values, a unit and an F2 format. No figure is
 * computed or checked here.
 */
using System;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{

    /// <summary>
    /// The attribute is set here because SerializableAttribute is not inherited. The backing fields
    /// of the getter-only properties are part of the serialized state.
    /// </summary>
    [Serializable]
    public sealed class Kondensatsammeltank : Allgemein.Component
    {
        /// <summary>
        /// Builds the component from separate catalogue fields. The base call takes them in a
        /// different order from this list: it starts with ausgelegterartikel and puts bauteilid
        /// after kurztext2. Most of them are strings, so a swapped argument compiles without error
        /// and lands in the wrong base field.
        /// </summary>
        public Kondensatsammeltank(int maximaleAnzahlEingänge,
                                       int anzahlAngeschlosseneAbläufe,
                                       double längeSammelanschlussleitungInMeter,
                                       double deltaHSammelleitungInMeter,
                                       double deltaHSteigleitungInMeter,
                                       double maximalZulässigeGesamtlängeEalInMeter,
                                       ArticleNumber artikelnummer,
                                       string ausgelegterartikel,
                                       CadHandle bauteilhandle,
                                       string bauteilid,
                                       string bauteilklasse,
                                       string bauteilsymbol,
                                       ManufacturerId hersteller,
                                       string kurztext1,
                                       string kurztext2,
                                       int nennweite,
                                       string produktlink,
                                       string ortsKennzeichnungsSystem) : base(ausgelegterartikel,
                                                                               artikelnummer,
                                                                               bauteilhandle,
                                                                               bauteilklasse,
                                                                               bauteilsymbol,
                                                                               hersteller,
                                                                               kurztext1,
                                                                               kurztext2,
                                                                               bauteilid,
                                                                               produktlink,
                                                                               nennweite,
                                                                               ortsKennzeichnungsSystem)
        {
            // There is no range check. A negative count, or an AnzahlAngeschlosseneAbläufe above
            // MaximaleAnzahlEingänge, is stored as given.
            MaximaleAnzahlEingänge = maximaleAnzahlEingänge;
            AnzahlAngeschlosseneAbläufe = anzahlAngeschlosseneAbläufe;
            LängeSammelanschlussleitungInMeter = längeSammelanschlussleitungInMeter;
            DeltaHSammelleitungInMeter = deltaHSammelleitungInMeter;
            DeltaHSteigleitungInMeter = deltaHSteigleitungInMeter;
            MaximalZulässigeGesamtlängeEalInMeter = maximalZulässigeGesamtlängeEalInMeter;
        }

        /// <summary>
        /// Builds the component from an existing ComponentData record, which supplies the base
        /// identity. The six figures follow in the same order as in the other constructor.
        /// </summary>
        public Kondensatsammeltank(ComponentData.ComponentData componentdata,
                                       int maximaleAnzahlEingänge,
                                       int anzahlAngeschlosseneAbläufe,
                                       double längeSammelanschlussleitungInMeter,
                                       double deltaHSammelleitungInMeter,
                                       double deltaHSteigleitungInMeter,
                                       double maximalZulässigeGesamtlängeEalInMeter) : base(componentdata)
        {
            MaximaleAnzahlEingänge = maximaleAnzahlEingänge;
            AnzahlAngeschlosseneAbläufe = anzahlAngeschlosseneAbläufe;
            LängeSammelanschlussleitungInMeter = längeSammelanschlussleitungInMeter;
            DeltaHSammelleitungInMeter = deltaHSammelleitungInMeter;
            DeltaHSteigleitungInMeter = deltaHSteigleitungInMeter;
            MaximalZulässigeGesamtlängeEalInMeter = maximalZulässigeGesamtlängeEalInMeter;
        }

        [ValueDescription("Max. Anzahl Abläufe")]
        public int MaximaleAnzahlEingänge { get; }

        [ValueDescription("Anzahl Abläufe")]
        public int AnzahlAngeschlosseneAbläufe { get; }

        /// <summary>
        /// F2 shows two decimals, so 3.456 m appears as 3.46 while the stored double keeps its full
        /// precision.
        /// </summary>
        [ValueDescription("Länge Sammelanschlussleitung", Unit = "m", ValueFormat = "F2")]
        public double LängeSammelanschlussleitungInMeter { get; }

        [ValueDescription("Steighöhen Sammelleitung", Unit = "m", ValueFormat = "F2")]
        public double DeltaHSammelleitungInMeter { get; }

        [ValueDescription("Steighöhen Steigleitung", Unit = "m", ValueFormat = "F2")]
        public double DeltaHSteigleitungInMeter { get; }

        /// <summary>
        /// The unit text is m for all four length properties. Nothing here converts the values, so
        /// they are stored and shown exactly as the caller passed them.
        /// </summary>
        [ValueDescription("Max. zulässige Schlauchlängen", Unit = "m", ValueFormat = "F2")]
        public double MaximalZulässigeGesamtlängeEalInMeter { get; }
    }
}

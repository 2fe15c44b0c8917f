/*
 * Describes a Regenspendenwechsel component. For an Eingang side and an Ausgang side it stores a
 * Regenereignis text, a Regenspende in l/(s*Ha) and a Volumenstrom in litres per second, next to
 * the identity held by Allgemein.Component. Each constructor initialises the base and then copies
 * the six values into getter-only properties without computing or checking anything. Unlike its
 * siblings it is not sealed, so a subclass can add values while reusing both constructors.
 */
using System;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// SerializableAttribute is not inherited, so a subclass of this unsealed class needs its own
    /// attribute to stay serializable.
    /// </summary>
    [Serializable]
    public class Regenspendenwechsel : Allgemein.Component
    {
        /// <summary>
        /// Identity fields come first, then the Eingang triple, then the Ausgang triple. Both
        /// triples have the types string, double, double, so exchanging them compiles and silently
        /// swaps the two sides.
        /// </summary>
        public Regenspendenwechsel(ArticleNumber artikelnummer,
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
                                         string ortsKennzeichnungsSystem,
                                         string regenereignisEingang,
                                         double regenspendeEingang,
                                         double volumenstromEingangInLtrProS,
                                         string regenereignisAusgang,
                                         double regenspendeAusgang,
                                         double volumenstromAusgangInLtrProS) : base(ausgelegterartikel,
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
            // Strings are kept as passed, including null or empty ones. Nothing ties the
            // Volumenstrom values to the Regenspende values.
            RegenereignisEingang = regenereignisEingang;
            RegenspendeEingang = regenspendeEingang;
            VolumenstromEingangInLtrProS = volumenstromEingangInLtrProS;
            RegenereignisAusgang = regenereignisAusgang;
            RegenspendeAusgang = regenspendeAusgang;
            VolumenstromAusgangInLtrProS = volumenstromAusgangInLtrProS;
        }

        /// <summary>
        /// Takes the same six values in the same order, with the identity read from a ComponentData
        /// record.
        /// </summary>
        public Regenspendenwechsel(ComponentData.ComponentData componentData,
                                         string regenereignisEingang,
                                         double regenspendeEingang,
                                         double volumenstromEingangInLtrProS,
                                         string regenereignisAusgang,
                                         double regenspendeAusgang,
                                         double volumenstromAusgangInLtrProS) : base(componentData)
        {
            RegenereignisEingang = regenereignisEingang;
            RegenspendeEingang = regenspendeEingang;
            VolumenstromEingangInLtrProS = volumenstromEingangInLtrProS;
            RegenereignisAusgang = regenereignisAusgang;
            RegenspendeAusgang = regenspendeAusgang;
            VolumenstromAusgangInLtrProS = volumenstromAusgangInLtrProS;
        }

        /// <summary>
        /// Only a label is attached to this text, with no unit or format.
        /// </summary>
        [ValueDescription("Regenereignis Eingang")]
        public string RegenereignisEingang { get; }

        /// <summary>
        /// F0 shows whole numbers, so a Regenspende of 300.4 appears as 300.
        /// </summary>
        [ValueDescription("Regenspende Eingang", Unit = "l/(s*Ha)", ValueFormat = "F0")]
        public double RegenspendeEingang { get; }

        /// <summary>
        /// The Volumenstrom values get two decimals, so 12.347 l/s shows as 12.35.
        /// </summary>
        [ValueDescription("Volumenstrom Eingang", Unit = "l/s", ValueFormat = "F2")]
        public double VolumenstromEingangInLtrProS { get; }


        /// <summary>
        /// The Ausgang triple mirrors the Eingang one in label pattern, unit and format.
        /// </summary>
        [ValueDescription("Regenereignis Ausgang")]
        public string RegenereignisAusgang { get; }

        [ValueDescription("Regenspende Ausgang", Unit = "l/(s*Ha)", ValueFormat = "F0")]
        public double RegenspendeAusgang { get; }

        [ValueDescription("Volumenstrom Ausgang", Unit = "l/s", ValueFormat = "F2")]
        public double VolumenstromAusgangInLtrProS { get; }
    }
}

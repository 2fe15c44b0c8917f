/*
 * Builds the product adapter for one valve from its base data, its Datanorm link and the sheet-17
 * extension data. CreateAdapter first reads the field of use from the base data's grandparent
 * record. Shut-off valves get a shut-off adapter at once. Any other field of use looks up a
 * constructor in a static table by the numeric valve type and invokes it with the same three
 * arguments. Only type 4 also searches the extension lists, where a matching entry can replace the
 * plain draw-off adapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDI3805.Blatt17;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDI3805.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using AuslegungsBereich = Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17.AuslegungsBereich;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class ArmaturenAdapterFactory
        : AdapterFactory<VentilGrunddaten, Blatt17ErweiterungsDaten>
    {
        /// <summary>
        /// The table is keyed by the valve-type number cast to int. Types 6 and 7 map to the same
        /// backflow-preventer adapter. Types 4 and 5 both yield a draw-off adapter, but only type 4
        /// looks for extensions. The table is static and shared by all instances, and nothing
        /// writes to it after initialisation.
        /// </summary>
        private static readonly Dictionary<int, Func<DatanormLink, VentilGrunddaten, Blatt17ErweiterungsDaten,
                ProduktAdapter<VentilGrunddaten>>>
            ArmaturenConstructors =
                new Dictionary<int, Func<DatanormLink, VentilGrunddaten, Blatt17ErweiterungsDaten,
                        ProduktAdapter<VentilGrunddaten>>>
                {
                    {
                        1, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new ArmaturAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        2, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new DrosselArmaturManuellAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        3, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new DrosselArmaturAutomatischAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        4, (datanormLink, bauteilDaten, vorlaufDaten) =>
                        {
                            // Built up front because it serves two uses: it is passed into the
                            // TresorAdapter, and it is returned unchanged when no extension entry
                            // applies.
                            var entnahmeArmaturAdapter =
                                new EntnahmeArmaturAdapter(datanormLink, bauteilDaten, vorlaufDaten);
                            // Extension entries are matched by their article number against the
                            // link's ArtikelId. Null extension data or a null list gives null
                            // here. If two entries share the article number, SingleOrDefault
                            // throws InvalidOperationException.
                            var tresorDaten = vorlaufDaten?.EntnahmeArmaturErweiterungen?.SingleOrDefault(s =>
                                s.ArtikelNummer == datanormLink.ArtikelId);
                            // A matching entry counts only when its Installation is non-empty. An
                            // entry with an empty Installation falls through to the check below.
                            // Because this check runs first, an article listed in both extension
                            // lists gets the TresorAdapter.
                            if (!string.IsNullOrEmpty(tresorDaten?.Installation))
                                return new TresorAdapter(entnahmeArmaturAdapter, tresorDaten, datanormLink, bauteilDaten,
                                    vorlaufDaten);
                            // Uses the same article-number match as above, but any matching entry
                            // is enough, with no field checked.
                            var sicherheitsTrennstationErweiterung =
                                vorlaufDaten?.SicherheitsTrennstationErweiterungen?.SingleOrDefault(
                                    s => s.ArtikelNummer == datanormLink.ArtikelId);
                            if (sicherheitsTrennstationErweiterung != null)
                                return new SicherheitsTrennstationAdapter(datanormLink, bauteilDaten,
                                    vorlaufDaten, sicherheitsTrennstationErweiterung);
                            // Reached when neither extension list holds a usable entry for the
                            // article.
                            return entnahmeArmaturAdapter;
                        }
                    },
                    {
                        5, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new EntnahmeArmaturAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        6, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new RückflussVerhindererAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        7, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new RückflussVerhindererAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        8, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new DruckmindererAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        9, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new ZähleinrichtungAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        10, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new MesseinrichtungAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    // Index 11 nicht belegt
                    {
                        12, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new SicherheitsVentilAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        13, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new RingleitungsArmaturAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    },
                    {
                        14, (datanormLink, bauteilDaten, vorlaufDaten) =>
                            new DrosselArmaturMitAntriebAdapter(datanormLink, bauteilDaten, vorlaufDaten)
                    }
                };

        public override ProduktAdapter<VentilGrunddaten> CreateAdapter(DatanormLink datanormLink,
            VentilGrunddaten bauteilGrunddaten, Blatt17ErweiterungsDaten erweiterungsDaten)
        {
            // The field of use is the index of the grandparent record of the component data, as
            // ArmaturAdapterBase reads it. This assumes both parent links and the index value are present.
            var einsatzBereich = (EinsatzBereich)((Vdi3805RecordIndexed)bauteilGrunddaten.ParentRecord.ParentRecord)
                .Index.Value;

            switch (einsatzBereich)
            {
                // Shut-off valves always get a shut-off adapter, whatever their valve type.
                case EinsatzBereich.Absperrarmatur:
                    return new AbsperrArmaturAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);

                default:
                    // A type number with no key, such as 11 or anything above 14, makes the
                    // dictionary indexer throw KeyNotFoundException.
                    var factory = ArmaturenConstructors[(int)bauteilGrunddaten.Armaturentyp.Value];
                    return factory.Invoke(datanormLink, bauteilGrunddaten, erweiterungsDaten);
            }
        }
    }
}

/*
 * Turns the non-internal sections of the last flushing result of one simulation object into table
 * records, one per section, each with id, medium, ring-type image, volume, nominal width, length
 * and exchange values. A record built from a null section, holding null values and zero exchange,
 * is always passed alongside them. With no result given, it is the table's only record.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using System.Windows.Media;
using Talrovel.Lorrivan.Simulation.Reporting.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Extensions;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Common.Domaintypes.Geometrie;


namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
    internal class AllSectionsPerSimulationObjectTableGenerator
    {
        public Table GetAllSectionsPerSimulationObjectTable(Map map, ExtendedSimulationResult extendedSimulationResult = null)
        {
            // When extendedSimulationResult is null the whole chain yields null and map is never
            // touched; otherwise SimulationResult and FlushingResults must be non-null and
            // FlushingResults non-empty, since Last throws on an empty sequence.
            var uiSections = extendedSimulationResult?.SimulationResult.FlushingResults.Last().GetNonInternalSections(
                extendedSimulationResult.NetworkSectionDictionary, map.Flowpaths, map.RingSections);

            var naRow = GetAllSectionsPerSimulationObjectRecord();

            if (uiSections != null)
            {
                var allSectionsPerSimulationObjectRecords = GetAllSectionsPerSimulationObjectRecords(uiSections);

                return new Table("AllSectionsPerSimulationObjectTable", naRow, allSectionsPerSimulationObjectRecords);
            }

            return new Table("AllSectionsPerSimulationObjectTable", naRow);
        }

        /// <summary>
        /// Builds the records eagerly, in the order the sections are enumerated.
        /// </summary>
        private IEnumerable<Record> GetAllSectionsPerSimulationObjectRecords(IEnumerable<UiSection> uiSections)
        {
            var records = new List<Record>();
            foreach (var uiSection in uiSections)
            {
                var record = GetAllSectionsPerSimulationObjectRecord(uiSection);
                records.Add(record);
            }

            return records;
        }

        /// <summary>
        /// With a null section every field keeps its declared type but holds null, except
        /// Wasseraustausch, which falls back to 0, so the record keeps the same shape as a real
        /// row.
        /// </summary>
        private Record GetAllSectionsPerSimulationObjectRecord(UiSection uiSection = null)
        {
            var imageSource = uiSection?.GetRingTypeImage();
            // The ring-type image source is converted to a System.Drawing bitmap, the type that
            // the RingTypeImage field declares.
            var pdfImage = imageSource?.BitmapFromImageSource();

            var teilstreckenNummer = new Field("TeilstreckenNummer", typeof(string), uiSection?.Id);
            var teilstreckenMedium = new Field("Medium", typeof(string), uiSection?.Medium.GetDescription());
            var ringTypeField = new Field("RingTypeImage", typeof(System.Drawing.Bitmap), pdfImage);
            var volumenField = new Field("TeilstreckenVolumen", typeof(Volumen), uiSection?.SectionVolume);
            var dimensionField = new Field("Dimension", typeof(int), uiSection?.PipeNominalWidth);
            var lengthField = new Field("Länge", typeof(Länge), uiSection?.Length);
            var wasseraustauschField = new Field("Wasseraustausch", typeof(double), uiSection?.Wasseraustausch ?? 0);
            var wasserwechselrateField = new Field("Wasserwechselrate", typeof(double), uiSection?.Wasserwechselrate);

            var record = new Record(volumenField, dimensionField, lengthField, wasseraustauschField, wasserwechselrateField, teilstreckenNummer, 
                teilstreckenMedium, ringTypeField);

            return record;
        }
    }
}

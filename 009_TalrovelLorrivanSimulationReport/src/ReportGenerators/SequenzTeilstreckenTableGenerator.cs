/*
 * Turns the sections flushed in one step into a report table with one row of hydraulic and
 * geometric values per section. A null section list yields a single row whose fields are all null,
 * the same shape used for the table's layout record. An empty list yields no rows.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Reporting.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;

internal class SequenzTeilstreckenTableGenerator
{
    /// <summary>
    /// uiSections can arrive as null despite the non-nullable type, because the details generator
    /// passes it with the null-forgiving operator. The records method below handles that case.
    /// </summary>
    public static Table GetSequenzTeilstreckenTable(IEnumerable<UiSection> uiSections)
    {
        var sequenzTeilstreckenRecords = GetSequenzTeilstreckenRecords(uiSections);
        var sequenzTeilstreckenRecord = GetSequenzTeilstreckenRecord();

        return new Table("SequenzTeilstrecken", sequenzTeilstreckenRecord, sequenzTeilstreckenRecords);
    }

    private static IEnumerable<Record> GetSequenzTeilstreckenRecords(IEnumerable<UiSection>? uiSections = null)
    {
        var records = new List<Record>();

        if (uiSections is not null)
        {
            foreach (var uiSection in uiSections)
            {
                var record = GetSequenzTeilstreckenRecord(uiSection);
                records.Add(record);
            }
        }
        else
        {
            records.Add(GetSequenzTeilstreckenRecord());
        }

        return records;
    }

    private static Record GetSequenzTeilstreckenRecord(UiSection? uiSection = null)
    {
        // When a section has a ring type image, it is converted to a Bitmap so it fits the field's
        // declared type.
        var ringtypeImage = uiSection?.GetRingTypeImage();
        var image = ringtypeImage?.BitmapFromImageSource();

        // Mean velocity is derived from the flush volume flow and the cross-section of the pipe's
        // inner diameter, then reduced to a double by GetGlobalValueInMs. The leading
        // null-conditional skips the whole chain, including the inner uiSection access, when there
        // is no section.
        var durchflussgeschwindigkeit = uiSection?.FlushVolumeFlow.GetStrömungsGeschwindigkeit(uiSection.PipeInnerDiameter.Querschnitt).GetGlobalValueInMs();

        var sectionNumberField = new Field("TeilstreckenNummer", typeof(int), uiSection?.Id);
        var ringTypeImageField = new Field("RingTypeImage", typeof(Bitmap), image);

        var inhaltField = new Field("Inhalt", typeof(Domaintypes.Geometrie.Volumen), uiSection?.SectionVolume);
        var durchflussField = new Field("SpülVolumenstrom", typeof(Domaintypes.Hydraulik.Volumenstrom), uiSection?.FlushVolumeFlow);
        var wasserwechselrateField = new Field("WasserWechselRate", typeof(double), uiSection?.Wasserwechselrate);
        var turbulentField = new Field("Turbulent", typeof(bool), uiSection?.IsTurbulent);
        var gesamtdruckverlustField = new Field("DruckverlustGesamt", typeof(Domaintypes.Thermodynamik.DruckVerlust), uiSection?.DruckverlustGesamt);
        var nennweiteField = new Field("Nennweite", typeof(int), uiSection?.PipeNominalWidth);
        var reynoldszahlField = new Field("Reynoldszahl", typeof(double), uiSection?.ReynoldsNumber);
        var längeField = new Field("Länge", typeof(Domaintypes.Geometrie.Länge), uiSection?.Length);
        var geschwindigkeitField = new Field("MittlereFließgeschwindigkeit", typeof(double), durchflussgeschwindigkeit);

        // Nennweite is placed before Turbulent in the record, unlike the declaration order above.
        return new Record([sectionNumberField,
            ringTypeImageField,
            inhaltField,
            durchflussField,
            wasserwechselrateField,
            nennweiteField,
            turbulentField,
            gesamtdruckverlustField,
            reynoldszahlField,
            geschwindigkeitField,
            längeField]);
    }
}

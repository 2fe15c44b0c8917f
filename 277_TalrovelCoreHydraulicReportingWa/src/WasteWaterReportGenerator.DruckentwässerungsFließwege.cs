/*
 * Builds the report tables for pressure-drainage flow paths of one medium, and the section tables
 * used inside flow-path records. Each pressure-drainage flow path becomes one record holding its
 * drainage object's short texts and area, computed flow, pressure and height values, a lazily
 * drawn image, and a nested table of its sections. Section tables list the sections in reverse of
 * the order they are given, and take their flow figures from the design-case results. Progress is
 * published once per flow path through _progressManager, and a cancel request aborts the build
 * with an exception. Empty input gives a single record with null fields so the report still
 * receives the layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater;

internal partial class WasteWaterReportGenerator
    : IReportGenerator
{
    #region DruckentwässerungsFließwege

    /// <summary>
    /// The progress total is the count of all flow paths in the result, while the value advances
    /// once per matching pressure-drainage path. The value can therefore end below the total.
    /// </summary>
    private Table GetDruckentwässerungsFließwegTableForMedium(Medium druckentwässerungsMedium)
    {
        var progressEvent = new ProgressEvent("Erstelle Bericht...", _abwasserAuslegungsErgebnis.Fließwege.Count());
        _progressManager.PublishProgress(progressEvent);

        var records = new List<Record>();

        var druckentwässerungsFļießwege = _abwasserAuslegungsErgebnis.Fließwege.OfType<IDruckentwässerungsFließweg>()
                                                               .Where(d => d.Medium == druckentwässerungsMedium)
                                                               .ToArray();

        // With no matching path, one placeholder record is added and the loop below does not run.
        if (!druckentwässerungsFļießwege.Any())
        {
            records.Add(GetDruckentwässerungsFließwegRecord());
        }

        foreach (var df in druckentwässerungsFļießwege)
        {
            // If no drainage object is found, or it has no designed article, the short texts stay
            // null but the record is still written.
            var entwässerungsObjekt = df.TryGetEntwässerungsObjekt();
            var einbauteil = entwässerungsObjekt?.AusgelegterArtikel;
            IArticle einbauteilArticle = null;

            if (einbauteil != null)
            {
                einbauteilArticle = _materialRepository.TryGetArticle(einbauteil.ToArticleLink());
            }
            
            var einbauteilKurztext1 = einbauteilArticle?.ShortText1;
            
            var einbauteilKurztext2 = einbauteilArticle?.ShortText2;

            // The area label and the area to drain are read only when the drainage object is a
            // DachEntwässerungsObjekt. Any other kind leaves both null.
            var dachflächenbezeichung = (entwässerungsObjekt as DachEntwässerungsObjekt)?.DachablaufMerkmale
                ?.Entwässerungsflächenbezeichnung;
            Fläche? zuEntwässerndeFläche = (entwässerungsObjekt as DachEntwässerungsObjekt)?.ZuEntwässerndeFläche;
            records.Add(GetDruckentwässerungsFließwegRecord(df,
                dachflächenbezeichung,
                einbauteilKurztext1,
                einbauteilKurztext2,
                zuEntwässerndeFläche));

            // Cancellation is checked after each path's progress is published. The exception
            // abandons the whole report, not just this table.
            progressEvent.ProgressValue += 1;
            _progressManager.PublishProgress(progressEvent);
            if (progressEvent.IsCanceled)
            {
                throw new OperationCanceledByUserException();
            }
        }

        // The table name is the medium's string form followed by "DruckentwässerungsFließwege", so
        // each medium gets its own table.
        var tableName = $"{druckentwässerungsMedium}DruckentwässerungsFließwege";

        // RecordFilter is attached only when real flow-path records exist. The placeholder table
        // is returned without it.
        if (!druckentwässerungsFļießwege.Any())
        {
            return new Table(tableName, records);
        }

        return new Table(tableName, records) { RecordFilter = RecordFilter };
    }

    /// <summary>
    /// Every parameter is optional. Called with none, it yields the placeholder record: null values
    /// everywhere and a one-row empty section subtable.
    /// </summary>
    private Record GetDruckentwässerungsFließwegRecord(IDruckentwässerungsFließweg? druckentwässerungsFließweg = null,
        string? dachflächenbezeichnung = null, string? kurztext1 = null, string? kurztext2 = null,
        Fläche? zuEntwässerndeFläche = null)
    {
        // A null flow path passes null sections, which makes the section table hold one empty row.
        var druckentwässerungsTeilstreckenTabelle = GetDruckentwässerungsTeilstreckenTabelle(druckentwässerungsFließweg?.Teilstrecken);
        var subTables = new[] { druckentwässerungsTeilstreckenTabelle };

        // The Image field stores a LazyFließwegImage built with the CAD highlight service, not a
        // finished bitmap, and is null for the placeholder. The volume-flow helpers receive the
        // flow path as is, including null.
        var fields = new[]
        {
            new Field("Dachflächenbezeichnung", typeof(string), dachflächenbezeichnung),
            new Field("Kurztext1", typeof(string), kurztext1),
            new Field("Kurztext2", typeof(string), kurztext2),
            new Field("Image", typeof(Bitmap),
                druckentwässerungsFließweg == null
                    ? null
                    : new LazyFließwegImage(druckentwässerungsFließweg,this, _cadImageHighlightService)),
            new Field("Nummer", typeof(int), druckentwässerungsFließweg?.LaufendeNummer),
            new Field("Id", typeof(int), druckentwässerungsFließweg?.FließwegId),
            new Field("SollVolumenstrom", typeof(Volumenstrom), GetSollVolumenstrom(druckentwässerungsFließweg)),
            new Field("AnlaufVolumenstrom", typeof(Volumenstrom), GetAnlaufVolumenstrom(druckentwässerungsFließweg)),
            new Field("IstVolumenstrom", typeof(Volumenstrom), GetIstVolumenstrom(druckentwässerungsFließweg)),
            new Field("VolumenstromAbweichung", typeof(Volumenstrom), GetVolumenstromAbweichung(druckentwässerungsFließweg)),
            new Field("AnteilIstZuSollVolumenstrom", typeof(Verhältnis), GetAnteilIstZuSollVolumenstrom(druckentwässerungsFließweg)),
            new Field("GeodätischeHöhe", typeof(Länge), druckentwässerungsFließweg?.GetGeodätischeHöhendifferenz()),
            new Field(nameof(IDruckentwässerungsFließweg.VerfügbarerDruck), typeof(Druck), druckentwässerungsFließweg?.VerfügbarerDruck),
            new Field("DruckVerlustAusRohrreibung", typeof(DruckVerlust), druckentwässerungsFließweg?.GetRohrreibungsDruckverlust()),
            new Field("DruckVerlustAusEinzelwiderstand", typeof(DruckVerlust), druckentwässerungsFließweg?.GetZDruckverlust()),
            new Field("ZuEntwässerndeFläche", typeof(Fläche?), zuEntwässerndeFläche)
        };
        return new Record(subTables, fields);
    }

    /// <summary>
    /// Sections are listed in reverse of the given order. A null sequence gives one row with null
    /// fields.
    /// </summary>
    private Table GetTeilstreckenTabelle(IEnumerable<AbwasserTeilstrecke>? teilstrecken)
    {
        var records = new List<Record>();

        if (teilstrecken is null)
        {
            records.Add(GetTeilstreckeRecord());
        }
        else
        {
            foreach (var t in teilstrecken.Reverse())
            {
                AbwasserTeilstreckenErgebnis ergebnis = null;

                // Sections of medium Druckentwaesserung get no result data, so their flow and
                // filling fields stay null while their geometry is still shown.
                if (t.Medium != Medium.Druckentwaesserung)
                {
                    ergebnis = t.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Auslegung).GetAbwasserDaten();
                }

                records.Add(GetTeilstreckeRecord(ergebnis, t));
            }
        }

        return new Table("Teilstrecken", records);
    }

    /// <summary>
    /// Same reversal as GetTeilstreckenTabelle, but every section here gets its design-case
    /// results.
    /// </summary>
    private Table GetDruckentwässerungsTeilstreckenTabelle(
        IEnumerable<DruckentwässerungsTeilstrecke>? druckentwässerungsTeilstrecken)
    {
        var records = new List<Record>();

        if (druckentwässerungsTeilstrecken is null)
        {
            records.Add(GetDruckentwässerungsTeilstreckeRecord());
        }
        else
        {
            foreach (var t in druckentwässerungsTeilstrecken.Reverse())
            {
                var ergebnis = t.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Auslegung).GetAbwasserDaten();

                records.Add(GetDruckentwässerungsTeilstreckeRecord(ergebnis, t));
            }
        }

        return new Table("DruckentwässerungsTeilstrecken", records);
    }

    /// <summary>
    /// With both arguments null, the row's fields are all null. When only the result is null, the
    /// geometry, pipe and insulation fields are still filled from the section.
    /// </summary>
    private Record GetTeilstreckeRecord(AbwasserTeilstreckenErgebnis? ergebnis = null, AbwasserTeilstrecke? teilstrecke = null)
    {
        // AnzahlBögen90 uses the fixed 90-degree angle count when set and otherwise the drawn
        // count. Volumen is null when the section has no pipe. Slope, target filling degree,
        // target velocity and height difference are derived with _abwasserTeilstreckenOptions, and
        // the effective filling degree is computed from the section's pipe.
        var fields = new[]
        {
            new Field("LaufendeNummer", typeof(int), teilstrecke?.Merkmale.TeilstreckenNummer),
            new Field("TeilstreckenId", typeof(string), teilstrecke?.Merkmale.TeilstreckenId),
            new Field("LängeDerTeilstrecke", typeof(Länge), teilstrecke?.Länge),
            new Field("LeitungsartImage", typeof(Bitmap), teilstrecke?.GetLeitungsartBitmap()),
            new Field("LeitungtypDisplayName", typeof(string), teilstrecke?.Merkmale.TeilstreckenTyp?.GetDescription()),
            new Field("Werkstoff", typeof(string), teilstrecke?.Rohr?.Produktname),
            new Field(nameof(Rohr.Nennweite), typeof(int), teilstrecke?.Rohr?.Nennweite),
            new Field(nameof(Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke.AuslegungsGründe), typeof(string), teilstrecke?.AuslegungsGründe.ToString()),
            new Field("Außendurchmesser", typeof(Durchmesser), teilstrecke?.Rohr?.Aussendurchmesser),
            new Field(nameof(Rohr.Wandstärke), typeof(Länge), teilstrecke?.Rohr?.Wandstärke),
            new Field(nameof(Rohr.Innendurchmesser), typeof(Durchmesser), teilstrecke?.Rohr?.Innendurchmesser),
            new Field(nameof(Dämmung.DämmschichtDicke), typeof(Länge), teilstrecke?.Dämmung?.DämmschichtDicke),
            new Field(nameof(Abwasser.Bauteile.Teilstrecken.AbwasserTeilstrecke.AußenStärkeDämmung), typeof(Länge), teilstrecke?.AußenStärkeDämmung),
            new Field("Volumen", typeof(Volumen), teilstrecke?.Rohr == null ? null : teilstrecke.Inhalt),
            new Field(nameof(AbwasserTeilstreckenErgebnis.SummeAnschlusswerte), typeof(Volumenstrom), ergebnis?.SummeAnschlusswerte),
            new Field("SchmutzwasserAbfluss", typeof(Volumenstrom), ergebnis?.SchmutzwasserAbflussQww),
            new Field("Dauerabfluss", typeof(Volumenstrom), ergebnis?.DauerAbflussQc),
            new Field("Regenwasserabfluss", typeof(Volumenstrom), ergebnis?.RegenwasserabflussQr),
            new Field("Pumpenförderstrom", typeof(Volumenstrom), ergebnis?.PumpenFörderstromQp),
            new Field(nameof(AbwasserTeilstreckenErgebnis.GesamtAbwasserAbflussQtot), typeof(Volumenstrom), ergebnis?.GesamtAbwasserAbflussQtot),
            new Field("ZulässigerAbwasserabfluss", typeof(Volumenstrom), ergebnis?.ZulässigerAbwasserabflussQmax),
            new Field(nameof(AbwasserTeilstreckenErgebnis.AnzahlKüchenspülen), typeof(int), ergebnis?.AnzahlKüchenspülen),
            new Field(nameof(AbwasserTeilstreckenErgebnis.AnzahlWCs), typeof(int), ergebnis?.AnzahlWCs),
            new Field("AnzahlBögen90", typeof(int), teilstrecke?.Merkmale.FestgelegteAnzahlWinkel90Grad ?? teilstrecke?.Merkmale.GezeichneteAnzahlWinkel90Grad),
            new Field("Gefälle", typeof(Verhältnis), teilstrecke?.Gefälle(_abwasserTeilstreckenOptions)),
            new Field("SollFüllungsgrad", typeof(int),
                teilstrecke?.SollFüllungsGrad(ergebnis?.TryGetEffektiverFüllungsGrad(teilstrecke.Rohr),
                    _abwasserTeilstreckenOptions)),
            new Field("Füllungsgrad", typeof(Verhältnis), ergebnis?.TryGetEffektiverFüllungsGrad(teilstrecke?.Rohr)),
            new Field("SollStrömungsGeschwindigkeit", typeof(StrömungsGeschwindigkeit), teilstrecke?.SollStrömungsGeschwindigkeit(ergebnis?.EffektiveStrömungsGeschwindigkeit,
                _abwasserTeilstreckenOptions)),
            new Field("StrömungsGeschwindigkeit", typeof(StrömungsGeschwindigkeit), ergebnis?.EffektiveStrömungsGeschwindigkeit),
            new Field("Höhenunterschied", typeof(Länge), ergebnis?.GetHöhenunterschied(_abwasserTeilstreckenOptions))
        };
        return new Record(fields);
    }
    #endregion
}

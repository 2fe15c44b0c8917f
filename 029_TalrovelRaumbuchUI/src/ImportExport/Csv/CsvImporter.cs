/*
 * Reads a CSV file chosen by the user into an existing room book, creating buildings, floors and
 * rooms by their ids and filling room data from each row. Parsing finishes before anything is
 * changed: every row becomes a CvsLine, and the rows are then matched against the book to list the
 * rooms that already exist. The user decides whether those rooms are overwritten or kept, or
 * cancels the import. Only after that choice are the rows applied, in file order. The same book
 * object is returned on success; null means the dialog or the import was cancelled, or an error
 * was shown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Microsoft.Win32;

namespace Talrovel.Raumbuch.UI.ImportExport.Csv;

public static class CsvImporter
{
    public static Modell.GebäudeStruktur.Raumbuch? TryImportRaumbuch(Modell.GebäudeStruktur.Raumbuch raumbuch)
    {
        // The file is chosen before any parsing, so cancelling returns null and leaves the book
        // untouched.
        var csvFileName = TryGetFullFileName();

        if (csvFileName == null)
        {
            return null;
        }

        try
        {
            // Importieren für die Spezielle Culture (z.B. DE)
            // Unsere Anwender kommunizieren, dass die CSV-Datei exakt das gleiche Format aufweist,
            // wie in den Einstellungen unter Windows für die spezifische Kultur eingestellt ist.
            // Wurde die CSV-Datei mit einer anderen Applikation erzeugt, oder wurde extern von Hand bearbeitet und
            // ist sein von diesem Format abweichendes Format entstanden, kann der Import natürlich auch nur zum
            // Teil oder gar nicht klappen.
            var listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            var cvsLines = new List<CvsLine>();

            using (var streamReader = new StreamReader(csvFileName))
            {
                // Header Line überspringen
                streamReader.ReadLine();

                while (!streamReader.EndOfStream)
                {
                    var line = streamReader.ReadLine();
                    // An empty line ends reading, so rows after it are not imported.
                    if (string.IsNullOrEmpty(line)) break;
                    // A quoted field with a line break goes on in the next line.
                    while (line.Count(c => c == '"') % 2 == 1 && !streamReader.EndOfStream)
                        line += Environment.NewLine + streamReader.ReadLine();
                    
                    // trenne den Listeneintrag nur aufgrund von Komma, die außerhalb von "" gesetzt wurden
                    var values = Regex.Split(line, $"{listSeparator}(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)")
                        .Select(v => v.Length >= 2 && v.StartsWith("\"") && v.EndsWith("\"") ? v.Substring(1, v.Length - 2) : v)
                        .ToArray();
                    // Quotes around a field are removed from the value.
                    var cvsLine = new CvsLine(values);

                    cvsLines.Add(cvsLine);
                }
            }

            var overwriteRooms = false;
            // Existing rooms are listed before any row is applied, so the question covers only
            // rooms already in the book and not rooms created earlier in this import.
            var vorhandeneRäume = GetVorhandeneRäume(raumbuch, cvsLines).ToArray();
            if (vorhandeneRäume.Any())
            {
                // At most eight entries are shown, followed by a line with ... when there are
                // more; for example, twelve matches show eight names and the ellipsis.
                var maxPreviewRooms = 8;
                switch (MessageBox.Show(
                            "Das vorhandene Raumbuch enthält bereits folgende Räume:" + Environment.NewLine +
                            Environment.NewLine +
                            string.Join(Environment.NewLine, vorhandeneRäume.Take(maxPreviewRooms).Select(s => $"'{s}'")) +
                            Environment.NewLine +
                            (vorhandeneRäume.Length > maxPreviewRooms ? "..." + Environment.NewLine : "") +
                            Environment.NewLine + "Möchten Sie vorhandene Räume überschreiben?",
                            "Frage zum Import",
                            MessageBoxButton.YesNoCancel,
                            MessageBoxImage.Question))
                {
                    // No keeps existing rooms as they are but still adds the new ones; floor names
                    // are updated in either case.
                    case MessageBoxResult.No:
                        break;
                    case MessageBoxResult.Yes:
                        overwriteRooms = true;
                        break;
                    // Cancel, or closing the box, returns null before any row has changed the
                    // book.
                    default:
                        return null;
                }
            }

            // Rows are applied one at a time, so if a later row throws, the changes from earlier
            // rows remain in the book while null is returned.
            foreach (var cvsLine in cvsLines)
            {
                var gebäude = ImportGebäude(raumbuch, cvsLine.GebäudeId);
                var geschoss = ImportGeschoss(gebäude, cvsLine.GeschossId, cvsLine.GeschossName);
                ImportRaum(geschoss, cvsLine, overwriteRooms);
            }
        }
        catch (Exception e)
        {
            MessageBox.Show(
                "Das Raumbuch konnte nicht importiert werden." + Environment.NewLine +
                "Ursache: " + e.Message,
                "Fehler beim Importieren",
                MessageBoxButton.OK,
                MessageBoxImage.Stop);
            return null;
        }

        return raumbuch;
    }

    /// <summary>
    /// Finds rows whose building, floor and room number all exist already and describes each one as
    /// building.floor.room followed by the room name in parentheses; a row that appears twice in
    /// the file is listed twice.
    /// </summary>
    private static IEnumerable<string> GetVorhandeneRäume(Modell.GebäudeStruktur.Raumbuch raumbuch,
        List<CvsLine> cvsLines)
    {
        var result = new List<string>();

        foreach (var cvsLine in cvsLines)
        {
            var gebäude = raumbuch.SucheGebäude(cvsLine.GebäudeId);
            var geschoss = gebäude?.SucheGeschoss(cvsLine.GeschossId);
            if (geschoss != null)
            {
                var raumNummer = RaumNummer.TryCreateFromString(cvsLine.RaumId)!;
                var raum = geschoss.SucheRaum(raumNummer);
                if (raum != null)
                {
                    // The format 00;-0;00 pads positive ids to two digits, writes negative ids
                    // with a minus and no padding, and writes zero as 00: 3 gives 03, -1 gives -1
                    // and 0 gives 00.
                    var raumText = $"{gebäude!.Id:00;-0;00}.{geschoss.Id:00;-0;00}.{raumNummer} ({raum.Name})";
                    result.Add(raumText);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// A missing building is created with a generated name such as Gebäude 4; an existing building
    /// keeps its name.
    /// </summary>
    private static Gebäude ImportGebäude(Modell.GebäudeStruktur.Raumbuch raumbuch, int gebäudeId)
    {
        var gebäude = raumbuch.SucheGebäude(gebäudeId);
        if (gebäude == null)
        {
            var gebäudeName = $"Gebäude {gebäudeId}";
            gebäude = raumbuch.ErstelleGebäude(gebäudeId, gebäudeName);
        }

        return gebäude;
    }

    /// <summary>
    /// An existing floor always takes the name from the row, even when rooms are not overwritten;
    /// if several rows of the same floor carry different names, the last one wins.
    /// </summary>
    private static Geschoss ImportGeschoss(Gebäude gebäude, int geschossId, string geschossName)
    {
        var geschoss = gebäude.SucheGeschoss(geschossId);
        if (geschoss == null)
        {
            geschoss = gebäude.ErstelleGeschoss(geschossId, geschossName);
        }
        else
        {
            geschoss.Name = geschossName;
        }

        return geschoss;
    }

    /// <summary>
    /// A new room gets every field from the row, while an existing room is changed only when
    /// overwriting was chosen. A room id that RaumNummer cannot parse throws, which
    /// TryImportRaumbuch reports to the user before returning null.
    /// </summary>
    private static void ImportRaum(Geschoss geschoss, CvsLine cvsLine, bool overwriteRooms)
    {
        var raumNummer = RaumNummer.TryCreateFromString(cvsLine.RaumId);

        if (raumNummer is null || geschoss is null)
        {
            throw new InvalidOperationException($"Die Raumnummer zur RaumId '{cvsLine.RaumId}' konnte nicht erzeugt werden");
        }

        var alreadyExists = false;
        var raum = geschoss.SucheRaum(raumNummer);
        if (raum == null)
        {
            raum = geschoss.ErstelleRaum(raumNummer, cvsLine.RaumName);
        }
        else
        {
            alreadyExists = true;
        }

        if (alreadyExists == false || overwriteRooms)
        {
            raum.Name = cvsLine.RaumName;
            raum.FlächeInQuadratMeter = cvsLine.RaumFläche;
            raum.PersonenAnzahl = cvsLine.RaumPersonenAnzahl;
            raum.RaumNummerArchitekt = cvsLine.RaumNummerArchitekt;
            raum.Notizen = cvsLine.Notizen;
        }
    }

    /// <summary>
    /// Returns null unless the user confirms the open dialog.
    /// </summary>
    private static string? TryGetFullFileName()
    {
        var openFileDialog = new OpenFileDialog();
        var filter = "csv files (*.csv)|*.csv";
        openFileDialog.Filter = filter;

        var dialogResult = openFileDialog.ShowDialog();

        if (dialogResult.GetValueOrDefault())
        {
            return openFileDialog.FileName;
        }

        return null;
    }
}

/// <summary>
/// Holds the nine fields of one row by position, in the column order the exporter writes. A row
/// with fewer than nine fields throws an index error and unparsable numbers throw a format error;
/// TryImportRaumbuch catches both.
/// </summary>
internal class CvsLine
{
    public CvsLine(string[] values)
    {
        // Numbers are read with the UI culture, matching the exporter, so 12,5 is read as 12.5
        // under a German UI culture.
        var currentCultureInfo = CultureInfo.CurrentUICulture;

        GebäudeId = int.Parse(values[0], currentCultureInfo);
        GeschossId = int.Parse(values[1], currentCultureInfo);
        GeschossName = values[2];
        RaumId = values[3];
        RaumName = values[4];
        // An empty area or person count becomes 0 instead of failing.
        RaumFläche = string.IsNullOrEmpty(values[5]) ? 0 : double.Parse(values[5], currentCultureInfo);
        RaumPersonenAnzahl = string.IsNullOrEmpty(values[6]) ? 0 : int.Parse(values[6], currentCultureInfo);
        RaumNummerArchitekt = values[7];
        Notizen = values[8];
    }

    public int GebäudeId { get; }
    public int GeschossId { get; }
    public string GeschossName { get; }
    public string RaumId { get; }
    public string RaumName { get; }
    public double RaumFläche { get; }
    public int RaumPersonenAnzahl { get; }
    public string RaumNummerArchitekt { get; }
    public string Notizen { get; set; }

    /// <summary>
    /// Builds a key such as 03.-1.A12 from building id 3, floor id -1 and room id A12, using the
    /// same padding as the list of existing rooms.
    /// </summary>
    public string Oks => $"{GebäudeId:00;-0;00}.{GeschossId:00;-0;00}.{RaumId}";
}

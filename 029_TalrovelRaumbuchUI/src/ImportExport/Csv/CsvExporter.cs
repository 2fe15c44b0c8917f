/*
 * Writes the room book as CSV text with one header row and one row per room, in the column order
 * that CsvImporter reads back. Fields are joined with the list separator of the current Windows
 * culture. Text fields holding that separator are wrapped in double quotes, and the area and the
 * last two columns are also quoted when they hold a line break. The whole text is built in memory
 * first; only then is a save dialog shown and the file written.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Microsoft.Win32;

namespace Talrovel.Raumbuch.UI.ImportExport.Csv;

public static class CsvExporter
{
    public static bool ExportRaumbuch(Modell.GebäudeStruktur.Raumbuch raumbuch)
    {
        try
        {
            // Exportieren für die Spezielle Culture (z.B. DE)
            // Unsere Anwender erwarten, dass die CSV-Datei exakt das gleiche Format aufweist,
            // wie in den Einstellungen unter Windows für die spezifische Kultur eingestellt ist.
            var listSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;

            var stringBuilder = new StringBuilder();

            // Numbers are formatted with the UI culture, as the importer reads them; a number that
            // contains the separator is quoted like the names.
            var currentCultureInfo = CultureInfo.CurrentUICulture;
            stringBuilder.AppendLine(
                $"GebäudeNummer{listSeparator}GeschossNummer{listSeparator}GeschossName{listSeparator}RaumNummer{listSeparator}" +
                $"RaumName{listSeparator}RaumFläche{listSeparator}Belegung" +
                $"{listSeparator}RaumNummerArchitekt{listSeparator}Notizen");

            foreach (var gebäude in raumbuch.Gebäude)
            {
                // Floors are written sorted by their Id, while buildings and rooms keep the order
                // of their collections.
                foreach (var geschoss in gebäude.Geschosse.OrderBy(ge => ge.Id))
                {
                    foreach (var raum in geschoss.Räume)
                    {
                        // Example: with a German UI culture an area of 12.5 becomes 12,5; under a
                        // culture whose list separator is a comma, that text would be quoted so
                        // the decimal comma does not split the field.
                        var flächeMitPunkt = EncodeFeld(raum.FlächeInQuadratMeter.ToString(currentCultureInfo), listSeparator);
                        var raumNameMitListSeparatorEncoded = raum.Name.Contains(listSeparator) ? "\"" + raum.Name + "\""  : raum.Name;
                        var geschossNameMitListSeparatorEncoded = geschoss.Name.Contains(listSeparator) ? "\"" + geschoss.Name + "\""  : geschoss.Name;
                        // EncodeFeld returns null for a null value, which the concatenation below
                        // turns into an empty field.
                        var raumNummerArchitektEncoded = EncodeFeld(raum.RaumNummerArchitekt, listSeparator);
                        var notizenEncoded = EncodeFeld(raum.Notizen, listSeparator);

                        stringBuilder.AppendLine(
                            $"{gebäude.Id}{listSeparator}" +
                            $"{geschoss.Id}{listSeparator}" +
                            geschossNameMitListSeparatorEncoded + listSeparator +
                            $"{raum.Id}{listSeparator}" +
                            raumNameMitListSeparatorEncoded + listSeparator +
                            flächeMitPunkt + listSeparator +
                            $"{raum.PersonenAnzahl}{listSeparator}" +
                            raumNummerArchitektEncoded + listSeparator +
                            notizenEncoded
                        );
                    }
                }
            }

            // Cancelling the dialog returns false without writing anything, and the built text is
            // discarded.
            var fileName = TryGetFullFileName();

            if (fileName == null)
            {
                return false;
            }

            File.WriteAllText(fileName, stringBuilder.ToString(), Encoding.UTF8);
        }
        catch (Exception e)
        {
            // Any exception, whether from building the text or from writing the file, is shown to
            // the user and reported as false rather than rethrown.
            MessageBox.Show(
                "Das Raumbuch konnte nicht exportiert werden." + Environment.NewLine +
                "Ursache: " + e.Message,
                "Fehler beim Exportieren",
                MessageBoxButton.OK,
                MessageBoxImage.Stop);

            return false;
        }

        return true;
    }

    /// <summary>
    /// Quotes a value that contains the separator, a line feed or a carriage return, so a two-line
    /// note ends up as one quoted field; all other values pass through unchanged.
    /// </summary>
    private static string? EncodeFeld(string? wert, string listSeparator)
    {
        if (wert == null)
        {
            return wert;
        }

        return wert.Contains(listSeparator) || wert.Contains('\n') || wert.Contains('\r')
            ? "\"" + wert + "\""
            : wert;
    }

    /// <summary>
    /// Returns the chosen path, or null when the dialog is closed without confirming, since
    /// ShowDialog then yields false or null.
    /// </summary>
    private static string? TryGetFullFileName()
    {
        var saveFileDialog = new SaveFileDialog();
        var filter = "csv files (*.csv)|*.csv";
        saveFileDialog.Filter = filter;

        if (saveFileDialog.ShowDialog().GetValueOrDefault())
        {
            return saveFileDialog.FileName;
        }

        return null;
    }
}

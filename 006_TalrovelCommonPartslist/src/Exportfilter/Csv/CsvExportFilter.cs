/*
 * Turns a parts list into semicolon-separated text. CreateStream builds a header row plus one row
 * per grouped item and fetches each item's short and long text through the injected handler. It
 * returns a UTF-8 stream rewound to its start, and Save copies that stream's text into a file.
 * Progress goes to an optional handler once before the loop with the item total, then once after
 * each row.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;

namespace Talrovel.Common.Partslist.Exportfilter.Csv
{
  public class CsvExportFilter : PartsExportFilter
  {
    #region constructor

    /// <summary>
    /// The CSV name and extension go to the base filter. The progress handler may be null, but the
    /// short-text handler is called for every item without a null check, so it must be supplied.
    /// </summary>
    public CsvExportFilter(
      TryGetLangTextHandler tryGetLangTextHandler,
      GaebProgressHandler gaebProgressHandler,
      TryGetKurzTexteHandler tryGetKurzTexteHandler)
      : base("CSV", ".csv", tryGetLangTextHandler)
    {
      _gaebProgressHandler = gaebProgressHandler;
      _tryGetKurzTexteHandler = tryGetKurzTexteHandler;
    }

    #endregion constructor

    #region public/protected methods

    public override void Save(GaebExportDaten exportDaten, string fileName)
    {
      using (var gaebStream = CreateStream(exportDaten))
      {
        // StreamReader detects and drops the byte order mark that CreateStream wrote, so the
        // preamble from WriteAllText is the only one in the file.
        using (var reader = new StreamReader(gaebStream))
        {
          var text = reader.ReadToEnd();
          File.WriteAllText(fileName, text, Encoding.UTF8);
        }
      }
    }


    public override MemoryStream CreateStream(GaebExportDaten exportDaten)
    {
      var exportProgressText = Resources.GaebExport_Progress_Exportiere_CSV;
      var exportProgress = 0;
      // The first call carries the item total. Later calls pass 0 as the total and only the
      // running count.
      _gaebProgressHandler?.Invoke(exportProgressText, exportProgress, exportDaten.Stücke.Count());
      var content = new List<string>
      {
        string.Join(Separator, new[] { "Hersteller", "Bezeichnung", "Artikelnummer", "Anzahl", "Einheit" })
      };
      var i = 0;
      foreach (var groupableItem in exportDaten.Stücke)
      {
        var datanormLink = groupableItem.Stück.DatanormLink;

        // The handler returns the short text and hands back the long text through the out
        // parameter. A non-blank long text is appended after one space.
        var kurztext = _tryGetKurzTexteHandler(datanormLink, out var langtext);
        if (!string.IsNullOrWhiteSpace(langtext))
        {
          kurztext += $" {langtext}";
        }

        // The quantity is not escaped and is formatted with the current culture. Because the
        // separator is a semicolon, a decimal comma stays inside its column.
        content.Add(string.Join(Separator, new object[] {
          EscapeCsvString(datanormLink.HerstellerId),
          EscapeCsvString(kurztext),
          EscapeCsvString(datanormLink.ArtikelId),
          groupableItem.AnzahlGesamt,
          EscapeCsvString(groupableItem.Stück.MengenEinheit),
        }));
        i++;
        exportProgress = i;
        _gaebProgressHandler?.Invoke(exportProgressText, exportProgress, 0);
      }

      var stream = new MemoryStream();
      var sw = new StreamWriter(stream, new UTF8Encoding(true));
      foreach (var line in content)
      {
        sw.WriteLine(line);
      }

      sw.Flush();
      // Rewinding lets the caller read from the start. The writer is left undisposed, because
      // disposing it would also close the returned stream.
      stream.Seek(0, SeekOrigin.Begin);
      return stream;
    }
    #endregion public/protected methods

    #region private methods

    /// <summary>
    /// Quotes a value only when it contains the separator, a double quote or a line break, and
    /// doubles inner quotes first: He said "hi" becomes "He said ""hi""", while plain text passes
    /// through unchanged. Null, empty or whitespace-only input becomes an empty column.
    /// </summary>
    private static string EscapeCsvString(string columnValue)
    {
      if (string.IsNullOrWhiteSpace(columnValue))
      {
        return string.Empty;
      }
      var mustEscape = columnValue.Contains(Separator);
      if (columnValue.Contains(EscapeChar))
      {
        columnValue = columnValue.Replace(EscapeChar, EscapeChar + EscapeChar);
        mustEscape = true;
      }
      if (columnValue.Contains($"\r\n") || columnValue.Contains($"\n"))
      {
        mustEscape = true;
      }
      if (mustEscape)
      {
        return $"\"{columnValue}\"";
      }
      return columnValue;
    }
    #endregion private methods

    const string Separator = ";";
    const string EscapeChar = "\"";
    private readonly GaebProgressHandler _gaebProgressHandler;
    private readonly TryGetKurzTexteHandler _tryGetKurzTexteHandler;
  }
}

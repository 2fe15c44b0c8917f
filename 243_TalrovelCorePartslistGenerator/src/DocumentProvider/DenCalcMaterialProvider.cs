/*
 * Reads part lists packed in a zip archive named after the document plus ".dencalc". The archive
 * is extracted into a fresh temporary folder, and each partsXml file found in a subfolder is
 * loaded and yielded, named after that subfolder. The folder is deleted in the finally block once
 * enumeration ends or the enumerator is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services;

namespace Talrovel.Core.Partslist.Generator.DocumentProvider
{
  public class DenCalcMaterialProvider : IMaterialProvider
  {
    public DenCalcMaterialProvider(string documentFileName)
    {
      DocumentFileName = documentFileName;
    }

    /// <summary>
    /// When the archive is absent, GetStücklisten yields nothing.
    /// </summary>
    public bool CanReadPartListFiles => File.Exists(DenCalcFileName);

    public string DenCalcFileName => DocumentFileName + ".dencalc";

    public string DocumentFileName { get; }

    public IEnumerable<DocumentStücklistenFile> GetStücklisten()
    {
      if (!CanReadPartListFiles)
        yield break;

      // A GUID folder name keeps separate extractions from sharing files.
      var tempPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      Directory.CreateDirectory(tempPath);

      try
      {
        ZipFile.ExtractToDirectory(DenCalcFileName, tempPath);
        var filenames = Directory.GetFiles(tempPath, "*.partsXml", SearchOption.AllDirectories);
        var partsListRepository = new XmlStücklistenRepository();
        foreach (var filename in filenames)
        {
          // Files at the archive root are skipped, because the subsystem name comes from the
          // containing folder.
          if (NormalizePath(Path.GetDirectoryName(filename)) == NormalizePath(tempPath))
            continue;
          // The list is loaded eagerly, since the temporary file is gone once enumeration ends;
          // the delegate just returns the loaded object.
          var stückliste = partsListRepository.Load(filename);
          yield return new DocumentStücklistenFile(DocumentFileName, Path.GetFileName(Path.GetDirectoryName(filename)), () => stückliste, File.GetLastWriteTime(filename));
        }
      }
      finally
      {
        Directory.Delete(tempPath, true);
      }
    }

    private static string NormalizePath(string path)
    {
      // Resolves the full path, trims trailing separators and uppercases it, so "C:\Temp\x\" and
      // "c:\temp\x" both become "C:\TEMP\X".
      return Path.GetFullPath(new Uri(path).LocalPath)
        .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
        .ToUpperInvariant();
    }
  }
}

/*
 * Static file helpers for copying folder trees, picking a free numbered file name, validating
 * names, probing whether a file can be read, and finding and copying companion files named after a
 * document plus a further extension. The short-name and temporary-file helpers call Windows APIs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Talrovel.Common.IO;

public static class FileIOHelper
{
  public static readonly string NotAllowedCharacters = @"\/:;?*""<>|";

  [DllImport("kernel32.dll")]
  private static extern int GetTempFileName(string lpPathName, string lpPrefixString, int uUnique, StringBuilder lpTempFileName);

  /// <summary>
  /// Returns whatever the 255-character buffer holds after Win32FileManagment.GetShortPathName has
  /// filled it.
  /// </summary>
  public static string ConvertLongToShortFileName(string fileName)
  {
    StringBuilder shortPath = new StringBuilder(255);
    Win32FileManagment.GetShortPathName(fileName, shortPath, shortPath.Capacity);
    return shortPath.ToString();
  }

  /// <summary>
  /// Subfolders are copied first when isRecursive is set, then this level's files, skipping names
  /// ending in .lock. Each copy first runs without overwriting. On any exception it is retried with
  /// overwriting when isOverWrite is set; otherwise the failure is dropped and the loop goes on.
  /// </summary>
  public static void RecursiveCopyFiles(string sourceDirectory, string destinationDirectory, bool isRecursive, bool isOverWrite)
  {
    var objSection = new DirectoryInfo(sourceDirectory);
    if (!Directory.Exists(destinationDirectory))
    {
      Directory.CreateDirectory(destinationDirectory).Attributes = objSection.Attributes;
    }

    if (!sourceDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
    {
      sourceDirectory += Path.DirectorySeparatorChar;
    }

    if (!destinationDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
    {
      destinationDirectory += Path.DirectorySeparatorChar;
    }

    if (isRecursive)
    {
      string[] directories = Directory.GetDirectories(sourceDirectory);
      for (var i = 0; i <= directories.GetUpperBound(0); i++)
      {
        var index = directories[i].LastIndexOf(Path.DirectorySeparatorChar);
        // Takes the text after the last separator, which is the child folder's own name: src\docs
        // gives docs.
        var directory = directories[i].Substring(index + 1, directories[i].Length - (index + 1));
        Directory.CreateDirectory(Path.Combine(destinationDirectory, directory)).Attributes = new DirectoryInfo(directories[i]).Attributes;
        RecursiveCopyFiles(directories[i], Path.Combine(destinationDirectory, directory), true, isOverWrite);
      }
    }

    var fileList = Directory.GetFiles(sourceDirectory);
    for (var i = 0; i <= fileList.GetUpperBound(0); i++)
    {
      var index = fileList[i].LastIndexOf(Path.DirectorySeparatorChar);
      var file = fileList[i].Substring(index + 1, fileList[i].Length - (index + 1));
      try
      {
        if (!file.EndsWith(".lock"))
        {
          File.Copy(fileList[i], Path.Combine(destinationDirectory, file), false);
        }
      }
      catch (Exception)
      {
        if (isOverWrite)
        {
          File.Copy(fileList[i], Path.Combine(destinationDirectory, file), true);
        }
      }
    }
  }

  /// <summary>
  /// Returns a name without extension that is free in destinationDirectory with
  /// destinationFileExtension, which falls back to the source's extension when empty. Returns null
  /// when no directory is given. A free plain name comes back unchanged. Otherwise a trailing
  /// number is incremented, or 1 is appended, and the check recurses on the candidate until a free
  /// name is found.
  /// </summary>
  public static string IncrementFileName(string fullFileName, string destinationDirectory, string destinationFileExtension)
  {
    if (string.IsNullOrEmpty(destinationDirectory))
    {
      return null;
    }

    var fileInfo = new FileInfo(fullFileName);
    if (string.IsNullOrEmpty(destinationFileExtension))
    {
      destinationFileExtension = fileInfo.Extension;
    }

    var fileNameWithoutExtension = string.IsNullOrEmpty(fileInfo.Extension) ? fileInfo.Name : fileInfo.Name.Replace(fileInfo.Extension, "");
    if (!File.Exists(Path.Combine(destinationDirectory, fileNameWithoutExtension + destinationFileExtension)))
    {
      return fileNameWithoutExtension;
    }

    var prospectiveFullFileName = "";
    var expression = new Regex(@"(\d+)$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
    string incrementedFileName;
    if (expression.Match(fileNameWithoutExtension).Success)
    {
      var digits = expression.Match(fileNameWithoutExtension).Value;
      // A trailing number of any length is parsed.
      var oldValue = BigInteger.Parse(digits);
      var newValue = oldValue + 1;
      // Builds the prefix, then any leading zeros beyond the number's width, then the new value:
      // report007 becomes report008, and plan9 becomes plan10.
      incrementedFileName = fileNameWithoutExtension.Substring(0, fileNameWithoutExtension.Length - digits.Length) + digits.Substring(0, digits.Length - oldValue.ToString().Length) + newValue.ToString();
      prospectiveFullFileName = Path.Combine(destinationDirectory, incrementedFileName + destinationFileExtension);
    }
    else
    {
      incrementedFileName = fileNameWithoutExtension + '1';
      prospectiveFullFileName = Path.Combine(destinationDirectory, incrementedFileName + destinationFileExtension);
    }

    if (!File.Exists(prospectiveFullFileName))
    {
      return incrementedFileName;
    }

    return IncrementFileName(prospectiveFullFileName, destinationDirectory, destinationFileExtension);
  }

  /// <summary>
  /// False for null or empty names, for any invalid file-name or path character, or for a
  /// semicolon.
  /// </summary>
  public static bool IsValidFileName(string fileName)
  {
    if (string.IsNullOrEmpty(fileName)
        || fileName.IndexOfAny(Path.GetInvalidFileNameChars()) > -1
        || fileName.IndexOfAny(Path.GetInvalidPathChars()) > -1
        || fileName.IndexOfAny(";".ToCharArray()) > -1)
    {
      return false;
    }

    return true;
  }

  /// <summary>
  /// True when the file cannot be opened for reading for any reason, missing files included; a
  /// successful open is closed at once and gives false.
  /// </summary>
  public static bool IsFileOpened(string fullFileName)
  {
    Stream fileStream = null;
    try
    {
      fileStream = File.Open(fullFileName, FileMode.Open, FileAccess.Read);
    }
    catch (Exception)
    {
      //The file is unavailable because it is:
      //Still being written to
      //Being processed by another thread
      //Does not exist (has already been processed)
    }
    finally
    {
      fileStream?.Close();
    }

    return fileStream == null;
  }

  /// <summary>
  /// Matches files in the same folder whose name starts with the full file name plus a dot, so
  /// plan.pdf matches plan.pdf.xml. Names ending in .lock or .dwg, in any case, are excluded. The
  /// filter runs only when the result is enumerated.
  /// </summary>
  public static IEnumerable<string> GetRelatedDocuments(string fullFileName)
  {
    string directory = Path.GetDirectoryName(fullFileName);
    var fileName = Path.GetFileName(fullFileName) + ".";
    var documents = Directory.GetFiles(directory, "*", SearchOption.TopDirectoryOnly).Where(file =>
    {
      var fileInfo = new FileInfo(file);
      return fileInfo.Name.StartsWith(fileName) && !file.ToLower().EndsWith(".lock") && !file.ToLower().EndsWith(".dwg");
    });

    return documents;
  }

  /// <summary>
  /// Source a.pdf, companion a.pdf.xml and destination b.pdf give b.pdf.xml in the destination
  /// folder, overwritten if present.
  /// </summary>
  public static void CopyRelatedDocuments(string sourceDocumentFullFileName, string destinationDocumentFullFileName)
  {
    var srcInfo = new FileInfo(sourceDocumentFullFileName);
    var dstInfo = new FileInfo(destinationDocumentFullFileName);
    var relatedDocuments = GetRelatedDocuments(srcInfo.FullName);
    foreach (var document in relatedDocuments)
    {
      var relatedFileName = new FileInfo(document).Name.Replace(srcInfo.Name, string.Empty);
      var dstFileName = Path.Combine(dstInfo.Directory.FullName, dstInfo.Name + relatedFileName);
      File.Copy(document, dstFileName, true);
    }
  }

  /// <summary>
  /// A uUnique of 0 makes Windows generate a unique name and create the empty file; fileName needs
  /// enough capacity for the full path.
  /// </summary>
  public static void GetTemporaryFileName(string path, string prefix, StringBuilder fileName)
  {
    GetTempFileName(path, prefix, 0, fileName);
  }
}

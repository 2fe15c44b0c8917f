/*
 * Finds part-list files stored beside a document, whose names begin with the document's full file
 * name and end in the persistor's extension, and wraps each one as a DocumentStücklistenFile whose
 * contents load only when asked.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services;

namespace Talrovel.Core.Partslist.Generator.DocumentProvider
{
  public class DefaultMaterialProvider : IMaterialProvider
  {
    public DefaultMaterialProvider(string documentFileName)
    {
      DocumentFileName = documentFileName;
    }

    public bool CanReadPartListFiles => true;

    public string DocumentFileName { get; }

    public IEnumerable<DocumentStücklistenFile> GetStücklisten()
    {
      var fullPathWithName = DocumentFileName;
      // The document name serves as a name prefix in the search pattern, so for "C:\p\a.dwg" every
      // file in C:\p matching "a.dwg*" plus the extension is found; the directory is searched now,
      // but each file is wrapped only as the result is enumerated.
      return Directory.GetFiles(Path.GetDirectoryName(fullPathWithName), Path.GetFileName(fullPathWithName) + "*" + StücklistenPersistor.FileExtension).Select(f => StückFileFromFile(fullPathWithName, f));
    }

    private static DocumentStücklistenFile StückFileFromFile(string docName, string filename)
    {
      // Cuts the document path off the front, then drops the extension, so "C:\p\a.dwg_Heizung"
      // plus the extension yields "_Heizung".
      var teilsystemName = Path.GetFileNameWithoutExtension(filename.Substring(docName.Length));
      var teilsystemlisteToLoad = new XmlStücklistenRepository();
      // Only the timestamp is read here; the file is parsed when the caller invokes the load
      // delegate.
      var stücklisteFile = new DocumentStücklistenFile(docName, teilsystemName, () => teilsystemlisteToLoad.Load(filename), File.GetLastWriteTime(filename));
      return stücklisteFile;
    }
  }
}

/*
 * Holds a hand-maintained part list stored in the project folder under "ManuelleStückliste" plus
 * the persistor extension. Load replaces the in-memory list, and Save writes it back.
 */
using System.IO;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;

namespace Talrovel.Core.Partslist.Generator.Utils
{
  public class ManuelleStückliste
  {
    public Stückliste Stückliste { get; private set; } = new Stückliste();

    public void Load(string projectPath)
    {
      var filename = GetFilename(projectPath);
      // A missing file gives an empty list instead of an error.
      var stückliste = File.Exists(filename) ? StücklistenPersistor.Load(filename) : new Stückliste();
      Stückliste = stückliste;
    }

    public void Save(string projectPath)
    {
      StücklistenPersistor.Save(Stückliste, GetFilename(projectPath));
    }

    private string GetFilename(string projectPath)
    {
      return Path.Combine(projectPath, "ManuelleStückliste" + StücklistenPersistor.FileExtension);
    }
  }
}

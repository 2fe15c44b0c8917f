/*
 * Loads demand profiles and building types from XML files in a directory tree and answers lookups
 * between them. LoadBedarfsProfile scans every *.bpf file below the root, requires a
 * Gebäudetyp.geb beside each one, loads that building type once per directory and groups the
 * directory's profiles under it. The two collection properties load lazily on first access.
 * GetFilename, GetBedarfsProfile and GetGebäudeTyp read the loaded dictionaries directly, so they
 * need a prior Load or property access.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using Talrovel.Common.XmlSerialization;
using Talrovel.KTS.Model.BedarfsProfile;

namespace Talrovel.KTS.Repositories
{
  public class BedarfsProfilRepository<TGebäudeTyp, TBedarfsProfil> : IReadOnlyBedarfsProfilRepository<TGebäudeTyp, TBedarfsProfil>, IWriteAbleBedarfsProfilRepository where TGebäudeTyp : GebäudeTyp where TBedarfsProfil : BedarfsProfil
  {
    /// <summary>
    /// The single building-type file that every directory containing .bpf files must also contain.
    /// </summary>
    public const string FilenameGebäudetyp = "Gebäudetyp.geb";
    private readonly string _path;
    /// <summary>
    /// Known types for profile files: both profile subclasses and BedarfsIntervall, the element
    /// type of Bedarfsintervalle.
    /// </summary>
    private readonly ObjectSerializer _bedarfsProfilSerializer = new ObjectSerializer(new[] { typeof(ReferenzProfil), typeof(SonderProfil), typeof(BedarfsIntervall) });
    /// <summary>
    /// Known types for building-type files, including the value-pair class.
    /// </summary>
    private readonly ObjectSerializer _gebäudeTypSerializer = new ObjectSerializer(new[] { typeof(SonderGebäudeTyp), typeof(ReferenzGebäudeTyp), typeof(SpezifischerBedarfWertePaar) });
    /// <summary>
    /// These three fields are built together by LoadBedarfsProfile. All are null before any load
    /// and after a load that failed.
    /// </summary>
    private IReadOnlyDictionary<TBedarfsProfil, string> _bedarfsProfilToFilenameMapping;
    private IReadOnlyDictionary<TGebäudeTyp, TBedarfsProfil[]> _gebäudeTypToBedarfsProfileMapping;
    private ReadOnlyCollection<TBedarfsProfil> _bedarfsProfile;

    public BedarfsProfilRepository(string path)
    {
      _path = path;
    }

    public IReadOnlyCollection<TBedarfsProfil> BedarfsProfile
    {
      get
      {
        // Lazy load: the first access reads the whole directory tree.
        if (_bedarfsProfile == null)
        {
          LoadBedarfsProfile();
        }

        return _bedarfsProfile;
      }
    }

    public IReadOnlyCollection<TGebäudeTyp> GebäudeTypen
    {
      get
      {
        if (_gebäudeTypToBedarfsProfileMapping == null)
        {
          LoadBedarfsProfile();
        }

        // Returns a fresh array of the keys on every access.
        return _gebäudeTypToBedarfsProfileMapping.Keys.ToArray();
      }
    }

    public void Load()
    {
      LoadBedarfsProfile();
    }

    public void LoadBedarfsProfile()
    {
      var pathToGebäudeTypenMapping= new Dictionary<string, TGebäudeTyp>();
      // Clears the previous state first. If a file then fails to load, the properties find null
      // and retry on their next access instead of serving the old load.
      _bedarfsProfile= null;
      _bedarfsProfilToFilenameMapping= null;
      _gebäudeTypToBedarfsProfileMapping= null;
      var bedarfsprofilToFilenameMapping= new Dictionary<TBedarfsProfil, string>();
      var gebäudetypToBedarfsprofileMapping= new Dictionary<TGebäudeTyp, TBedarfsProfil[]>();
      // Searches recursively. Profiles in subdirectories go under their own directory's building
      // type, and a directory holding only a Gebäudetyp.geb yields no entry.
      foreach (var filename in Directory.EnumerateFiles(_path, "*.bpf", SearchOption.AllDirectories))
      {
        var bedarfsProfil= LoadBedarfsProfil(filename);
        bedarfsprofilToFilenameMapping.Add(bedarfsProfil, filename);
        var path= Path.GetDirectoryName(filename);
        var gebäudeTypFilename= Path.Combine(path, FilenameGebäudetyp);
        if (!File.Exists(gebäudeTypFilename))
        {
          // One missing building-type file aborts the whole load.
          throw new FileNotFoundException($"Zu den Bedarfsprofilen im Verzeichnis {path} konnte keine Gebäudetyp-Datei {FilenameGebäudetyp} gefunden werden.");
        }

        // Each directory's building-type file is parsed once and reused for the later profiles in
        // that directory.
        if (!pathToGebäudeTypenMapping.ContainsKey(path))
        {
          var gebäudetyp= LoadGebäudeTyp(gebäudeTypFilename);
          pathToGebäudeTypenMapping.Add(path, gebäudetyp);
        }

        if (!gebäudetypToBedarfsprofileMapping.ContainsKey(pathToGebäudeTypenMapping[path]))
        {
          gebäudetypToBedarfsprofileMapping.Add(pathToGebäudeTypenMapping[path], new[] { bedarfsProfil });
        }
        else
        {
          // Concat plus ToArray builds a new, one-longer array for each further profile in the
          // same directory; the third profile turns [a, b] into [a, b, c].
          gebäudetypToBedarfsprofileMapping[pathToGebäudeTypenMapping[path]] = gebäudetypToBedarfsprofileMapping[pathToGebäudeTypenMapping[path]].Concat(new[] { bedarfsProfil }).ToArray();
        }
      }

      _bedarfsProfilToFilenameMapping= bedarfsprofilToFilenameMapping;
      _gebäudeTypToBedarfsProfileMapping= gebäudetypToBedarfsprofileMapping;
      _bedarfsProfile= new ReadOnlyCollection<TBedarfsProfil>(_bedarfsProfilToFilenameMapping.Keys.ToList());
    }

    public TBedarfsProfil LoadBedarfsProfil(string filename)
    {
      // Setting XmlResolver to null stops the load from resolving external entities or DTDs.
      var doc= new XmlDocument { XmlResolver = null };
      doc.Load(filename);
      return _bedarfsProfilSerializer.DeserializeXmlDocumentObject<TBedarfsProfil>(doc);
    }

    public TGebäudeTyp LoadGebäudeTyp(string gebäudeTypFilename)
    {
      var doc= new XmlDocument { XmlResolver = null };
      doc.Load(gebäudeTypFilename);
      return _gebäudeTypSerializer.DeserializeXmlDocumentObject<TGebäudeTyp>(doc);
    }

    public void SaveGebäudeTypAsXml(GebäudeTyp gebäudeTyp, string filename)
    {
      var xmlDocument = _gebäudeTypSerializer.SerializeObjectToXmlDocument(gebäudeTyp);
      xmlDocument.Save(filename);
    }

    public void SaveBedarfsProfilAsXml(BedarfsProfil bedarfsProfil, string filename)
    {
      var xmlDocument= _bedarfsProfilSerializer.SerializeObjectToXmlDocument(bedarfsProfil);
      xmlDocument.Save(filename);
    }

    public void WriteSchemaFiles(string path)
    {
      // Writes BedarfsProfilSchema.xsd and GebäudetypSchema.xsd into the given directory, each
      // tagged version 1.0, for the repository's generic types.
      _bedarfsProfilSerializer.WriteSchemaFile(Path.Combine(path, "BedarfsProfilSchema.xsd"), "1.0", typeof(TBedarfsProfil));
      _gebäudeTypSerializer.WriteSchemaFile(Path.Combine(path, "GebäudetypSchema.xsd"), "1.0", typeof(TGebäudeTyp));
    }

    public string GetFilename(BedarfsProfil bedarfsProfil)
    {
      // A profile that is not a TBedarfsProfil becomes null and makes the lookup throw
      // ArgumentNullException. A profile not among the current load's keys throws
      // KeyNotFoundException.
      return _bedarfsProfilToFilenameMapping[bedarfsProfil as TBedarfsProfil];
    }

    public IEnumerable<TBedarfsProfil> GetBedarfsProfile(GebäudeTyp gebäudeTyp)
    {
      // Same rules as GetFilename: a wrong type gives a null key, and a type not from the current
      // load is not found.
      return _gebäudeTypToBedarfsProfileMapping[gebäudeTyp as TGebäudeTyp];
    }

    public TGebäudeTyp GetGebäudeTyp(BedarfsProfil bedarfsProfil)
    {
      // Scans every building type's array. Single throws unless exactly one type contains the
      // profile, which holds for profiles from the current load because each was added once.
      return _gebäudeTypToBedarfsProfileMapping.Single(kv => kv.Value.Contains(bedarfsProfil)).Key;
    }
  }
}

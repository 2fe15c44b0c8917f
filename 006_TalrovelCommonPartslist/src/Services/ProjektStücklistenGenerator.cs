/*
 * Builds a project parts list from per-document parts lists and runs the accessory and
 * optimization pipeline over combined lists. The file-based entry points first check whether a
 * saved project file is still current: it must exist, be newer than every document list, and refer
 * to exactly the same set of documents. Only then is it loaded instead of rebuilt. Otherwise the
 * document lists are combined, their pieces are relabelled with project-relative document names
 * and duplicates are merged. Only the overload that takes a project file name saves the result.
 * The rule pipeline, in contrast, applies the previous accessory rules, product-set optimization,
 * pipe splitting, the current accessory rules, article descriptions and merging, in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services.Optimierung;
using Talrovel.Common.Partslist.Services.Optimierung.Splitten;
using Talrovel.Common.Partslist.Services.Zubehör;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Persistence;

namespace Talrovel.Common.Partslist.Services
{
  internal class ProjektStücklistenGenerator : IProjektStücklistenGenerator
  {
    private readonly ProduktSetOptimierungsService _produktSetOptimierungsService;
    private readonly StückeSplitService _stückeSplitService;
    private readonly TryGetArticleHandler _tryGetArticleHandler;
    private readonly DoppelteStückeKumulierungsService _doppelteStückeKumulierungsService;
    private readonly ZubehörErmittlungsService _zubehörErmittlungsService;
    private readonly RegelRepository _previousZubehörRegeln;
    private readonly RegelRepository _zubehörRegeln;

    public ProjektStücklistenGenerator(
      StückeSplitService stückeSplitService,
      ProduktSetOptimierungsService produktSetOptimierungsService,
      TryGetArticleHandler tryGetArticleHandler,
      DoppelteStückeKumulierungsService doppelteStückeKumulierungsService,
      ZubehörErmittlungsService zubehörErmittlungsService,
      RegelRepository previousZubehörRegeln,
      RegelRepository zubehörRegeln)
    {
      _stückeSplitService = stückeSplitService;
      _produktSetOptimierungsService = produktSetOptimierungsService;
      _tryGetArticleHandler = tryGetArticleHandler;
      _doppelteStückeKumulierungsService = doppelteStückeKumulierungsService;
      _zubehörErmittlungsService = zubehörErmittlungsService;
      _previousZubehörRegeln = previousZubehörRegeln;
      _zubehörRegeln = zubehörRegeln;
    }

    /// <summary>
    /// Returns the saved project list when it is current; otherwise it rebuilds the list from the
    /// document lists and overwrites the project file.
    /// </summary>
    public Stückliste CreateStückliste(
      IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames,
      string projectPath,
      string projectStücklisteFilename)
    {
      string projektStücklistenDateiName = GetFilename(projectPath, projectStücklisteFilename);
      // The sequence is materialized once because both the freshness check and the rebuild
      // enumerate it.
      DocumentStücklistenFile[] documentStücklisten = documentStücklistenFilenames.ToArray();
      if (IsProjektstücklisteUpToDate(projektStücklistenDateiName, documentStücklisten))
        return StücklistenPersistor.Load(projektStücklistenDateiName);

      Stückliste stückliste = LoadAndCombineStücklisten(documentStücklisten, projectPath);

      Save(stückliste, projectPath, projectStücklisteFilename);

      return stückliste;
    }

    /// <summary>
    /// Uses the same freshness check as the saving overload, but a rebuilt list is returned without
    /// being written to disk.
    /// </summary>
    public Stückliste CreateStücklisteWithoutSaving(IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames, string projectPath, string projectStücklisteFilename)
    {
      string projektStücklistenDateiName = GetFilename(projectPath, projectStücklisteFilename);
      DocumentStücklistenFile[] documentStücklisten = documentStücklistenFilenames.ToArray();
      if (IsProjektstücklisteUpToDate(projektStücklistenDateiName, documentStücklisten))
        return StücklistenPersistor.Load(projektStücklistenDateiName);

      return LoadAndCombineStücklisten(documentStücklisten, projectPath);
    }

    /// <summary>
    /// Always rebuilds from the document lists, with no freshness check and no saving.
    /// </summary>
    public Stückliste CreateStückliste(IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames, string projectPath)
    {
      return LoadAndCombineStücklisten(documentStücklistenFilenames, projectPath);
    }

    /// <summary>
    /// The second accessory pass runs after pipe splitting, so its relative quantities are taken
    /// from the Menge of the split pieces rather than the original ones.
    /// </summary>
    public Stückliste CreateStückliste(IEnumerable<Stückliste> stücklisten)
    {
      var stückliste = Stückliste.Combine(stücklisten);

      _zubehörErmittlungsService.Execute(stückliste, _previousZubehörRegeln);

      _produktSetOptimierungsService.Execute(stückliste);
      // Splitting returns a new list, so the variable is reassigned; later steps must use this
      // instance.
      stückliste = _stückeSplitService.SplitteRohrStücke(stückliste);

      _zubehörErmittlungsService.Execute(stückliste, _zubehörRegeln);

      // Pieces whose Datanorm link resolves to no article keep their existing ArtikelBezeichnung.
      foreach (Stück stück in stückliste)
      {
        IArticle article = _tryGetArticleHandler.Invoke(stück.DatanormLink.ToArticleLink());
        if (article != null)
          stück.ArtikelBezeichnung = article.ShortText1 + " " + article.ShortText2;
      }

      return _doppelteStückeKumulierungsService.KumuliereDoppelteStücke(stückliste);
    }

    /// <summary>
    /// Applies the same pipeline to an existing list. The first two steps change the passed list in
    /// place, and the returned list can be a different instance.
    /// </summary>
    public Stückliste ExecutePartListRules(Stückliste stückliste)
    {
      _zubehörErmittlungsService.Execute(stückliste, _previousZubehörRegeln);

      _produktSetOptimierungsService.Execute(stückliste);
      stückliste = _stückeSplitService.SplitteRohrStücke(stückliste);

      _zubehörErmittlungsService.Execute(stückliste, _zubehörRegeln);

      foreach (Stück stück in stückliste)
      {
        IArticle article = _tryGetArticleHandler.Invoke(stück.DatanormLink.ToArticleLink());
        if (article != null)
          stück.ArtikelBezeichnung = article.ShortText1 + " " + article.ShortText2;
      }

      return _doppelteStückeKumulierungsService.KumuliereDoppelteStücke(stückliste);
    }

    /// <summary>
    /// The file counts as current only if every document timestamp is strictly earlier than its
    /// last write time and the set of documents matches. An equal timestamp therefore forces a
    /// rebuild.
    /// </summary>
    private bool IsProjektstücklisteUpToDate(
      string projektStücklistenFilename,
      IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames)
    {
      if (!File.Exists(projektStücklistenFilename))
        return false;

      var documentStücklisten = documentStücklistenFilenames as DocumentStücklistenFile[] ?? documentStücklistenFilenames.ToArray();

      var listTimestamps = documentStücklisten.Select(file => file.CreationTimeStamp).ToArray();

      var lastWriteTimeOfProjektStückliste = File.GetLastWriteTime(projektStücklistenFilename);
      // Despite its name, this flag is true when no document list is newer than the project file.
      var needToCreateNewProjektstückliste = listTimestamps.All(time => time < lastWriteTimeOfProjektStückliste);

      return needToCreateNewProjektstückliste && CheckFileConsistency(projektStücklistenFilename, documentStücklisten);
    }

    /// <summary>
    /// Compares two sets, ignoring order and duplicates: the project-relative virtual file names of
    /// the given documents, and the file names reconstructed from the saved pieces. Any document
    /// present on only one side makes the file stale.
    /// </summary>
    private bool CheckFileConsistency(string projektStücklistenFilename, IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames)
    {
      string projectPath = Path.GetDirectoryName(projektStücklistenFilename);
      var existingDocuments = documentStücklistenFilenames.Select(d => GetRelativePath(d.VirtualFileName, projectPath)).ToArray();

      Stückliste projektStückliste = StücklistenPersistor.Load(projektStücklistenFilename);

      // Pieces whose Gewerk contains ";" are skipped. For the others, the file name is rebuilt
      // from the relative document name plus the extension derived from the Gewerk.
      var knownDocuments = projektStückliste.Where(st => !st.Gewerk.Contains(";")).Select(BerechneUrsprünglichenStücklistenDateiNamen).Distinct().ToArray();

      return knownDocuments.All(d => existingDocuments.Contains(d)) && existingDocuments.All(d => knownDocuments.Contains(d));
    }

    private string BerechneUrsprünglichenStücklistenDateiNamen(Stück projektStück)
    {
      return projektStück.DocumentName + StücklistenPersistor.BerechneVollständigeFileExtension(projektStück.Gewerk);
    }

    /// <summary>
    /// Stück is a reference type, so copying the list is shallow, and the pieces inside each
    /// document list are themselves relabelled.
    /// </summary>
    public Stückliste LoadAndCombineStücklisten(IEnumerable<DocumentStücklistenFile> documentStücklisten, string projectPath)
    {
      var stücklistenCombined = new List<Stück>();
      foreach (DocumentStücklistenFile docStücklisten in documentStücklisten)
      {
        var documentName = GetRelativePath(docStücklisten.DocumentName, projectPath);
        var stücke = new List<Stück>(docStücklisten.Stückliste);
        foreach (Stück stück in stücke)
        {
          stück.DocumentName = documentName;
          stück.DocumentDisplayName = Path.GetFileName(docStücklisten.DocumentName);
        }
        stücklistenCombined.AddRange(stücke);
      }
      // Merging runs across all documents together, but the grouping key includes the relative
      // document name, so pieces from different documents never merge.
      var stückliste = _doppelteStückeKumulierungsService.KumuliereDoppelteStücke(new Stückliste(stücklistenCombined));
      return stückliste;
    }

    /// <summary>
    /// Throws ArgumentException when the file is not under the directory. Otherwise it cuts the
    /// directory prefix off, so "C:\P\a.dwg" with "C:\P" gives "\a.dwg" with a leading separator.
    /// </summary>
    private static string GetRelativePath(string fileName, string directoryName)
    {
      if (!fileName.StartsWith(directoryName))
        throw new ArgumentException();

      return fileName.Substring(directoryName.Length);
    }

    private void Save(Stückliste stückliste, string projectPath, string projectStücklisteFilename)
    {
      string projektStücklistenDateiName = GetFilename(projectPath, projectStücklisteFilename);
      StücklistenPersistor.Save(stückliste, projektStücklistenDateiName);
    }

    /// <summary>
    /// Appends the persistor's extension to the list name and combines the result with the project
    /// path.
    /// </summary>
    public string GetFilename(string projectPath, string projectStücklisteFilename)
    {
      string projektStücklistenDateiName = Path.Combine(projectPath, projectStücklisteFilename + StücklistenPersistor.FileExtension);
      return projektStücklistenDateiName;
    }
  }
}

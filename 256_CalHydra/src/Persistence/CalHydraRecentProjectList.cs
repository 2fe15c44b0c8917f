/*
 * The projects CalHydra opened last, newest first, kept as an XML file in the user's application
 * data folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.StartPage.Model;

namespace CalHydra.Persistence
{
    /// <summary>
    /// The list is loaded once in the constructor, held in memory, and the whole file is rewritten
    /// after every change.
    /// </summary>
    public class CalHydraRecentProjectList
    {
        private const int MaxCount = 10;

        private readonly string _fileName;
        private readonly List<RecentProject> _recentProjects;

        /// <summary>
        /// The default file lies at ApplicationData\CalHydra\RecentProjects.xml.
        /// </summary>
        public CalHydraRecentProjectList()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CalHydra", "RecentProjects.xml"))
        {
        }

        public CalHydraRecentProjectList(string fileName)
        {
            _fileName = fileName;
            // A missing attribute reads as null through the string cast. A file longer than
            // MaxCount is not trimmed on load.
            _recentProjects = File.Exists(fileName)
                ? XDocument.Load(fileName).Root.Elements("Project").Select(p => new RecentProject((string)p.Attribute("Path"), (string)p.Attribute("Bezeichnung"))).ToList()
                : new List<RecentProject>();
        }

        public IReadOnlyList<RecentProject> RecentProjects => _recentProjects;

        /// <summary>
        /// Moves a path to the front and keeps at most MaxCount entries. Any entry with the same
        /// path (case-sensitive compare) is removed, the new one is inserted at index 0, and the
        /// tail is cut. Example: 10 entries plus a new path makes 11, and the oldest is dropped.
        /// </summary>
        public void AddRecentProject(string fileName, ProjektDeckblatt deckblatt)
        {
            _recentProjects.RemoveAll(p => p.ProjektDateiPfad == fileName);
            _recentProjects.Insert(0, new RecentProject(fileName, deckblatt?.ProjektBezeichnung));
            if (_recentProjects.Count > MaxCount)
            {
                _recentProjects.RemoveRange(MaxCount, _recentProjects.Count - MaxCount);
            }

            Save();
        }

        public void RemoveRecentProject(IRecentProjectListItem item)
        {
            _recentProjects.RemoveAll(p => p.ProjektDateiPfad == item.ProjektDateiPfad);
            Save();
        }

        private void Save()
        {
            // Creates the folder on the first save.
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            // A null description is written as an empty string, so after reloading it comes back
            // as empty, not null.
            new XDocument(new XElement("RecentProjects", _recentProjects.Select(p =>
                new XElement("Project", new XAttribute("Path", p.ProjektDateiPfad), new XAttribute("Bezeichnung", p.ProjektBezeichnung ?? string.Empty))))).Save(_fileName);
        }

        public class RecentProject : IRecentProjectListItem
        {
            public RecentProject(string projektDateiPfad, string projektBezeichnung)
            {
                ProjektDateiPfad = projektDateiPfad;
                ProjektBezeichnung = projektBezeichnung;
            }

            public string ProjektDateiPfad { get; }

            public string ProjektBezeichnung { get; }
        }
    }
}

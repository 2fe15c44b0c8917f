using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Resolver;
using ICSharpCode.SharpZipLib.Zip;

namespace Talrovel.Studio.Engine.DocumentModel
{
    /// <summary>
    /// Bietet Dienstleistungen für die Arbeit mit Projektvorlagen an.
    /// </summary>
    public class ProjectTemplate
    {
        /// <summary>
        /// Gibt den Projektvorlagen.
        /// </summary>
        public string TemplateFile { get; }

        /// <summary>
        /// Name der Projektvorlagen-Datei, die als Standardvorlage verwendet wird.
        /// </summary>
        private const string DefaultTemplateName = "Standard.zip";

        /// <summary>
        /// Erzeugt die Instanz und initialisiert die Eigenschaften
        /// </summary>
        public ProjectTemplate(string templateFile)
        {
            TemplateFile = templateFile;
            _applicationInfo = ServiceLocator.Resolve<IApplicationInfo>();
        }

        /// <summary>
        /// Zeigt eine einzelnes Element in der Vorlagen-Struktur
        /// </summary>
        public class TemplateItem
        {
            /// <summary>
            /// Die untergeordneten Elemente
            /// </summary>
            internal List<TemplateItem> ItemsField = new List<TemplateItem>();
            
            public TemplateItem(string name, TemplateItem parent, bool isDirectory)
            {
                Name = name;
                Parent = parent;
                IsDirectory = isDirectory;
            }

            /// <summary>
            /// Der vollständige Pfad des Elements
            /// </summary>
            public string FullName
            {
                get
                {
                    if (Parent != null)
                    {
                        return $"{Parent.FullName}/{Name}";
                    }
                    return Name;
                }
            }

            /// <summary>
            /// Gibt an, ob es sich um ein Verzeichnis handelt
            /// </summary>
            public bool IsDirectory { get; }

            /// <summary>
            /// Gibt die Unterordner von Elementen der Projektvorlage
            /// </summary>
            public IList<TemplateItem> Items
            {
                get { return ItemsField; }
            }

            /// <summary>
            /// Gibt die Namen von Elementen der Projektvorlage
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Gibt das übergeordnete Element der Projektvorlage
            /// </summary>
            public TemplateItem Parent { get; }

            /// <summary>
            /// Fügt einem Element einen Verzeichnispfad in der Projektvorlage hinzu
            /// </summary>
            /// <param name="itemPath">Der Verzeichnispfad</param>
            internal void AddPath(string itemPath)
            {
                List<string> parts = itemPath.Split('/', '\\').ToList();
                if(parts[0] == "config")
                    return;
                TemplateItem item = ItemsField.FirstOrDefault(i => i.Name == parts[0]);
                if (item == null)
                {
                    item = new TemplateItem(parts[0], this, true);
                    ItemsField.Add(item);
                }
                if (parts.Count > 1)
                {
                    parts.Remove(parts[0]);
                    item.AddPath(string.Join("/", parts.ToArray()));
                }
            }
        }

        public TemplateItem RootFolder
        {
            get
            {
                var root = new TemplateItem(string.Empty, null, true);
                if (!string.IsNullOrEmpty(TemplateFile) && File.Exists(TemplateFile))
                {
                    var orderMap = ReadOrderMap(TemplateFile);
                    var encoding = Talrovel.Studio.Engine.Services.Persistence.ZipFile.GetZipFileEncoding(TemplateFile);
                    using (var zipInputStream = new ZipInputStream(File.OpenRead(TemplateFile), StringCodec.FromEncoding(encoding)))
                    {
                        // AddPath LIEGT ZUM BEISPIEL: Projekt1/Data/Data/Art.xml, es wird Projekt1 als root Item angelegt, anschließend _items[0].AddPath("Data/Data/Art.xml"), daraufhein wird ein Item mit namen of Data für Projekt1 angelegt. Anschließend _Items[0][0].AddPath("Data/Art.xml") und so weiter.s
                        ZipEntry entry;
                        while ((entry = zipInputStream.GetNextEntry()) != null)
                        {
                            // Da nur Directories wichtig sind, werden nur diese zum Baum hinzugefügt.
                            if (entry.IsDirectory)
                            {
                                root.AddPath(entry.Name.Trim('/'));
                            } 
                        }
                    }
                    SortTree(root, orderMap);
                }
                return root;
            }
        }

        private static void SortTree(TemplateItem node, Dictionary<string, int> orderMap)
        {
            node.ItemsField.Sort((a, b) =>
            {
                // Ordner immer vor Dateien auf gleicher Ebene
                if (a.IsDirectory && !b.IsDirectory) return -1;
                if (!a.IsDirectory && b.IsDirectory) return 1;

                // Beide Dateien: alphabetisch
                if (!a.IsDirectory && !b.IsDirectory)
                    return string.Compare(a.Name, b.Name, System.StringComparison.OrdinalIgnoreCase);

                // Beide Ordner: nach Reihenfolge aus order.json,
                // Ordner ohne Eintrag in der Map landen am Ende, untereinander alphabetisch
                var orderA = orderMap.TryGetValue(a.FullName.TrimStart('/'), out var oa) ? oa : int.MaxValue;
                var orderB = orderMap.TryGetValue(b.FullName.TrimStart('/'), out var ob) ? ob : int.MaxValue;
                var result = orderA.CompareTo(orderB);
                return result != 0 ? result : string.Compare(a.Name, b.Name, System.StringComparison.OrdinalIgnoreCase);
            });

            foreach (var child in node.ItemsField)
                SortTree(child, orderMap);
        }

        private static Dictionary<string, int> ReadOrderMap(string zipFileName)
        {
            var map = new Dictionary<string, int>(System.StringComparer.OrdinalIgnoreCase);
            using (var fs = File.OpenRead(zipFileName))
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(fs))
            {
                var entry = zip.GetEntry("order.json");
                if (entry == null) return map;
                using (var stream = zip.GetInputStream(entry))
                {
                    var order = System.Text.Json.JsonSerializer.Deserialize<List<string>>(stream) ?? new List<string>();
                    for (int i = 0; i < order.Count; i++)
                        map[order[i]] = i;
                }
            }
            return map;
        }

        /// <summary>
        /// Gibt den vollständigen Dateinamen der Standard-Projektvorlage zurück, falls vorhanden
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultTemplatePath()
        {
            var applicationFolders = ServiceLocator.Resolve<IApplicationFolders>();
            var filename = Path.Combine(Path.Combine(applicationFolders.ApplicationDirectory, @"Templates\Project"), DefaultTemplateName);
            if (!File.Exists(filename))
                return string.Empty;
            return filename;
        }

        /// <summary>
        /// Gibt die Liste der vorhandenen Vorlagen-Dateien zurück
        /// </summary>
        public static IEnumerable<string> GetTemplateFileList()
        {
            var templateFileList = new List<string>();
            var applicationFolders = ServiceLocator.Resolve<IApplicationFolders>();
            var templateDirectory = Path.Combine(applicationFolders.ApplicationDirectory, @"Templates\Project");
            if (Directory.Exists(templateDirectory))
            {
                templateFileList.AddRange(Directory.GetFiles(templateDirectory, TemplateFileSearchPattern));
            }

            var publicDocumentsDirectory = Path.Combine(applicationFolders.PublicDocuments, "Projektvorlagen");
            if (!Directory.Exists(publicDocumentsDirectory))
            {
                Directory.CreateDirectory(publicDocumentsDirectory);
            }
            templateFileList.AddRange(Directory.GetFiles(publicDocumentsDirectory, TemplateFileSearchPattern));

            return templateFileList;
        }

        private Infos.IApplicationInfo _applicationInfo;

        /// <summary>
        /// Such-Muster für Projektvorlagen-Dateien
        /// </summary>
        private const string TemplateFileSearchPattern = "*.zip";
    }
}

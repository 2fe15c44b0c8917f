/*
 * Loads each trade's component groups from the "-Bauteile.groups" files of the library folder and
 * maps components back to the groups that name them. The constructor in ComponentRepository.cs
 * calls LoadGewerksBauteilGruppen once and keeps the result in GewerksBauteilGruppen.
 * CreateComponentIdToBauteilGruppenNamenDictionary then turns one trade's group list into a lookup
 * from component id to group names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.BauteilLibrary.Repositories
{
    /// <summary>
    /// The component groups of the trades: one file "&lt;trade&gt;-Bauteile.groups" per trade in the library folder,
    /// &lt;BauteilGruppen&gt;&lt;BauteilGruppe Name="..."&gt;&lt;Bauteil Id="..."/&gt;...&lt;/BauteilGruppe&gt;...&lt;/BauteilGruppen&gt;.
    /// </summary>
    public partial class ComponentRepository : IBauteilGruppenRepository
    {
        public const string BauteilGruppenFileSuffix = "-Bauteile.groups";

        /// <summary>
        /// Keyed by trade id and filled once in the constructor; the public setter is private, so
        /// outside code reads but never replaces it.
        /// </summary>
        public IDictionary<string, IBauteilGruppe[]> GewerksBauteilGruppen { get; private set; }

        private static IDictionary<string, IBauteilGruppe[]> LoadGewerksBauteilGruppen(string bauteilLibraryPath)
        {
            // The key is the file name without the suffix, so "Heizung-Bauteile.groups" becomes
            // "Heizung". Only the top folder is searched, and keys compare ordinally, so case
            // matters. A missing Name or Id attribute reaches the model as null through the string
            // cast.
            return Directory.GetFiles(bauteilLibraryPath, "*" + BauteilGruppenFileSuffix)
                .ToDictionary(
                    f => Path.GetFileName(f).Substring(0, Path.GetFileName(f).Length - BauteilGruppenFileSuffix.Length),
                    f => XDocument.Load(f).Root.Elements("BauteilGruppe")
                        .Select(g => (IBauteilGruppe)new BauteilGruppe((string)g.Attribute("Name"),
                            g.Elements("Bauteil").Select(b => new ComponentId((string)b.Attribute("Id"))).ToArray()))
                        .ToArray(),
                    StringComparer.Ordinal);
        }

        /// <summary>
        /// For each component of the trade's groups, the names of the groups that list it.
        /// </summary>
        public static Dictionary<ComponentId, string[]> CreateComponentIdToBauteilGruppenNamenDictionary(string gewerkId, IEnumerable<IBauteilGruppe> bauteilGruppen)
        {
            // Each (component, group name) pair is flattened, then grouped by ComponentId
            // equality. Example: A in G1 and G2 and B in G2 give A -> [G1, G2] and B -> [G2]. A
            // group that lists A twice puts its name in A's array twice.
            return bauteilGruppen
                .SelectMany(g => g.BauteilIds.Select(id => new { Id = id, g.Name }))
                .GroupBy(x => x.Id)
                .ToDictionary(x => x.Key, x => x.Select(y => y.Name).ToArray());
        }
    }
}

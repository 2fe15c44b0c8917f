/*
 * Reads every component file below a library folder once, when the repository is built, and then
 * serves lookups of components and of product series groups per trade from that list. Instances
 * come only from GetForPathAndId, because the constructor is private. The constructor loads the
 * components in ordinal path order, translating their texts, and then loads the group files of the
 * other part. Group queries scan the loaded components on each call. SaveProduktfolgenGruppe
 * changes those components in memory, so later queries already return the new group.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Translation.Generic;

namespace Talrovel.Core.BauteilLibrary.Repositories
{
    /// <summary>
    /// The component library of one folder: every *.component file below it, its texts translated
    /// with the translations beside it (translations.resx, translations.&lt;language&gt;.resx).
    /// </summary>
    public partial class ComponentRepository : IComponentRepository, IGewerksProduktfolgenGruppenRepository,
        Talrovel.Material.ProductSeries.Contracts.IGewerksProduktfolgenGruppenRepository
    {
        public const string ComponentFileExtension = "*.component";
        public const string TranslationFileBaseName = "translations";

        private readonly List<IComponent> _components;

        private ComponentRepository(string bauteilLibraryPath, string derivatId, CultureInfo cultureInfo)
        {
            // The folder is checked first, so a wrong path fails with a clear message before any
            // translation or file loading starts.
            if (!Directory.Exists(bauteilLibraryPath))
                throw new ArgumentException("Das Verzeichnis der Bauteil-Bibliothek '" + bauteilLibraryPath + "' existiert nicht.");

            DerivatId = derivatId;
            // A null culture falls back to the current UI culture. The translator is built once
            // and shared by every component file.
            var translator = new TaggedTextTranslator(Path.Combine(bauteilLibraryPath, TranslationFileBaseName), false, cultureInfo ?? CultureInfo.CurrentUICulture);
            // Sorting paths ordinally fixes the load order regardless of how the file system
            // enumerates. That order decides which component's group wins in
            // GetProduktfolgenGruppen and which component TryGetComponent returns when ids repeat.
            _components = Directory.GetFiles(bauteilLibraryPath, ComponentFileExtension, SearchOption.AllDirectories)
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (IComponent)XmlPersistenceManager.LoadBauteil(f, translator))
                .ToList();
            GewerksBauteilGruppen = LoadGewerksBauteilGruppen(bauteilLibraryPath);
        }

        public static ComponentRepository GetForPathAndId(string bauteilLibraryPath, string derivatId, CultureInfo cultureInfo)
        {
            return new ComponentRepository(bauteilLibraryPath, derivatId, cultureInfo);
        }

        public string DerivatId { get; }

        public IEnumerable<IComponent> Components => _components;

        /// <summary>
        /// The library the program loaded at start (GetForPathAndId); null until it is set.
        /// </summary>
        public static ComponentRepository DefaultInstance { get; set; }

        /// <summary>
        /// The product series groups that the components name for the trade (see
        /// ComponentProductInformation.GetGewerkProduktfolgenGruppen), each id once.
        /// </summary>
        public IEnumerable<ProduktfolgenGruppe> GetProduktfolgenGruppen(string gewerkId)
        {
            // Each component's trade-to-group dictionary is consulted, and components without the
            // trade are skipped. Groups with equal Id collapse to the first in file order.
            // Example: components naming P1, P1 and P2 yield P1 (from the first) and P2. The query
            // is lazy and is recomputed on every enumeration.
            return _components
                .Select(c => c.ComponentProductInformation.GetGewerkProduktfolgenGruppen())
                .Where(g => g.ContainsKey(gewerkId))
                .Select(g => g[gewerkId])
                .GroupBy(g => g.Id)
                .Select(g => g.First());
        }

        public ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId)
        {
            // Unlike TryGetProduktfolgenGruppe, a missing group is an error here and raises
            // InvalidOperationException naming both ids.
            return TryGetProduktfolgenGruppe(produktfolgenGruppeId, gewerkId)
                   ?? throw new InvalidOperationException("Produktfolgengruppe mit der Id '" + produktfolgenGruppeId +
                                                          "' nicht gefunden für Gewerk '" + gewerkId + "'.");
        }

        public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId)
        {
            // Ids compare with ordinal string equality, and the result is null when no component
            // of the trade names the group.
            return GetProduktfolgenGruppen(gewerkId).FirstOrDefault(g => g.Id == produktfolgenGruppeId);
        }

        /// <summary>
        /// Puts the group in place of the group with the same id in the trade's product information of
        /// every component (in memory; the component files are not written).
        /// </summary>
        public void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, string gewerkId)
        {
            foreach (var info in _components.Select(c => c.ComponentProductInformation))
            {
                var gewerk = info.GewerkListe.FirstOrDefault(g => g.Id == gewerkId);
                // There are two replacement cases. If the trade entry has its own group with this
                // id, that group is replaced. If the entry exists but has no group of its own, and
                // the component's default group has this id, the default is replaced. A component
                // with no entry for the trade keeps its default group untouched, even when the ids
                // match.
                if (gewerk?.ProduktfolgenGruppe?.Id == produktfolgenGruppe.Id)
                    gewerk.ProduktfolgenGruppe = produktfolgenGruppe;
                else if (gewerk != null && gewerk.ProduktfolgenGruppe == null && info.ProduktfolgenGruppe?.Id == produktfolgenGruppe.Id)
                    info.ProduktfolgenGruppe = produktfolgenGruppe;
            }
        }

        public IComponent GetComponent(Model.ComponentId componentId)
            => TryGetComponent(componentId)
               ?? throw new KeyNotFoundException($"Das Bauteil '{componentId}' ist nicht in der Bauteilbibliothek.");

        /// <summary>
        /// The first component in load order whose id equals the argument is returned, or null if
        /// there is none.
        /// </summary>
        public IComponent TryGetComponent(Model.ComponentId componentId) => _components.FirstOrDefault(c => componentId.Equals(c.Id));
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Translation.Generic;

namespace Talrovel.Core.BauteilLibrary.Repositories
{
    /// <summary>
    /// The component library of one folder: every *.component file below it, its texts translated
    /// with the translations beside it (translations.resx, translations.&lt;language&gt;.resx).
    /// </summary>
    public class ComponentRepository : IComponentRepository
    {
        public const string ComponentFileExtension = "*.component";
        public const string TranslationFileBaseName = "translations";

        private readonly List<IComponent> _components;

        private ComponentRepository(string bauteilLibraryPath, string derivatId, CultureInfo cultureInfo)
        {
            if (!Directory.Exists(bauteilLibraryPath))
                throw new ArgumentException("Das Verzeichnis der Bauteil-Bibliothek '" + bauteilLibraryPath + "' existiert nicht.");

            DerivatId = derivatId;
            var translator = new TaggedTextTranslator(Path.Combine(bauteilLibraryPath, TranslationFileBaseName), false, cultureInfo ?? CultureInfo.CurrentUICulture);
            _components = Directory.GetFiles(bauteilLibraryPath, ComponentFileExtension, SearchOption.AllDirectories)
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => (IComponent)XmlPersistenceManager.LoadBauteil(f, translator))
                .ToList();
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
    }
}

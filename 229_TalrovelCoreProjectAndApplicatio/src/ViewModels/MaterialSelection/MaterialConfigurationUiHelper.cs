/*
 * Supplies display data for material configuration view models from files under a program data
 * folder. The constructor reads the assortment definitions CSV once, and assortment display names
 * are looked up in that list. Configuration descriptions are read per gewerk from the
 * configurations folder each time view models are built, and flag images are loaded from disk on
 * first request and kept in a per-instance cache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Common.Installation;
using Talrovel.Common.Utilities;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.Articles.Persistence.Serializers;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection
{
    internal class MaterialConfigurationUiHelper
    {
        private readonly string _assortmentPath;

        private readonly IEnumerable<Assortment> _assortments;

        /// <summary>
        /// Holds loaded flags by assortment id; ids without a flag file are never stored, so their
        /// file is checked on disk again on every call.
        /// </summary>
        private readonly Dictionary<AssortmentId, ImageSource> _flags = new Dictionary<AssortmentId, ImageSource>();
        private readonly string _materialConfigurationsPath;

        public MaterialConfigurationUiHelper(string programDataPath)
        {
            _assortmentPath = Path.Combine(programDataPath, "Material", "assortments");
            _materialConfigurationsPath = Path.Combine(programDataPath, "MaterialConfigurations");
            var assortmentDefinitionsFile = Path.Combine(_assortmentPath, AssortmentDefinitionsSerializer.AssortmentDefinitionsCsvFilename);
            _assortments = AssortmentDefinitionsSerializer.ReadCsv(assortmentDefinitionsFile);
        }

        public string GetAssortmentDisplayName(string assortmentName)
        {
            var assortmentId = new AssortmentId(assortmentName);
            // SingleOrDefault throws if the CSV defines the same id twice; an unknown id yields
            // null, and the raw assortment name is then passed as the fallback display name.
            var assortment = _assortments
                .SingleOrDefault(a => a.Id == assortmentId);
            var displayName = assortment?.DisplayName.Value;
            return assortmentId.GetAssortmentName(CultureInfo.CurrentCulture, displayName != null ? (string)displayName : assortmentName);
        }

        public string GetDerivatInstallationSpezificationDisplayName(Derivat derivat)
        {
            switch (derivat.InstallationSpezification)
            {
                // Only the specification codes K and G get the industry-version label; every other
                // value returns an empty string, which the view model treats as no suffix.
                case "K":
                case "G":
                    return Resources.MaterialConfiguration_Industrieversion;
                default: 
                    return string.Empty;
            }
        }

        public IEnumerable<MaterialConfigurationViewModel> GetDerivatViewModels(IEnumerable<MaterialConfiguration> materialConfigurations, string gewerkId)
        {
            var fullNames = MaterialConfigurationReader.ReadConfigurations(_materialConfigurationsPath, CultureInfo.CurrentCulture, gewerkId);
            var materialKonfigurationen = new List<MaterialConfigurationViewModel>();
            foreach (var line in materialConfigurations)
            {
                var fullId = gewerkId + "-" + line.Id;
                // The lookup uses the lower-cased key of gewerk id, hyphen and configuration id,
                // so gewerk H with id Std1 looks up h-std1; configurations with no matching
                // description are left out of the result.
                if (fullNames.TryGetValue(fullId.ToLowerInvariant(), out var info))
                {
                    materialKonfigurationen.Add(new MaterialConfigurationViewModel(line, GetAssortmentDisplayName(line.Derivat.Sortiment), GetDerivatInstallationSpezificationDisplayName(line.Derivat), info));
                }
            }
            return materialKonfigurationen;
        }

        public ImageSource GetFlag(AssortmentId assortmentId)
        {
            if (!_flags.ContainsKey(assortmentId))
            {
                // Flags are expected as <id>.png in a Flags folder inside the assortments folder;
                // a missing file returns null.
                var flagFile = Path.Combine(_assortmentPath, "Flags", assortmentId.Value + ".png");
                if (!File.Exists(flagFile))
                {
                    return null;
                }
                var uri = new Uri(flagFile, UriKind.Absolute);
                _flags.Add(assortmentId, new BitmapImage(uri));
            }
            return _flags[assortmentId];
        }
    }
}

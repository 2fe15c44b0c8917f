/*
 * Chooses the material configuration for the HeizlastGewerkId key. It combines a fixed list of two
 * configurations, created on first use, with a current configuration and passes both, plus a
 * program-data folder, to MaterialConfigurationSelector.Execute. The instance path derives the
 * current configuration from the HerstellerParams string supplied by a getter, runs the selection
 * and pushes the result to the injected change callback. The static path looks the current
 * configuration up by option id and returns the result without notifying anyone. Defaults from an
 * event are applied only while no HerstellerParams are present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.ProjectAndApplicationData.UI.Views.MaterialSelection;

namespace Talrovel.Studio.Heizlast.MaterialSelection
{
    public class MaterialSelector
    {
        private readonly IApplicationFolders _applicationFolders;
        /// <summary>
        /// Invoked on every read of HerstellerParams, so the value can differ between calls; a null
        /// result sends GetCurrentConfiguration and SetDefaultMaterialConfigurations down their
        /// no-parameters branches.
        /// </summary>
        private readonly Func<string> _herstellerParamsGetter;
        /// <summary>
        /// Receives the chosen configuration from SelectMaterialConfiguration(out ...) and the
        /// default from SetDefaultMaterialConfigurations.
        /// </summary>
        private readonly Action<MaterialConfiguration> _materialConfigurationChanger;

        /// <summary>
        /// Passed to Execute as the key and used to look up the default in
        /// MaterialConfigurationEventArgs.DefaultConfigurations.
        /// </summary>
        private const string HeizlastGewerkId = "HH";
        
        public MaterialSelector(IApplicationFolders applicationFolders, Func<string> herstellerParamsGetter, Action<MaterialConfiguration> materialConfigurationChanger)
        {
            _applicationFolders = applicationFolders;
            _herstellerParamsGetter = herstellerParamsGetter;
            _materialConfigurationChanger = materialConfigurationChanger;
        }

        public string HerstellerParams
        {
            get
            {
                return _herstellerParamsGetter.Invoke();
            }
        }
        
        /// <summary>
        /// Shared by all instances; filled on the first read of AvailableMaterialConfigurations and
        /// reused afterwards.
        /// </summary>
        private static MaterialConfiguration[] _availableMaterialConfigurations;

        private static MaterialConfiguration[] AvailableMaterialConfigurations
        {
            get
            {
                if (_availableMaterialConfigurations == null)
                {
                    _availableMaterialConfigurations = new[]
                    {
                        new MaterialConfiguration(Derivat.DE_K, "telviro"),
                        new MaterialConfiguration(Derivat.DE_G, "weltavia")
                    };
                }

                return _availableMaterialConfigurations;
            }
        }

        /// <summary>
        /// Returns the selection for an option id without calling any change callback; an id
        /// matching neither entry gives a null current configuration, and the defaults produced by
        /// Execute are discarded.
        /// </summary>
        public static MaterialConfiguration SelectMaterialConfiguration(string programData, string optionId)
        {
            var currentConfiguration = AvailableMaterialConfigurations.SingleOrDefault(m => m.OptionsId == optionId);
            IDictionary<string, MaterialConfiguration> defaultConfigurations;
            return SelectMaterialConfiguration(programData, currentConfiguration, out defaultConfigurations);
        }

        /// <summary>
        /// The current configuration is read from HerstellerParams before selecting, and the
        /// callback receives the result before it is returned to the caller.
        /// </summary>
        public MaterialConfiguration SelectMaterialConfiguration(out IDictionary<string, MaterialConfiguration> defaultConfigurations)
        {
            var currentConfiguration = GetCurrentConfiguration();
            var materialConfiguration = SelectMaterialConfiguration(_applicationFolders.ProgramData, currentConfiguration, out defaultConfigurations);
            _materialConfigurationChanger.Invoke(materialConfiguration);
            return materialConfiguration;
        }

        private static MaterialConfiguration SelectMaterialConfiguration(string programData,
                                                                         MaterialConfiguration currentConfiguration,
                                                                         out IDictionary<string, MaterialConfiguration>
                                                                             defaultConfigurations)
        {
            return MaterialConfigurationSelector.Execute(
                currentConfiguration, AvailableMaterialConfigurations, programData,
                HeizlastGewerkId, true, out defaultConfigurations);
        }

        /// <summary>
        /// Applies the HeizlastGewerkId default only when HerstellerParams is null; if the key is
        /// missing from the event's defaults, the configuration is left unchanged.
        /// </summary>
        public void SetDefaultMaterialConfigurations(MaterialConfigurationEventArgs args)
        {
            if (HerstellerParams != null)
            {
                return;
            }

            MaterialConfiguration haustechnikDefaultConfiguration;
            if (args.DefaultConfigurations.TryGetValue(HeizlastGewerkId, out haustechnikDefaultConfiguration))
            {
                _materialConfigurationChanger.Invoke(haustechnikDefaultConfiguration);
            }
        }

        public MaterialConfiguration GetCurrentConfiguration()
        {
            if (this.HerstellerParams == null)
            {
                return null;
            }

            // The ";geb;" marker is checked first, so parameters containing both markers select
            // "weltavia". Neither marker yields null.
            var optionsId = this.HerstellerParams.Contains(";geb;") ? "weltavia" : this.HerstellerParams.Contains(";kem;") ? "telviro" : null;
            if (optionsId == null)
            {
                return null;
            }

            // OptionsId is lower-cased before comparing, so an entry stored as "Weltavia" would
            // still match "weltavia"; FirstOrDefault returns null when nothing matches.
            return AvailableMaterialConfigurations.FirstOrDefault(c => c.OptionsId.ToLowerInvariant() == optionsId);
        }
    }
}

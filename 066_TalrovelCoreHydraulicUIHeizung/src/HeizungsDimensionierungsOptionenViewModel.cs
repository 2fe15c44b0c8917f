/*
 * Holds pipe-sizing values for each heating network section, an R value and a largest flow
 * velocity, in a dictionary keyed by section. The dictionary is built from the shared defaults:
 * each default entry passes through an immutable options object and Convert, which yields a
 * separate editable view model. The constructor builds it, and OnDeserialize rebuilds it when a
 * loaded project has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [Serializable]
    public class HeizungsDimensionierungsOptionenViewModel : ServiceRuleOptions, IManufacturerSpecificOptions, IDeserializable
    {
        public Dictionary<HeizungsNetzabschnitt, NetzabschnittOptionenViewModel> NetzabschnittOptionen { get; private set; }

        /// <summary>
        /// Plain indexer access, so a section missing from the dictionary throws
        /// KeyNotFoundException.
        /// </summary>
        public NetzabschnittOptionenViewModel GetNetzabschnittOptionen(HeizungsNetzabschnitt heizungsNetzabschnitt)
        {
            return NetzabschnittOptionen[heizungsNetzabschnitt];
        }

        public HeizungsDimensionierungsOptionenViewModel() 
        {
            InitNetzabschnittOptionen();
        }

        void InitNetzabschnittOptionen()
        {
            // ToDictionary throws ArgumentException if the defaults list one section twice. Every
            // entry is a new view model, so later edits do not change the default objects.
            NetzabschnittOptionen = HeizungsOptionenDefaults.HeizungsDimensionierungsOptionen.NetzabschnittOptionen.
                ToDictionary(x => x.HeizungsNetzabschnitt,
                y => Convert(y.HeizungsNetzabschnitt, new Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable.NetzabschnittOptionen(
                    y.HeizungsNetzabschnitt, y.RWert, y.MaximaleFließgeschwindigkeit)));
        }

        /// <summary>
        /// The section comes from the first argument. The section inside options is not read.
        /// </summary>
        public static NetzabschnittOptionenViewModel Convert(HeizungsNetzabschnitt heizungsNetzabschnitt, Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable.NetzabschnittOptionen options)
        {
            return new NetzabschnittOptionenViewModel()
            {
                HeizungsNetzabschnitt = heizungsNetzabschnitt,
                RWert = options.RWert,
                MaxFließgeschwindigkeit = options.MaximaleFließgeschwindigkeit
            };
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
            //not needed, but complies with interface
        }

        /// <summary>
        /// An auto-property, so changing it raises no PropertyChanged.
        /// </summary>
        public bool UnterBerücksichtigungVonZetawertenDimensionieren { get; set; }

        public void OnDeserialize()
        {
            // It rebuilds only when the dictionary is null or empty. A loaded dictionary that
            // lacks some sections is kept as it is, and those sections then throw in
            // GetNetzabschnittOptionen.
            if (NetzabschnittOptionen == null || !NetzabschnittOptionen.Any())
                InitNetzabschnittOptionen();
        }
    }
}

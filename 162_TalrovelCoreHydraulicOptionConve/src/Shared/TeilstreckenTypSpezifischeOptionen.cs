/*
 * Option set holding ITeilstreckenTypSpezifischeOption entries per pipe-section type and medium,
 * plus DämmOptionen that default to DämmNormAnforderungenRepository.EnEvDämmNormId. As a
 * manufacturer-specific option it lives in OptionenModel's repository. When manufacturer options
 * are applied, OnSettingManufacturerOptions carries ambient temperatures over from the instance
 * being replaced. OnDeserialize restores default DämmOptionen when none were deserialized.
 */
using System;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.PinkPersistence;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Common.BuildingServices.Contracts;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    public class TeilstreckenTypSpezifischeOptionen : ServiceRuleOptions, IManufacturerSpecificOptions, IDeserializable
    {
        public TeilstreckenTypSpezifischeOptionen()
        {

            _teilstreckenTypen = new List<ITeilstreckenTypSpezifischeOption>();

            _dämmOptionen = CreateDefaultDämmOptionen();
            AdjustDefaultTeilstreckenTypAssignments();
        }

        private DämmOptionen CreateDefaultDämmOptionen()
        {
            return new DämmOptionen
            {
                DämmNormId = DämmNormAnforderungenRepository.EnEvDämmNormId
            };
        }

        public void OnDeserialize()
        {
            if(DämmOptionen == null)
            {
                _dämmOptionen = CreateDefaultDämmOptionen();
            }
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
            // A null argument, as passed when the repository had no earlier entry, returns early;
            // an object of another type makes this cast throw InvalidCastException.
            var castetOldOptions = (TeilstreckenTypSpezifischeOptionen)oldOptions;
            if (castetOldOptions == null)
            {
                return;
            }

            foreach (var item in TeilstreckenTypen)
            {
                // Entries match on both TeilstreckenTyp and Medium, and SingleOrDefault throws if
                // the old options hold the same pair twice.
                var oldItem = castetOldOptions.TeilstreckenTypen.SingleOrDefault(o => o.TeilstreckenTyp == item.TeilstreckenTyp && o.Medium == item.Medium);
                if (oldItem == null)
                {
                    continue;
                }
                // Only the ambient temperature is carried over; the Dämmung and everything else
                // come from the new manufacturer options.
                item.DefaultUmgebungsTemperatur = oldItem.DefaultUmgebungsTemperatur;
            }
        }


        private List<ITeilstreckenTypSpezifischeOption> _teilstreckenTypen;
        public List<ITeilstreckenTypSpezifischeOption> TeilstreckenTypen
        {
            get => _teilstreckenTypen;
            set => _teilstreckenTypen = value;
        }

        public ITeilstreckenTypSpezifischeOption GetOption(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // Throws InvalidOperationException for a duplicated pair and ArgumentException below
            // for a missing one, so callers never receive null.
            var option = TeilstreckenTypen.Where(item => item.TeilstreckenTyp == teilstreckenTyp && item.Medium == medium).SingleOrDefault();
            if (option is null)
            {
                throw new ArgumentException($"Die Kombination von Medium={medium} und Teilstreckentyp={teilstreckenTyp} konnte nicht gefunden werden.");
            }

            return option;
        }

        private DämmOptionen _dämmOptionen;
        public DämmOptionen DämmOptionen
        {
            get => _dämmOptionen;
            set => _dämmOptionen = value;
        }

        private void AdjustDefaultTeilstreckenTypAssignments()
        {
            // Calls SetToDämmstoffBerechnungsArtNachKatalog with "Neutral" on the Dämmung of every
            // entry currently in TeilstreckenTypen.
            foreach (var item in TeilstreckenTypen)
            {
                item.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog("Neutral");
            }
        }
    }
}

/*
 * Persisted collection of section-type options plus default insulation settings, stored per
 * manufacturer. Options are created for valid medium and type pairs, and each option is subscribed
 * so that any edit is reported as a single "TeilstreckenOptionChanged" notification. The list
 * setter and OnDeserialize keep those subscriptions in step with the current list. Lookups by type
 * and medium assume that each pair appears at most once.
 */
using Talrovel.Common.BuildingServices.Contracts;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    [Serializable]
    public class TeilstreckenTypSpezifischeOptionenModel : ServiceRuleOptions, ITeilstreckenTypSpezifischeOptionen, IManufacturerSpecificOptions, IDeserializable
    {
        /// <summary>
        /// The list starts empty, and the insulation options start with the EnEV norm id, before a
        /// notification for all properties is raised.
        /// </summary>
        public TeilstreckenTypSpezifischeOptionenModel()
        {
            _teilstreckenTypen = new List<ITeilstreckenTypSpezifischeOption>();
            _dämmOptionenViewModel = CreateDefaultDämmOptionen();
            AdjustDefaultTeilstreckenTypAssignments();
            OnPropertyChanged(string.Empty);
        }

        private DämmOptionenViewModel CreateDefaultDämmOptionen()
        {
            var da = new DämmOptionenViewModel { DämmNormId = DämmNormAnforderungenRepository.EnEvDämmNormId };
            return da;
        }

        /// <summary>
        /// Re-subscribes every restored option so that its edits are forwarded again, and supplies
        /// default insulation options when none were stored.
        /// </summary>
        public void OnDeserialize()
        {
            if (_teilstreckenTypen != null)
            {
                foreach (var teilstreckenTypSpezifischeOption in _teilstreckenTypen)
                {
                    teilstreckenTypSpezifischeOption.PropertyChanged += OnTeilstreckenOptionChanged;
                }
            }
            if (_dämmOptionenViewModel == null)
            {
                _dämmOptionenViewModel = CreateDefaultDämmOptionen();
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException unless the old options have this exact type. For
        /// each new option, a matching old option hands over its ambient temperature. Otherwise a
        /// default option for that pair is added to the old model.
        /// </summary>
        public void OnSettingManufacturerOptions(object oldOptions)
        {
            var oldTeilstreckenTypOptionsModel = (TeilstreckenTypSpezifischeOptionenModel) oldOptions;

            foreach (var neuerTeilstreckenTyp in TeilstreckenTypen)
            {
                var alterTeilstreckenTyp = oldTeilstreckenTypOptionsModel.TryGetOption(neuerTeilstreckenTyp.TeilstreckenTyp, neuerTeilstreckenTyp.Medium);
                if (alterTeilstreckenTyp != null)
                {
                    neuerTeilstreckenTyp.DefaultUmgebungsTemperatur = alterTeilstreckenTyp.DefaultUmgebungsTemperatur;
                }
                else
                {
                    oldTeilstreckenTypOptionsModel.CreateTeilstreckenSpezifischeOption(neuerTeilstreckenTyp.TeilstreckenTyp, neuerTeilstreckenTyp.Medium);
                }
            }
        }

        private List<ITeilstreckenTypSpezifischeOption> _teilstreckenTypen;

        public List<ITeilstreckenTypSpezifischeOption> TeilstreckenTypen
        {
            get => _teilstreckenTypen;
            // Unsubscribing from the old list first stops replaced options from raising
            // notifications on this model and keeps handlers from being added twice. A null list
            // is accepted, but later lookups then throw.
            set
            {
                if (_teilstreckenTypen != null)
                {
                    foreach (var teilstreckenTypSpezifischeOption in _teilstreckenTypen)
                    {
                        teilstreckenTypSpezifischeOption.PropertyChanged -= OnTeilstreckenOptionChanged;
                    }
                }
                _teilstreckenTypen = value;
                if (_teilstreckenTypen != null)
                {
                    foreach (var teilstreckenTypSpezifischeOption in _teilstreckenTypen)
                    {
                        teilstreckenTypSpezifischeOption.PropertyChanged += OnTeilstreckenOptionChanged;
                    }
                }
                OnPropertyChanged(nameof(TeilstreckenTypen));
            }
        }

        public ITeilstreckenTypSpezifischeOption GetOption(TeilstreckenTyp teilstreckenTyp,
            Medium medium)
        {
            // TryGetOption returns null for an unknown pair, and that case is turned into an
            // ArgumentException naming the pair.
            ITeilstreckenTypSpezifischeOption result = TryGetOption(teilstreckenTyp, medium);
            if (result == null)
            {
                throw new ArgumentException($"Die Kombination von Medium={medium} und Teilstreckentyp={teilstreckenTyp} konnte nicht gefunden werden.");
            }
            return result;
        }

        private ITeilstreckenTypSpezifischeOption TryGetOption(TeilstreckenTyp teilstreckenTyp,
            Medium medium)
        {
            // SingleOrDefault throws InvalidOperationException if the same type and medium pair is
            // present more than once.
            return TeilstreckenTypen.Where(item => item.TeilstreckenTyp == teilstreckenTyp && item.Medium == medium).SingleOrDefault();
        }

        /// <summary>
        /// The explicit interface member passes through to the public property, so both routes
        /// return the same instance.
        /// </summary>
        DämmOptionenViewModel ITeilstreckenTypSpezifischeOptionen.DämmOptionenViewModel => DämmOptionenViewModel;

        private DämmOptionenViewModel _dämmOptionenViewModel;

        public DämmOptionenViewModel DämmOptionenViewModel
        {
            get => _dämmOptionenViewModel;
            set
            {
                // Compares references, so assigning a new but equal instance still raises the
                // notification.
                if (!ReferenceEquals(value, _dämmOptionenViewModel))
                {
                    _dämmOptionenViewModel = value;
                    OnPropertyChanged(nameof(DämmOptionenViewModel));
                }
            }
        }

        /// <summary>
        /// Every property change of any option collapses into one fixed property name, so listeners
        /// cannot tell which option or property changed.
        /// </summary>
        private void OnTeilstreckenOptionChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged("TeilstreckenOptionChanged");
        }

        private void AdjustDefaultTeilstreckenTypAssignments()
        {
            foreach (var ts in TeilstreckenTypen)
            {
                ts.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog("Neutral");
            }
        }

        /// <summary>
        /// Collecting waste water media and Luft start uninsulated. Each array entry must be an
        /// enum value, since the cast throws otherwise, and only pairs accepted by the validator
        /// are added. No duplicate check is made, so calling this twice for one medium adds the
        /// pairs again.
        /// </summary>
        public void CreateTeilstreckenSpezifischeOptionen(Medium medium, Array teilstreckenTypen)
        {
            bool defaultUngedämmt = medium.IstAbwasserSammelMedium() || medium == Medium.Luft;
            foreach (var x in teilstreckenTypen)
            {
                var typ = TeilstreckenTyp.FromEnumValue((Enum)x);
                if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(typ, medium))
                {
                    CreateTeilstreckenSpezifischeOption(typ, medium, defaultUngedämmt);
                }
            }
        }

        private void CreateTeilstreckenSpezifischeOption(TeilstreckenTyp teilstreckenTyp, Medium medium,
            bool? istUngedämmtByDefault = null)
        {
            var tso = new TeilstreckenTypSpezifischeOptionModel
            {
                TeilstreckenTyp = teilstreckenTyp,
                Medium = medium,
                Dämmung = new Dämmung(medium)
            };
            // A null flag falls back to the same rule used by
            // CreateTeilstreckenSpezifischeOptionen.
            if (istUngedämmtByDefault == null)
                istUngedämmtByDefault = medium.IstAbwasserSammelMedium() || medium == Medium.Luft;
            if ((bool)istUngedämmtByDefault)
                tso.Dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.Ungedämmt;
            // The option is added directly to the list rather than through the setter, so the
            // subscription on the next line is needed to forward its changes.
            TeilstreckenTypen.Add(tso);
            tso.PropertyChanged += OnTeilstreckenOptionChanged;
        }
    }
}

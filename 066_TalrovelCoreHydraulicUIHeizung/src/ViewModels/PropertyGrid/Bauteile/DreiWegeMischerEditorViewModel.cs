/*
 * Property-grid editor for a three-way mixer that shows the drive type, the fixed flow and return
 * temperatures, the switching type and the product's Kvs value, reading and writing through the
 * mixer's Merkmale. The temperature setters clamp input to 0–350 °C, store it as the fixed
 * temperature and then raise a property notification. The temperature getters ask the mixer for
 * the set temperature, using the injected system temperature options. OnSetModel builds the drive
 * type picker once the model is known.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Material.TechnicalData;
using System;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public abstract class DreiWegeMischerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        #region Konstanten
        /// <summary>
        /// Clamping bounds in degrees Celsius for both temperature setters; a value outside them is
        /// replaced by the nearer bound rather than rejected.
        /// </summary>
        public const double MinVorlaufTempInGradC = 0;
        public const double MaxVorlaufTempInGradC = 350;
        public const double MinRücklaufTempInGradC = 0;
        public const double MaxRücklaufTempInGradC = 350;
        #endregion

        /// <summary>
        /// Supplies the current heating system temperature options to both temperature getters; it
        /// is invoked on every read, so it must be set before the grid reads either temperature.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsSystemTemperaturOptionen> GetHeizungsSystemTemperaturOptionenFunc { get; set; }

        [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_AntriebsArt), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 2, ResourceType = typeof(Resources))]
        public EnumPickerViewModel<AntriebsArt?> AntriebsArt { get; set; }

        /// <summary>
        /// Casts Model on each access, so a model that is not a DreiWegeMischer throws here.
        /// </summary>
        private DreiWegeMischer Mischer => (DreiWegeMischer) Model;


        [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_Vorlauftemperatur), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Temperaturen), Order = 1, ResourceType = typeof(Resources))]
        public Temperatur? VorlauftemperaturCurrentValue
        {
            // The value shown comes from TryGetEingestellteVorlaufTemperatur, not straight from
            // the stored fixed value.
            get => Mischer.TryGetEingestellteVorlaufTemperatur(GetHeizungsSystemTemperaturOptionenFunc());
            set
            {
                // Clamp to the allowed range, e.g. 400 °C is stored as 350 °C and -5 °C as 0 °C.
                if (value < Temperatur.FromGradC(MinVorlaufTempInGradC))
                    value = Temperatur.FromGradC(MinVorlaufTempInGradC);
                else if (value > Temperatur.FromGradC(MaxVorlaufTempInGradC))
                    value = Temperatur.FromGradC(MaxVorlaufTempInGradC);

                Mischer.Merkmale.FestgelegteVorlaufTemperatur = value;
                this.OnSetProperty(nameof(VorlauftemperaturCurrentValue));
            }
        }

        /// <summary>
        /// True only while a fixed flow temperature is stored in the Merkmale.
        /// </summary>
        public bool VorlauftemperaturIsUserValue => Mischer.Merkmale.FestgelegteVorlaufTemperatur != null;


        [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Temperaturen), Order = 2, ResourceType = typeof(Resources))]
        public Temperatur? RücklauftemperaturCurrentValue
        {
            // Same pattern as the flow temperature: read through the mixer with the current system
            // options.
            get => Mischer.TryGetEingestellteRücklaufTemperatur(GetHeizungsSystemTemperaturOptionenFunc());
            set
            {
                if (value < Temperatur.FromGradC(MinRücklaufTempInGradC))
                    value = Temperatur.FromGradC(MinRücklaufTempInGradC);
                else if (value > Temperatur.FromGradC(MaxRücklaufTempInGradC)) 
                    value = Temperatur.FromGradC(MaxRücklaufTempInGradC);

                Mischer.Merkmale.FestgelegteRücklaufTemperatur = value;
                this.OnSetProperty(nameof(RücklauftemperaturCurrentValue));
            }
        }

        /// <summary>
        /// True only while a fixed return temperature is stored.
        /// </summary>
        public bool RücklauftemperaturIsUserValue => Mischer.Merkmale.FestgelegteRücklaufTemperatur != null;

        /// <summary>
        /// Read-only; shows an empty string when the mixer has no switching type, otherwise its
        /// translated display text.
        /// </summary>
        [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_Schaltungsart), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 100, ResourceType = typeof(Resources))]
        [ReadOnly(true)]
        public string Schaltungsart => Mischer.SchaltungsArt == null ? "" : EnumTranslator.GetDisplayValue(Mischer.SchaltungsArt.Value);

        /// <summary>
        /// Read-only result: null when the mixer has no product; a product that is not an IArmatur
        /// makes the cast throw.
        /// </summary>
        [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 110, ResourceType = typeof(Resources))]
        [ReadOnly(true)]
        [IstErgebnisPropertyAttribute]
        public KvWert? KvWert => ((IArmatur)Mischer.Produkt)?.KvsWert;
        
        protected override void OnSetModel()
        {
            base.OnSetModel();

            // The getter falls back to DreiWegeMischerMerkmale.DefaultAntriebsArt when nothing is
            // stored, and the third delegate reports whether a value was chosen.
            AntriebsArt = new EnumPickerViewModel<AntriebsArt?>(
                () => Mischer.Merkmale.AntriebsArt ?? DreiWegeMischerMerkmale.DefaultAntriebsArt,
                value => Mischer.Merkmale.AntriebsArt = value,
                () => Mischer.Merkmale.AntriebsArt.HasValue);
        }
    }
}

/*
 * Presents a thermal consumer's characteristics in a property grid as editable flow temperature,
 * return temperature, power and water content, plus a read-only pressure-loss result. Each setter
 * writes to the model's Merkmale only while its matching IsEnabled flag is true, clamps both
 * temperatures to 0–350 °C, and raises the change notification either way. Derived view models
 * turn fields off by overriding the IsExternalValue flags or
 * IsThermischerVerbraucherEditingEnabled. Flow paths come from an injected delegate and are
 * fetched lazily, once per model, after OnSetModel has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public abstract class ThermischerVerbraucherEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Temperature bounds in degrees Celsius that the two temperature setters clamp to. Flow
        /// and return temperature share the same 0 to 350 range.
        /// </summary>
        public const double MinVorlaufTempInGradC = 0;

        public const double MaxVorlaufTempInGradC = 350;

        public const double MinRücklaufTempInGradC = 0;

        public const double MaxRücklaufTempInGradC = 350;


        /// <summary>
        /// Created in OnSetModel, so the flow-path lookup runs at most once per model and only when
        /// a flow path is first read. Before OnSetModel runs, this field is null.
        /// </summary>
        private Lazy<IEnumerable<IHeizungsFließweg>> _fließwege;


        /// <summary>
        /// Injected dependency that maps the edited component to the heating flow paths through it.
        /// TryGetFließwege calls it with Model.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IEndbauteil, IEnumerable<IHeizungsFließweg>> GetFließwegeFunc { get; set; }

        /// <summary>
        /// First flow-type path in the lazily loaded list. It is null when the delegate returned
        /// null or no such path exists.
        /// </summary>
        protected IHeizungsVorlaufFließweg VorlaufFließweg => _fließwege.Value?.OfType<IHeizungsVorlaufFließweg>().FirstOrDefault();

        protected IHeizungsRücklaufFließweg RücklaufFließweg => _fließwege.Value?.OfType<IHeizungsRücklaufFließweg>().FirstOrDefault();

        /// <summary>
        /// Heating results of the last Teilstrecke along the flow path. The value is null without a
        /// flow path, and Last requires the path to have at least one Teilstrecke.
        /// </summary>
        protected HeizungsTeilstreckenErgebnis TeilstreckenDaten => VorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();

        #region Properties

        public new IThermischerVerbraucher Model => (IThermischerVerbraucher)base.Model;

        public IThermischerVerbraucherMerkmale Merkmale => Model.Merkmale;

        /// <summary>
        /// Master switch: when a derived class returns false, every IsEnabled and IsUserValue flag
        /// below becomes false and all four setters stop writing.
        /// </summary>
        protected virtual bool IsThermischerVerbraucherEditingEnabled => true;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Vorlauftemperatur), GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 2)]
        [IstEingabeOptionalAttribute]
        public virtual Temperatur? VorlaufTemperaturCurrentValue
        {
            get => Merkmale.FestgelegteVorlaufTemperatur;
            set
            {
                // The write is skipped when the value is supplied externally or editing is off.
                // The notification below is still raised.
                if (VorlaufTemperaturIsEnabled)
                {
                    // Null clears the fixed temperature. Otherwise values outside 0–350 °C are
                    // pinned to the nearest bound, so entering 400 °C stores 350 °C and entering
                    // -5 °C stores 0 °C.
                    Merkmale.FestgelegteVorlaufTemperatur = value == null
                        ? (Temperatur?)null
                        : value < Temperatur.FromGradC(MinVorlaufTempInGradC)
                            ? Temperatur.FromGradC(MinVorlaufTempInGradC)
                            : value > Temperatur.FromGradC(MaxVorlaufTempInGradC)
                                ? Temperatur.FromGradC(MaxVorlaufTempInGradC)
                                : value;
                }

                OnSetProperty(nameof(VorlaufTemperaturCurrentValue));
            }
        }

        /// <summary>
        /// True only while editing is on and a fixed flow temperature is stored. A null stored
        /// value counts as not set by the user.
        /// </summary>
        public bool VorlaufTemperaturIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.FestgelegteVorlaufTemperatur != null;

        public bool VorlaufTemperaturIsEnabled => IsThermischerVerbraucherEditingEnabled && !VorlaufTemperaturIsExternalValue;

        public virtual bool VorlaufTemperaturIsExternalValue => false;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur), GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 3)]
        [IstEingabeOptionalAttribute]
        public virtual Temperatur? RücklaufTemperaturCurrentValue
        {
            get => Merkmale.FestgelegteRücklaufTemperatur;
            set
            {
                if (RücklaufTemperaturIsEnabled)
                {
                    // Same clamping as the flow temperature: null clears the value, and anything
                    // else is held within 0–350 °C.
                    Merkmale.FestgelegteRücklaufTemperatur = value == null
                        ? (Temperatur?)null
                        : value < Temperatur.FromGradC(MinRücklaufTempInGradC)
                            ? Temperatur.FromGradC(MinRücklaufTempInGradC)
                            : value > Temperatur.FromGradC(MaxRücklaufTempInGradC)
                                ? Temperatur.FromGradC(MaxRücklaufTempInGradC)
                                : value;
                }

                OnSetProperty(nameof(RücklaufTemperaturCurrentValue));
            }
        }

        public bool RücklaufTemperaturIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.FestgelegteRücklaufTemperatur != null;

        public virtual bool RücklaufTemperaturIsEnabled => IsThermischerVerbraucherEditingEnabled && !RücklaufTemperaturIsExternalValue;

        public virtual bool RücklaufTemperaturIsExternalValue => false;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.ThermischerVerbraucherEditorViewModel_LeistungInWattCurrentValue_Leistung), ResourceType = typeof(Resources), GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 1)]
        [IstEingabeErforderlichAttribute]
        public virtual Leistung? LeistungInWattCurrentValue
        {
            get => Merkmale.Leistung;
            set
            {
                // Power is stored exactly as given, with no range clamping, whenever editing it is
                // allowed.
                if (LeistungInWattIsEnabled)
                {
                    Merkmale.Leistung = value;
                }

                OnSetProperty(nameof(LeistungInWattCurrentValue));
            }
        }

        public bool LeistungInWattIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.Leistung != null;

        public bool LeistungInWattIsEnabled => IsThermischerVerbraucherEditingEnabled && !LeistungInWattIsExternalValue;

        public virtual bool LeistungInWattIsExternalValue => false;

        /// <summary>
        /// Das Volumen des Wassers im Bauteil.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt), GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 7)]
        [IstEingabeOptionalAttribute]
        public virtual Volumen? InhaltCurrentValue 
        {
            get => Merkmale.FestgelegterInhalt;
            
            set
            {
                if (InhaltIsEnabled)
                {
                    Merkmale.FestgelegterInhalt = value;
                }

                OnSetProperty(nameof(InhaltCurrentValue));
            }
        }

        public bool InhaltIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.FestgelegterInhalt != null;

        public bool InhaltIsEnabled => IsThermischerVerbraucherEditingEnabled && !InhaltIsExternalValue;

        public virtual bool InhaltIsExternalValue => false;

        #endregion
        /// <summary>
        /// Runs the base setup first, then replaces the flow-path cache so the paths of a
        /// previously edited model are not reused.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();
            _fließwege = new Lazy<IEnumerable<IHeizungsFließweg>>(TryGetFließwege);
        }
        
        private IEnumerable<IHeizungsFließweg> TryGetFließwege()
        {            
            return GetFließwegeFunc(Model);
        }


        #region Ergebnisse

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 5)]
        [IstErgebnisProperty]
        public DruckVerlust? Druckverlust
        {
            get
            {
                // Any exception from the lookup or the calculation yields null, so this result
                // property returns an empty value instead of throwing.
                try
                {
                    return DruckverlustUtils.TryGetDruckverlust(Model, TryGetTeilstreckeVonBauteil);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        #endregion
    }
}

/*
 * Abstract property-grid view model for a heat consumer that exposes its editable technical data
 * and read-only result and label values. Flow and return temperature, power and volume are read
 * from and written to Model.Merkmale directly. Each setter writes only when its IsEnabled flag
 * allows it, and every flag follows IsWärmeVerbraucherEditingEnabled. Temperatures are clamped to
 * 0..350 °C. Flow paths come lazily from the injected GetFließwegeFunc, which runs at most once
 * per model and only when a derived property first needs paths. Label values such as temperatures,
 * mass flow and lengths are taken from the first flow or return path and its last segment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.WPF.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.Utils;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public abstract class WärmeVerbraucherEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {

        /// <summary>
        /// Bounds in °C that the temperature setters clamp to; flow and return use the same range.
        /// </summary>
        public const double MinVorlaufTempInGradC = 0;
        public const double MaxVorlaufTempInGradC = 350;

        public const double MinRücklaufTempInGradC = 0;
        public const double MaxRücklaufTempInGradC = 350;

        /// <summary>
        /// Recreated in OnSetModel and evaluated on first access, so later label reads reuse the
        /// same paths. The evaluated value may be null, and the path properties handle that with ?.
        /// </summary>
        private Lazy<IEnumerable<IHeizungsFließweg>> _fließwege;

        /// <summary>
        /// Must be set before any path-based property is first read, because TryGetFließwege calls
        /// it without checking for null.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<IEndbauteil, IEnumerable<IHeizungsFließweg>> GetFließwegeFunc { get; set; }

        /// <summary>
        /// First flow-type path in the fetched set; null when the set is null or holds no such
        /// path.
        /// </summary>
        protected IHeizungsVorlaufFließweg VorlaufFließweg
            => _fließwege.Value?.OfType<IHeizungsVorlaufFließweg>().FirstOrDefault();

        protected IHeizungsRücklaufFließweg RücklaufFließweg
            => _fließwege.Value?.OfType<IHeizungsRücklaufFließweg>().FirstOrDefault();

        /// <summary>
        /// Design-case heating data of the last flow-path segment; null when there is no flow path.
        /// </summary>
        protected HeizungsTeilstreckenErgebnis TeilstreckenDaten
            => VorlaufFließweg?.Teilstrecken.Last().AuslegungsFall.GetHeizungsDaten();

        /// <summary>
        /// Narrows base.Model with a cast, so the base model must implement IWärmeVerbraucher or an
        /// InvalidCastException is thrown.
        /// </summary>
        public IWärmeVerbraucher Model => (IWärmeVerbraucher)base.Model;

        /// <summary>
        /// Single gate for all four editable inputs and their IsUserValue flags; subclasses
        /// override it to lock editing.
        /// </summary>
        protected virtual bool IsWärmeVerbraucherEditingEnabled => true;

        #region Technische Daten

        [Display(Name = "Vorlauftemperatur (°C)", GroupName = "Technische Daten", Order = 2)]
        [NichtBeschriftbar]
        [IstEingabeOptional]
        public virtual Temperatur? VorlaufTemperaturCurrentValue
        {
            get
            {
                return Model.Merkmale.FestgelegteVorlaufTemperatur;
            }
            set
            {
                // When disabled, the value is dropped but OnSetProperty still runs. Clamping
                // examples: -5 °C stores 0 °C, 400 °C stores 350 °C, 60 °C stays as it is, and
                // null clears the fixed value.
                if (VorlaufTemperaturIsEnabled)
                {
                    //hier Wert filtern
                    Model.Merkmale.FestgelegteVorlaufTemperatur = value.HasValue
                        ? value < Temperatur.FromGradC(MinVorlaufTempInGradC)
                            ? Temperatur.FromGradC(MinVorlaufTempInGradC)
                            : value > Temperatur.FromGradC(MaxVorlaufTempInGradC)
                                ? Temperatur.FromGradC(MaxVorlaufTempInGradC)
                                : value
                        : (Temperatur?)null;
                }
                OnSetProperty(nameof(VorlaufTemperaturCurrentValue));
            }
        }

        /// <summary>
        /// True only when editing is enabled and a fixed value is stored, so a locked editor
        /// reports no user value even if the model holds one.
        /// </summary>
        public bool VorlaufTemperaturIsUserValue
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled
                       && Model.Merkmale.FestgelegteVorlaufTemperatur.HasValue;
            }
        }

        public bool VorlaufTemperaturIsEnabled
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled;
            }
        }

        [Display(Name = "Rücklauftemperatur (°C)", GroupName = "Technische Daten", Order = 3)]
        [NichtBeschriftbar]
        [IstEingabeOptional]
        public virtual Temperatur? RücklaufTemperaturCurrentValue
        {
            get
            {
                return Model.Merkmale.FestgelegteRücklaufTemperatur;
            }
            set
            {

                // Same clamping as the flow temperature, with its own bounds; for example 351 °C
                // stores 350 °C.
                if (RücklaufTemperaturIsEnabled)
                {
                    //hier Wert filtern
                    Model.Merkmale.FestgelegteRücklaufTemperatur = value.HasValue
                        ? value < Temperatur.FromGradC(MinRücklaufTempInGradC)
                            ? Temperatur.FromGradC(MinRücklaufTempInGradC)
                            : value > Temperatur.FromGradC(MaxRücklaufTempInGradC)
                                ? Temperatur.FromGradC(MaxRücklaufTempInGradC)
                                : value
                        : (Temperatur?)null; ;
                }
                OnSetProperty(nameof(RücklaufTemperaturCurrentValue));
            }
        }

        public bool RücklaufTemperaturIsUserValue
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled
                       && Model.Merkmale.FestgelegteRücklaufTemperatur.HasValue;
            }
        }

        /// <summary>
        /// Virtual, unlike the flow counterpart, so a subclass can lock the return temperature on
        /// its own.
        /// </summary>
        public virtual bool RücklaufTemperaturIsEnabled
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled;
            }
        }

        [Display(Name = "Leistung (W)", GroupName = "Technische Daten", Order = 1)]
        [NichtBeschriftbar]
        [IstEingabeErforderlich]
        public virtual Leistung? LeistungInWattCurrentValue
        {
            get
            {
                return Model.Merkmale.Leistung;
            }
            set
            {
                // Power is stored unclamped; null is accepted here even though the input is marked
                // as required.
                if (LeistungInWattIsEnabled)
                {
                    Model.Merkmale.Leistung = value;
                }
                OnSetProperty(nameof(LeistungInWattCurrentValue));
            }
        }
        public bool LeistungInWattIsUserValue
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled
                       && Model.Merkmale.Leistung.HasValue;
            }
        }
        public bool LeistungInWattIsEnabled
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled;
            }
        }

        [Display(Name = "Inhalt (l)", GroupName = "Technische Daten", Order = 7)]
        [NichtBeschriftbar]
        [IstEingabeOptional]
        public virtual Volumen? InhaltCurrentValue
        {
            get
            {
                return Model.Merkmale.FestgelegterInhalt;
            }
            set
            {
                // Volume is stored as given, with no range check.
                if (InhaltIsEnabled)
                {
                    Model.Merkmale.FestgelegterInhalt = value;
                }
                OnSetProperty(nameof(InhaltCurrentValue));
            }
        }

        public bool InhaltIsUserValue
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled
                       && Model.Merkmale.FestgelegterInhalt.HasValue;
            }
        }
        public bool InhaltIsEnabled
        {
            get
            {
                return IsWärmeVerbraucherEditingEnabled;
            }
        }

        #endregion

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // A new Lazy per model means paths from the previous model are never reused; the
            // injected function is not called at this point.
            _fließwege = new Lazy<IEnumerable<IHeizungsFließweg>>(TryGetFließwege);
        }

        private IEnumerable<IHeizungsFließweg> TryGetFließwege()
        {
            // Passes the narrowed Model to the injected function; its result, including null,
            // becomes the cached value.
            return GetFließwegeFunc(Model);
        }

        #region Druckverlust

        [Display(Name = "Druckverlust", GroupName = "Druckverlust", Order = 5)]
        [PropertyFormat(FormatStringMitEinheit = "{0:HP1} hPa")]
        [IstErgebnisProperty]
        public DruckVerlust? Druckverlust
        {
            get
            {
                try
                {
                    // Any exception from the lookup is swallowed and shown as no value. The base
                    // member TryGetTeilstreckeVonBauteil is passed as the segment lookup.
                    return DruckverlustUtils.TryGetDruckverlust(Model, TryGetTeilstreckeVonBauteil);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        #endregion

        #region Beschriftung

        /// <summary>
        /// Hidden from the grid (Browsable false) and used only for labels; it reads the same
        /// Merkmale value as the editable property.
        /// </summary>
        [Display(Name = "Leistung")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:W0}W")]
        public virtual Leistung? Leistung
        {
            get
            {
                return Model.Merkmale.Leistung;
            }
        }

        [Display(Name = "Vorlauftemperatur")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringOhneEinheit = "{0:G}°C")]
        public Temperatur? VorlaufTemperatur
        {
            get
            {
                // Fluid temperature of the last flow-path segment; null when there is no flow
                // path.
                return VorlaufFließweg?.Teilstrecken.Last().FluidTemperatur;
            }
        }

        [Display(Name = "Rücklauftemperatur")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringOhneEinheit = "{0:G}°C")]
        public Temperatur? RücklaufTemperatur
        {
            get
            {
                return RücklaufFließweg?.Teilstrecken.Last().FluidTemperatur;
            }
        }

        [Display(Name = "Massenstrom")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:KGH1}kg/h")]
        public virtual Massenstrom? Massenstrom
        {
            get
            {
                // Null when there is no flow path or when the segment yields no heating data.
                return TeilstreckenDaten?.Massenstrom;
            }
        }

        [Display(Name = "Fließweglänge Vorlauf")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        public Länge VorlaufFließwegLänge
        {
            get
            {
                // A missing path counts as zero length, so the total below is always defined.
                return VorlaufFließweg?.Länge ?? Länge.Zero;
            }
        }

        [Display(Name = "Fließweglänge Rücklauf")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        public Länge RücklaufFließwegLänge
        {
            get
            {
                return RücklaufFließweg?.Länge ?? Länge.Zero;
            }
        }

        [Display(Name = "Fließweglänge Gesamt")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        public Länge GesamtFließwegLänge
        {
            get
            {
                // For example, a 12 m flow path with no return path gives 12 m.
                return VorlaufFließwegLänge + RücklaufFließwegLänge;
            }
        }

        [Display(Name = "Inhalt")]
        [IstBeschriftungsProperty]
        [Browsable(false)]
        [PropertyFormat(FormatStringMitEinheit = "{0:L1}l")]
        public virtual Volumen? Inhalt
        {
            get
            {
                // Read-only label copy of the fixed volume that InhaltCurrentValue edits.
                return Model.Merkmale.FestgelegterInhalt;
            }
        }

        #endregion

    }
}
